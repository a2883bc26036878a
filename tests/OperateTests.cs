/*
 * Drives the Operate screen inside a connected frame and checks what the user sees against the
 * frame's item manager and its simulated device. Each test builds a fresh frame with
 * Start.Connected, sets device values before opening, opens the screen through the menu, and then
 * acts through the Ui helpers, which find controls by type or name and raise their protected event
 * methods by reflection. Wait pumps the message loop so the trend's sampling timer can fire.
 * Filter reads TREND_FILTER, the list of trend slots the screen writes from the sensor types and
 * the variable mappings. The COM registration test works on the registry directly and removes in
 * finally what it created.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using GALRENEX;
using Microsoft.Win32;
using Xunit;
using static Dtm.Tests.Ui;

namespace Dtm.Tests
{
    /// <summary>The Operate screen, opened from the frame's "Operate" menu.</summary>
    public class OperateTests
    {
        /// <summary>
        /// Covers non-public instance and static members; it reaches Control.WndProc and the
        /// registration functions, which are looked up among Operate's hidden methods.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// Ui.Open uses Single on the frame's screens, so it throws if the frame holds no screen or
        /// more than one when this returns.
        /// </summary>
        private static Form Open(FrameWindow frame) => Ui.Open(frame, "Operate");

        /// <summary>
        /// Lists the root text followed by its direct children only, so deeper nodes are not
        /// included; a tree without exactly one root makes Single throw.
        /// </summary>
        private static string[] Tree(Form host)
        {
            TreeNode root = Find<TreeView>(host).Nodes.Cast<TreeNode>().Single();
            return new[] { root.Text }.Concat(root.Nodes.Cast<TreeNode>().Select(n => n.Text)).ToArray();
        }

        /// <summary>F1: the help message Windows sends the screen (Mono sends none).</summary>
        private static void PressF1(Form host)
        {
            // The first control of the host window is the screen; the message goes straight to its
            // WndProc, so no key press, focus or help provider is needed.
            Control screen = host.Controls[0];
            typeof(Control).GetMethod("WndProc", Hidden).Invoke(screen, new object[] { Message.Create(screen.Handle, 0x53, IntPtr.Zero, IntPtr.Zero) });
        }

        /// <summary>
        /// Pumps messages every 20 ms until the time is up rather than sleeping once, so timers on
        /// the UI thread can tick during the wait; Wait(1.2) leaves room for one tick of a
        /// one-second timer.
        /// </summary>
        private static void Wait(double seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
        }

        private static string Filter(FrameWindow frame)
        {
            // The value is a semicolon-terminated list of slot numbers such as "1;5;11;18;20;";
            // the sensor test sets it to "-" beforehand to tell whether a save rewrote it.
            return (string)frame.ItemManager.GetValue("TREND_FILTER", false);
        }

        /// <summary>The user changes an item (as in Parameterize) and saves to the device.</summary>
        private static void Save(FrameWindow frame, string item, object value)
        {
            // The value goes into the item manager first so that SaveToDevice writes it; the open
            // screen reacts to the saved value, which is what the mapping tests observe.
            frame.ItemManager.PutValue(item, value);
            frame.SaveToDevice();
        }

        [Fact]
        public void OpensWithMenuTreeReadsDeviceAndObservesItsValues()
        {
            using (var frame = Start.Connected())
            {
                // Set before Open so the OPERATE_READ sequence run on opening brings them in; SV,
                // TV and QV show values this test does not set.
                frame.Device["PrimaryValue"] = 21.5;
                frame.Device["PRIMARY_CURR"] = 7.25;
                var host = Open(frame);
                Assert.Equal(new[] { "Operate", "Observe", "Trend" }, Tree(host));
                Assert.Contains("OPERATE_READ", frame.ItemManager.Sequences.History);
                // Each row reads as caption=value, and values are shown with two decimals, so 21.5
                // becomes 21.50.
                var rows = Find<ListView>(host).Items.Cast<ListViewItem>().Select(r => r.Text + "=" + r.SubItems[1].Text);
                Assert.Equal(new[] { "Primary variable (PV)=21.50", "Secondary variable (SV)=0.10", "Tertiary variable (TV)=24.50",
                    "Quaternary variable (QV)=100.04", "Loop current=7.25" }, rows);
                Assert.True(Find<Observe>(host).Visible);
                Assert.Equal("Operate / Observe", Find<DTGLabel>(host).Caption);
            }
        }

        [Fact]
        public void TrendNodeShowsTrendSamplingItsSeriesEachSecondWhileShown()
        {
            using (var frame = Start.Connected())
            {
                frame.Device["PrimaryValue"] = 21.5;
                var host = Open(frame);
                Click(host, "Trend");
                var trend = Find<DTGTrend>(host);
                Assert.True(trend.Visible && !Find<Observe>(host).Visible);
                Assert.Equal("Operate / Trend", Find<DTGLabel>(host).Caption);
                // Showing the trend writes the filter for the unchanged mappings, which chooses
                // only slots 1 and 20.
                Assert.Equal("1;20;", Filter(frame));
                // The first wait samples 21.5; the device then changes to 30.0 and is reloaded,
                // and the second wait samples that, so Distinct yields exactly 21.5 then 30.0 in
                // order.
                Wait(1.2);
                frame.Device["PrimaryValue"] = 30.0;
                frame.LoadFromDevice();
                Wait(1.2);
                Assert.Equal(new[] { 21.5, 30.0 }, trend.ValuesOf("PrimaryValue").Distinct());
                Assert.NotEmpty(trend.ValuesOf("QuaternaryValue"));

                // Once Observe is shown instead, sampling stops: the count taken now must not grow
                // across another second.
                Click(host, "Observe");
                int sampled = trend.ValuesOf("PrimaryValue").Length;
                Wait(1.2);
                Assert.Equal(sampled, trend.ValuesOf("PrimaryValue").Length);
            }
        }

        [Fact]
        public void SavedMappingChangeRelabelsAndReloadsTheObserveSlots()
        {
            using (var frame = Start.Connected())
            {
                var host = Open(frame);
                // Saving SV mapping 8 changes the DTM_TREND_SV text for both the frame's
                // AlwaysView and the screen, and rewrites the filter with 5 as its second slot.
                Save(frame, "CFG_SV_SELECT", 8);
                Assert.Equal("SV: electronics temperature", frame.AlwaysView.LoadResString("DTM_TREND_SV"));
                Assert.Equal("SV: electronics temperature", ((IResource)host.Controls[0]).GetTextFromResource("DTM_TREND_SV"));
                Assert.Equal("1;5;11;18;20;", Filter(frame));
            }
        }

        [Fact]
        public void Hart7DeviceReadsValueStatusAndShowsItsGroup()
        {
            using (var frame = Start.Connected())
            {
                // The revision is raised and reloaded before Open, so the screen runs the HART 7
                // read sequence and shows its status group.
                frame.Device.HartRevision = 7;
                frame.LoadFromDevice();
                var host = Open(frame);
                Assert.Contains("OPERATE_READ_HART7", frame.ItemManager.Sequences.History);
                Assert.True(Find<GroupBox>(host).Visible);
                frame.Device["PrimaryValueStatus_Read"] = 0x47;
                frame.Device["SecondaryValueStatus_Read"] = 0xC7;
                frame.Device["TeritiaryValueStatus_Read"] = 0x87;
                // The status bytes reach the screen only through this reload; text boxes 1 to 3
                // show PV, SV and TV status in that order.
                frame.LoadFromDevice();
                // Only the two top bits count: 0x47 and 0x87 are not good, 0xC7 is good.
                var status = new[] { 1, 2, 3 }.Select(i => Find<TextBox>(Find<DTGLabelTextUnit>(host, "dtgLabelTextUnit" + i)).Text);
                Assert.Equal(new[] { "Not good", "Good", "Not good" }, status);
            }
        }

        [Fact]
        public void HeaderBarHelpPrintAboutTogglesAndClose()
        {
            using (var frame = Start.Connected())
            {
                frame.Device["PrimaryValue"] = 21.5;
                var host = Open(frame);
                var bar = Find<DTGHeaderBar>(host);
                var toolBar = Find<ToolStrip>(bar, "HeaderBarToolStrip");
                // The menu item and the toolbar button each open help, so two help dialogs, both
                // with the Observe topic because Observe is the page shown on opening.
                bar.HelpDTMToolStripMenuItem.PerformClick();
                toolBar.Items["HeaderBarToolStripHelpButton"].PerformClick();
                Assert.Equal(2, Dlg.Shown.Count(d => d.Key == "Help"));
                Assert.Equal("Dtm.chm", DlgHelp.LastFile);
                Assert.Equal((int)HelpIdDefine.HID_OperateGtObserve, DlgHelp.LastTopic);
                // After switching to Trend, F1 opens a third help with the Trend topic, so the
                // topic follows the page shown.
                Click(host, "Trend");
                PressF1(host);
                Assert.Equal(3, Dlg.Shown.Count(d => d.Key == "Help"));
                Assert.Equal((int)HelpIdDefine.HID_OperateGtTrend, DlgHelp.LastTopic);

                // The report lists items with value and unit, here the PV set before opening.
                bar.PrintToolStripMenuItem.PerformClick();
                Assert.Contains("PrimaryValue = 21.5 °C", DTMPrintView.LastReport);
                // Each click opens its own box, so two clicks count two.
                bar.AboutToolStripMenuItem.PerformClick();
                bar.AboutToolStripMenuItem.PerformClick();
                Assert.Equal(2, frame.AboutBoxesShown);

                // Navigation collapses the tree panel of the split container.
                bar.NavigationToolStripMenuItem.PerformClick();
                Assert.True(Find<SplitContainer>(host).Panel1Collapsed);
                var identification = Find<Label>(bar, "HeaderBarIdentification");
                // The toolbar toggle hides the toolbar but leaves the identification label; the
                // identification toggle then hides the label as well.
                bar.ToolBarToolStripMenuItem.PerformClick();
                Assert.Equal(new[] { false, true }, new[] { toolBar.Visible, identification.Visible });
                bar.IdentficationToolStripMenuItem.PerformClick();
                Assert.Equal(new[] { false, false }, new[] { toolBar.Visible, identification.Visible });

                // Closing removes the screen from the frame and unregisters its views from the
                // items it watched, so neither CFG_SV_SELECT nor PrimaryValue keeps one.
                bar.CloseToolStripMenuItem.PerformClick();
                Assert.Empty(frame.Screens);
                Assert.Empty(frame.ItemManager.Find("CFG_SV_SELECT").Views);
                Assert.Empty(frame.ItemManager.Find("PrimaryValue").Views);
            }
        }

        [Fact]
        public void GermanLanguageRetextsTheScreenAndItsTreeStillNavigates()
        {
            using (var frame = Start.Connected())
            {
                var host = Open(frame);
                Click(host, "Trend");
                // 1031 retexts the tree and caption to German in place while the Trend page stays
                // shown.
                frame.SetLanguage(1031);
                Assert.Equal(new[] { "Bedienen", "Beobachten", "Trend" }, Tree(host));
                Assert.Equal("Bedienen / Trend", Find<DTGLabel>(host).Caption);
                Assert.True(Find<DTGTrend>(host).Visible);
                // The retexted tree still selects Trend, and F1 now gives the German help id.
                Click(host, "Trend");
                PressF1(host);
                Assert.Equal((int)HelpDefines_German.HID_BedienenGtTrend, DlgHelp.LastTopic);
                // Navigating by the German node text reaches Observe.
                Click(host, "Beobachten");
                Assert.True(Find<Observe>(host).Visible);
            }
        }

        [Fact]
        public void ComRegistrationWritesAndRemovesTheClsidKey()
        {
            Type type = typeof(Operate);
            string key = @"CLSID\" + type.GUID.ToString("B");
            // Records whether CLSID existed, so finally removes it only if this test caused it to
            // be created.
            bool hadClsid = Registry.ClassesRoot.OpenSubKey("CLSID") != null;
            var methods = type.GetMethods(Hidden);
            // Single requires exactly one method marked with each registration attribute.
            MethodInfo register = methods.Single(m => m.IsDefined(typeof(ComRegisterFunctionAttribute), false));
            MethodInfo unregister = methods.Single(m => m.IsDefined(typeof(ComUnregisterFunctionAttribute), false));
            try
            {
                // The registration tool writes the class key, then calls the register function.
                Registry.ClassesRoot.CreateSubKey(key).Close();
                try
                {
                    register.Invoke(null, new object[] { type });
                }
                catch (TargetInvocationException e) when (e.InnerException is NotImplementedException)
                {
                    // Mono has no Marshal.GetTypeLibGuidForAssembly: TypeLib and Version stay out.
                }
                // The register function adds Control, the category key and MiscStatus under the
                // class key the test created.
                using (RegistryKey clsid = Registry.ClassesRoot.OpenSubKey(key))
                {
                    Assert.NotNull(clsid.OpenSubKey("Control"));
                    Assert.NotNull(clsid.OpenSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}"));
                    Assert.Equal("131457", clsid.OpenSubKey("MiscStatus").GetValue(""));
                }
                // Unregister removes the whole class key; the second call, with the key already
                // gone, must not throw.
                unregister.Invoke(null, new object[] { type });
                Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
                unregister.Invoke(null, new object[] { type });
            }
            finally
            {
                // DeleteSubKeyTree throws on a missing key, so it runs only if the key is still
                // there after a failed assert.
                if (Registry.ClassesRoot.OpenSubKey(key) != null)
                    Registry.ClassesRoot.DeleteSubKeyTree(key);
                // CLSID is removed only when it did not exist before this test.
                if (!hadClsid)
                    Registry.ClassesRoot.DeleteSubKey("CLSID", false);
            }
        }

        [Fact]
        public void SensorClassesAndMappingsChooseTheObserveSlots()
        {
            using (var frame = Start.Connected())
            {
                Open(frame);
                // SV is mapped to 5 first, so the second slot of the filter reflects sensor 1's
                // class.
                Save(frame, "CFG_SV_SELECT", 5);
                // Sensor 1 type, and the slot SV = 5 (electrical input 1) takes: 6 while sensor 1
                // measures temperature, else 7; "-" when the class is unchanged and nothing reloads.
                var types = new object[,]
                {
                    { 11, "-" }, { 3, "-" }, { 129, "7" }, { 130, "-" }, { 245, "7" }, { 248, "-" }, { 251, "7" },
                    { 4, "7" }, { 243, "6" }, { 244, "7" }, { 249, "7" }, { 106, "6" }, { 104, "7" }, { 137, "-" }
                };
                // Each round resets the filter to "-" and saves one sensor type; when the class
                // equals the previous one nothing reloads and the filter stays "-". For example,
                // after 4 gives 7, saving 243 changes the class and gives 6.
                for (int i = 0; i < types.GetLength(0); i++)
                {
                    frame.ItemManager.PutValue("TREND_FILTER", "-");
                    Save(frame, "SENSORTYPE1", types[i, 0]);
                    Assert.Equal(types[i, 1], Filter(frame) == "-" ? "-" : Filter(frame).Split(';')[1]);
                }

                Save(frame, "SENSORTYPE1", 11);
                Save(frame, "SENSORTYPE2", 245);
                // SV, TV, QV mappings and the slots they choose (sensor 1 temperature, sensor 2 not).
                var mappings = new object[,]
                {
                    { 0, 1, 2, "1;2;9;16;20;" }, { 3, 4, 7, "1;4;10;16;20;" }, { 8, 8, 8, "1;5;11;17;20;" },
                    { 6, 5, 6, "1;7;12;19;20;" }, { 5, 6, 5, "1;6;13;18;20;" }
                };
                // SV and TV are only put and the QV save writes all three, so each row costs one
                // save; row 8,8,8 gives "1;5;11;17;20;".
                for (int i = 0; i < mappings.GetLength(0); i++)
                {
                    frame.ItemManager.PutValue("CFG_SV_SELECT", mappings[i, 0]);
                    frame.ItemManager.PutValue("CFG_TV_SELECT", mappings[i, 1]);
                    Save(frame, "CFG_QV_SELECT", mappings[i, 2]);
                    Assert.Equal(mappings[i, 3], Filter(frame));
                }
            }
        }
    }
}
