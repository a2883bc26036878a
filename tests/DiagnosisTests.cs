/*
 * Each test starts a connected frame, writes device values by name, opens the Diagnosis or
 * Simulation menu and finds the tree inside the one open screen. The tests then check the tree's
 * node texts, visibility and image indexes, the health text on the root node, and the private
 * status item. Before the first refresh tick, conditions are hidden; the Refresh helper forces a
 * tick by shortening the screen's private timer through reflection. Screens are found with Single,
 * so each test closes its screen before opening another.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Timer = System.Timers.Timer;
using System.Timers;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using Telerik.WinControls.UI;
using Xunit;

namespace Dtm.Tests
{
    /// <summary>The diagnosis tree opened from the DTM's Diagnosis and Simulation menus (data/DiagnosisConfig.xml).</summary>
    public class DiagnosisTests
    {
        /// <summary>
        /// Private item the diagnosis screen writes its overall status to; while the screen is open
        /// it follows the root's health, and closing the screen puts it back to NotInitialized.
        /// </summary>
        private const string STATUS = "&&private&&DiagnosisStatus";

        /// <summary>
        /// Depth-first: the control itself first, then its children in order; null when none
        /// matches.
        /// </summary>
        private static T Find<T>(Control control) where T : Control
        {
            if (control is T)
                return (T)control;
            return control.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// Searches only below the parent, depth-first by Name; the names used are either display
        /// texts ("Open line sensor 1") or ids ("nodeSensor").
        /// </summary>
        private static RadTreeNode Node(RadTreeNode parent, string name)
        {
            foreach (var node in parent.Nodes)
            {
                var found = node.Name == name ? node : Node(node, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>The diagnosis tree's refresh timer (the tree view sits in its group box).</summary>
        private static Timer RefreshTimer(Control diagnosisTree)
        {
            // Reads the private field by its name; after the screen closes the field is expected
            // to be null.
            return (Timer)typeof(PELVITO.DiagnosisTree).GetField("tmrDiagTree", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(diagnosisTree);
        }

        /// <summary>Lets the refresh timer tick once (shortened).</summary>
        private static void Refresh(RadTreeView tree)
        {
            int ticks = 0;
            var timer = RefreshTimer(tree.Parent.Parent);
            // Any Elapsed event counts; the loop pumps messages so the screen's work for that tick
            // can run, and gives up after 5 seconds without failing, so a missed tick shows only
            // in later asserts.
            ElapsedEventHandler count = (s, e) => ticks++;
            timer.Elapsed += count;
            timer.Interval = 20;
            var watch = Stopwatch.StartNew();
            while (ticks == 0 && watch.ElapsedMilliseconds < 5000)
                Application.DoEvents();
            timer.Elapsed -= count;
            // Back to 10000 ms, the interval the screen is expected to start with.
            timer.Interval = 10000;
        }

        /// <summary>The device reports these values; the screen of that menu opens.</summary>
        private static Form Open(FrameWindow frame, string menu, out RadTreeView tree, params object[] nameValues)
        {
            // The values come as flat name, value pairs: an odd count throws on the missing value,
            // and a name that is not a string fails the cast.
            for (int i = 0; i < nameValues.Length; i += 2)
                frame.Device[(string)nameValues[i]] = nameValues[i + 1];
            frame.OpenMenu(menu);
            // Single throws unless exactly one screen is open.
            var host = frame.Screens.Values.Single();
            tree = Find<RadTreeView>(host);
            return host;
        }

        [Fact]
        public void OverviewShowsCategoriesThenActiveConditionWithCauseActionAndHealth()
        {
            using (var frame = Start.Connected())
            {
                RadTreeView tree;
                var host = Open(frame, "Diagnosis", out tree, "Open_line_Sensor1", 1);
                var root = tree.Nodes[0];
                // The tree's parent is its group box, whose parent is the diagnosis screen that
                // owns the timer.
                var diagnosisTree = tree.Parent.Parent;
                Assert.False(tree.CheckBoxes);
                Assert.Equal("Health : OK", root.Text);
                Assert.Equal(new[] { "Electronics", "Sensor/actuator", "Installation/start-up", "Process", "Operating conditions", "Other" }, root.Nodes.Select(n => n.Text));
                // Before any refresh, every condition under a category is hidden.
                Assert.All(root.Nodes.SelectMany(n => n.Nodes), n => Assert.False(n.Visible));
                Assert.Equal(10000, RefreshTimer(diagnosisTree).Interval);
                Assert.True(RefreshTimer(diagnosisTree).Enabled);

                Refresh(tree);

                var condition = Node(root, "Open line sensor 1");
                Assert.True(condition.Visible);
                // Image 6 goes with the "Failure" health text asserted below.
                Assert.Equal(6, condition.ImageIndex);
                Assert.Equal(new[] { "Possible cause: Sensor 1 wire broken or not connected", "Suggested action: Check the sensor 1 wiring" }, condition.Nodes.Select(n => n.Text));
                Assert.Equal("Health : Failure", root.Text);
                Assert.Equal((int)DeviceDiagnosisStatus.Failure, Convert.ToInt32(frame.ItemManager.GetValue(STATUS, false)));

                host.Close();
                Assert.Null(RefreshTimer(diagnosisTree));
                Assert.Equal((int)DeviceDiagnosisStatus.NotInitialized, Convert.ToInt32(frame.ItemManager.GetValue(STATUS, false)));
            }
        }

        [Fact]
        public void SimulationCommitWritesEnableItemsDiscardRestoresThem()
        {
            using (var frame = Start.Connected())
            {
                RadTreeView tree;
                var host = Open(frame, "Simulation", out tree);
                var root = tree.Nodes[0];
                Assert.True(tree.CheckBoxes);
                Assert.Equal("Health : Function check (simulation)", root.Text);
                Assert.Empty(Node(root, "nodeProcess").Nodes);
                var condition = Node(root, "Open line sensor 1");
                Assert.True(condition.Visible);

                // Checking a condition marks it and its category with image 1; after commit it
                // shows image 2.
                condition.Checked = true;
                Assert.Equal(1, condition.ImageIndex);
                Assert.Equal(1, Node(root, "nodeSensor").ImageIndex);
                ((Button)host.Controls.Find("btnCommit", true).Single()).PerformClick();
                // Only the checked condition's enable item is written true; the others stay false.
                Assert.Equal(true, frame.ItemManager.GetValue("DIAG_ENABLE_OPEN_LINE_S1", false));
                Assert.Equal(false, frame.ItemManager.GetValue("DIAG_ENABLE_LEADS_S1", false));
                Assert.Equal(true, frame.Device["DIAG_ENABLE_OPEN_LINE_S1"]);
                Assert.Equal(2, condition.ImageIndex);

                ((Button)host.Controls.Find("btnDiscard", true).Single()).PerformClick();
                Assert.Equal(false, frame.ItemManager.GetValue("DIAG_ENABLE_OPEN_LINE_S1", false));
                host.Close();
            }
        }

        [Fact]
        public void WorstIconRollsUpToCategoryAndRootAndFallsBackWhenCleared()
        {
            using (var frame = Start.Connected())
            {
                RadTreeView tree;
                // After one tick: Sensor 6, Installation 3, Operating conditions 4, and the root
                // takes 6, the highest of them.
                var host = Open(frame, "Diagnosis", out tree, "Open_line_Sensor1", 1, "Leads_resistance_too_high_Sensor1", 1, "Low_supply_voltage", 1);
                var root = tree.Nodes[0];

                Refresh(tree);
                Assert.Equal(6, Node(root, "nodeSensor").ImageIndex);
                Assert.Equal(3, Node(root, "nodeInstallation").ImageIndex);
                Assert.Equal(4, Node(root, "nodeOperatingConditions").ImageIndex);
                Assert.Equal(6, root.ImageIndex);
                Assert.Equal("Health : Failure", root.Text);

                host.Close();
                // The open-line condition is cleared before reopening; Sensor then falls to 2 from
                // the leads condition, and the root to 4, the highest of 2, 3 and 4, with "Out of
                // specification".
                host = Open(frame, "Diagnosis", out tree, "Open_line_Sensor1", 0);
                root = tree.Nodes[0];
                Refresh(tree);
                Assert.False(Node(root, "Open line sensor 1").Visible);
                Assert.Equal(2, Node(root, "nodeSensor").ImageIndex);
                Assert.Equal(4, root.ImageIndex);
                Assert.Equal("Health : Out of specification", root.Text);
                Assert.Equal((int)DeviceDiagnosisStatus.OutOfSpecification, Convert.ToInt32(frame.ItemManager.GetValue(STATUS, false)));
                host.Close();
            }
        }

        [Fact]
        public void RefreshWaitsWhileDisconnected()
        {
            using (var frame = Start.Connected())
            {
                RadTreeView tree;
                var host = Open(frame, "Diagnosis", out tree, "Low_supply_voltage", 1);
                // A tick while disconnected leaves the condition hidden; after reconnecting, the
                // next tick shows it.
                frame.Disconnect();
                Refresh(tree);
                Assert.False(Node(tree.Nodes[0], "Low supply voltage").Visible);

                frame.Connect();
                Refresh(tree);
                Assert.True(Node(tree.Nodes[0], "Low supply voltage").Visible);
                host.Close();
            }
        }
    }
}
