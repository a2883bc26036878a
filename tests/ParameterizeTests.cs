/*
 * Drives the Parameterize screen inside a frame: switching pages through the tree and the overview
 * buttons, picking combo entries and typing a range value, and using the toolbar, the OK, Cancel,
 * Apply and Close buttons, and the header bar. The helpers find controls by name and raise their
 * protected event methods by reflection, so the screen's own handlers run as they would for a
 * user. They then read back visibility strings, texts, and the shown page with the window title.
 * Results are checked against the item manager, its sequence history, the dialogs shown and the
 * simulated device; one access test also starts unconnected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;
using GALRENEX;
using Microsoft.Win32;
using PELVITO;
using Xunit;
using static Dtm.Tests.Ui;

namespace Dtm.Tests
{
    /// <summary>The Parameterize screen and its pages, opened from the frame's "Parameterize" menu.</summary>
    public class ParameterizeTests
    {
        /// <summary>
        /// Used by the registration test to find the hidden static register and unregister
        /// functions of Parameterize.
        /// </summary>
        private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        /// <summary>
        /// Sensor 1's connection, wire resistance, cold junction and cold-junction temperature
        /// controls, in the order Shown reports them; "1100" means connection and wire resistance
        /// are shown.
        /// </summary>
        private static readonly string[] Sensor1 = { "dtgLCUconnection1", "dtgLTUwireResistance1", "dtgLCUcoldJunction1", "dtgLTUColdJuncTemp1" };

        private static Form Open(FrameWindow frame) => Ui.Open(frame, "Parameterize");

        /// <summary>
        /// Toolbar buttons are named HeaderBarToolStrip + name + Button, so "ToDevice" finds
        /// HeaderBarToolStripToDeviceButton; the Items indexer gives null for a name not present.
        /// </summary>
        private static ToolStripItem Tool(Form host, string name) => Find<ToolStrip>(host, "HeaderBarToolStrip").Items["HeaderBarToolStrip" + name + "Button"];

        /// <summary>
        /// Setting SelectedIndex does not raise SelectionChangeCommitted, which WinForms raises
        /// only for user changes, so the event is raised by hand to run the screen's handler; text
        /// not in the list gives index -1 and clears the selection.
        /// </summary>
        private static void Pick(Form host, string name, string text)
        {
            ComboBox combo = Find<ComboBox>(Find<DTGLblCmbUnit>(host, name));
            combo.SelectedIndex = combo.Items.IndexOf(text);
            Raise(combo, typeof(ComboBox), "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        /// <summary>The user types a range value into its text box and leaves it.</summary>
        private static void Type(Form host, string text)
        {
            // Setting Text from code leaves Modified false, so it is set to mark the box as edited
            // by the user; raising Leave then commits the value as when focus moves away.
            TextBox box = Find<TextBox>(Find<DTGLabelTextUnit>(host, "dtgLtuRangeHigh"));
            box.Text = text;
            box.Modified = true;
            Raise(box, typeof(Control), "OnLeave", EventArgs.Empty);
        }

        /// <summary>
        /// Each named control is searched for a text box first, then a combo box, and the texts are
        /// returned in the order of the names.
        /// </summary>
        private static string[] Texts(Form host, params string[] names) =>
            names.Select(n => Find<Control>(host, n)).Select(c => (Find<TextBox>(c) ?? (Control)Find<ComboBox>(c)).Text).ToArray();

        /// <summary>1 for each control shown, 0 for each hidden.</summary>
        private static string Shown(Form host, params string[] names)
        {
            // Lets pending layout and visibility changes apply before they are read; Visible is
            // also false for a control whose parent is hidden.
            Application.DoEvents();
            return string.Concat(names.Select(n => Find<Control>(host, n).Visible ? 1 : 0));
        }

        /// <summary>The page shown (or the overview) and the screen's title.</summary>
        private static string Page(Form host)
        {
            Application.DoEvents();
            // Pages are children of panelMain; the first visible one names the page, and none
            // visible means the overview is showing. The window caption follows, as in
            // "SensorConfiguration: Parameterize / Sensor configuration - Offline".
            Control page = Find<Panel>(host, "panelMain").Controls.Cast<Control>().FirstOrDefault(c => c.Visible);
            return (page == null ? "Overview" : page.Name) + ": " + Find<DTGLabel>(host, "dtglblWindowName").Caption;
        }

        /// <summary>OK (1), Cancel (2), Apply (3), Close (4).</summary>
        private static Button Button(Form host, int number) => Find<Button>(Find<DTGButtonControl>(host), "Button" + number);

        /// <summary>
        /// Reads the value the screens hold, which can differ from the device's until a download.
        /// </summary>
        private static object Item(FrameWindow frame, string name) => frame.ItemManager.GetValue(name, false);

        [Fact]
        public void OpensWithTreeAndShowsPagesFromOverviewAndTree()
        {
            using (var frame = Start.Connected())
            {
                var host = Open(frame);
                // Ui.Nodes flattens the tree depth-first, so each group is followed by its
                // children.
                Assert.StartsWith("Parameterize,Overview,Sensor configuration,Sensor,Parameter setup,Measuring range,Sensor 1,Current output,Communication,"
                    + "Measurement type,Device variable selection", string.Join(",", Nodes(Find<TreeView>(host).Nodes).Select(n => n.Text)));
                Assert.Equal("Overview: Parameterize / Overview - Offline", Page(host));
                // Each entry pairs an overview button with the page it opens; the overview is
                // selected again before each button because the buttons live there.
                foreach (var button in new[] { "btnTransducer:SensorConfiguration", "btnLimits:Communication", "btnCurrentOutput:Parameter_Setup" })
                {
                    Click(host, "Overview");
                    Find<Button>(host, button.Split(':')[0]).PerformClick();
                    Assert.StartsWith(button.Split(':')[1] + ":", Page(host));
                }
                // Tree nodes lead to the same pages: Sensor opens SensorConfiguration titled
                // Sensor configuration, and Device variable selection opens Communication.
                Click(host, "Sensor");
                Assert.Equal("SensorConfiguration: Parameterize / Sensor configuration - Offline", Page(host));
                Click(host, "Device variable selection");
                Assert.StartsWith("Communication:", Page(host));
            }
        }

        [Fact]
        public void SensorFieldsFollowInputTypeWiringAndColdJunction()
        {
            using (var frame = Start.Connected())
            {
                var host = Open(frame);
                Click(host, "Sensor configuration");
                // By default only the connection is shown for sensor 1.
                Assert.Equal("1000", Shown(host, Sensor1));
                // 2-wire adds the wire resistance.
                Pick(host, "dtgLCUconnection1", "2-wire");
                Assert.Equal("1100", Shown(host, Sensor1));
                // A thermocouple hides the wiring fields and shows the cold junction.
                Pick(host, "dtgLCUsensor1Type", "Thermocouple type K");
                Assert.Equal("0010", Shown(host, Sensor1));
                // An external fixed temperature adds the cold-junction temperature field.
                Pick(host, "dtgLCUcoldJunction1", "External fixed temperature");
                Assert.Equal("0011", Shown(host, Sensor1));
                // A free-style input is a voltage or a resistance by the input unit of its curve.
                frame.ItemManager.PutValue("INPUT_ENG_UNIT_SENSOR1", 36);
                // With unit 36 the free-style curve shows the thermocouple fields; putting unit 37
                // alone, with no pick, switches to the 2-wire resistance fields, so the screen
                // follows the item.
                Pick(host, "dtgLCUsensor1Type", "Free-style characteristic 1");
                Assert.Equal("0011", Shown(host, Sensor1));
                frame.ItemManager.PutValue("INPUT_ENG_UNIT_SENSOR1", 37);
                Assert.Equal("1100", Shown(host, Sensor1));
                // Sensor 2 off hides its low limit and minimum span while its type combo stays.
                Pick(host, "dtgLCUsensor2Type", "Sensor off");
                Assert.Equal("001", Shown(host, "dtgLTUSecondarySensorLowLimit", "dtgLTUSecondarySensorMinSpan", "dtgLCUsensor2Type"));
            }
        }

        [Fact]
        public void DriftGroupShowsForLikeSensorsAndPvSelectAndClearsMonitoringWhenHidden()
        {
            using (var frame = Start.Connected())
            {
                // PV select 7 is set on the device only, so the group stays hidden until
                // FromDevice brings it in.
                frame.Device["CFG_PV_SELECT"] = 7;
                var host = Open(frame);
                Click(host, "Sensor configuration");
                Assert.Equal("0", Shown(host, "gbDriftMonitoring"));
                Tool(host, "FromDevice").PerformClick();
                Assert.Equal("1", Shown(host, "gbDriftMonitoring"));
                // The limit is enabled only while drift monitoring is checked, and checking writes
                // both DriftMonitoring and ACTIVE_CHECK as 1.
                Assert.False(Find<Control>(host, "dtgLTUdriftLimit").Enabled);
                Find<CheckBox>(Find<DTGCheckBox>(host, "dtgDriftEnable")).Checked = true;
                Assert.True(Find<Control>(host, "dtgLTUdriftLimit").Enabled);
                Assert.Equal("1,1", string.Join(",", Item(frame, "DriftMonitoring"), Item(frame, "ACTIVE_CHECK")));
                // A voltage sensor 2 hides the group, and hiding it resets DriftMonitoring to 0.
                Pick(host, "dtgLCUsensor2Type", "Voltage -125 to 125 mV");
                Assert.Equal("0", Shown(host, "gbDriftMonitoring"));
                Assert.Equal(0, Convert.ToInt32(Item(frame, "DriftMonitoring")));
                // A Pt100 sensor 2 shows the group again, and PV select 0 hides it through an item
                // change alone.
                Pick(host, "dtgLCUsensor2Type", "Pt100 (α 0.00385)");
                Assert.Equal("1", Shown(host, "gbDriftMonitoring"));
                frame.ItemManager.PutValue("CFG_PV_SELECT", 0);
                Assert.Equal("0", Shown(host, "gbDriftMonitoring"));
            }
        }

        [Fact]
        public void FromDeviceShowsCurrentOutputAndVariableAssignment()
        {
            using (var frame = Start.Connected())
            {
                // Set on the device only; the screen shows them once FromDevice runs
                // PARAMETERIZE_UPLOAD.
                frame.Device["PRIMARY_RANGE_HIGH"] = 150.0;
                frame.Device["PRIMARY_DAMP"] = 2.5;
                frame.Device["AO_REACTION"] = 0;
                frame.Device["CFG_PV_SELECT"] = 2;
                frame.Device["CFG_TV_SELECT"] = 4;
                var host = Open(frame);
                Tool(host, "FromDevice").PerformClick();
                Assert.Contains("PARAMETERIZE_UPLOAD", frame.ItemManager.Sequences.History);
                Click(host, "Current output");
                // Values show two decimals, and AO_REACTION 0 shows as the high alarm entry.
                Assert.Equal(new[] { "150.00", "2.50", "High alarm (overrange current)" }, Texts(host, "dtgLtuRangeHigh", "dtgLtuDamping", "dtgLcuAoReaction"));
                Assert.Equal("Upper range value", Find<DTGLabelTextUnit>(host, "dtgLtuRangeHigh").CaptionLabel);
                Click(host, "Measurement type");
                // PV 2 and TV 4 show as difference and average; SV is not set here, and its device
                // value shows as Sensor 2.
                Assert.Equal(new[] { "Difference sensor 1 - sensor 2", "Sensor 2", "Average sensor 1 and sensor 2" },
                    Texts(host, "dtgLtuPrimaryVariable", "dtgLtuSecondaryVariable", "dtgLtuTertiaryVariable"));
            }
        }

        [Fact]
        public void ToDeviceHoldsLoopCurrentWhileWritingWhatTheUserTyped()
        {
            using (var frame = Start.Connected())
            {
                frame.Device["PRIMARY_CURR"] = 12.5;
                // Collects each value PRIMARY_FIXED_CURRENT takes, to see the loop current held
                // and then released.
                var held = new List<object>();
                frame.ItemManager.ValueChanged += item => { if (item.Name == "PRIMARY_FIXED_CURRENT") held.Add(item.Current); };
                // The live history list, so it sees sequences run later; it is cleared before the
                // second download.
                var history = frame.ItemManager.Sequences.History;
                var host = Open(frame);
                Type(host, "200");
                Tool(host, "ToDevice").PerformClick();
                // With no current held, ToDevice reads the simulation state, holds the current at
                // the device's 12.5, downloads and then writes 0 to release it.
                Assert.Equal("READ_SIMULATE,SIMULATE,PARAMETERIZE_DOWNLOAD,SIMULATE", string.Join(",", history));
                Assert.Equal("12.5,0", string.Join(",", held));
                Assert.Equal("200,0", string.Join(",", frame.Device["PRIMARY_RANGE_HIGH"], frame.Device["PRIMARY_FIXED_CURRENT"]));
                // A current already held (a simulation running) is left as it is.
                frame.ItemManager.PutValue("PRIMARY_FIXED_CURRENT", 4.0);
                // With 4.0 already held, the download runs alone, without the SIMULATE steps.
                history.Clear();
                Tool(host, "ToDevice").PerformClick();
                Assert.Equal(new[] { "PARAMETERIZE_DOWNLOAD" }, history);
            }
        }

        [Fact]
        public void DeviceAndDatabaseButtonsSwitchTheDataSource()
        {
            using (var frame = Start.Connected())
            {
                var host = Open(frame);
                var device = (ToolStripButton)Tool(host, "Device");
                // Joins Device checked, DataBase checked, CURRENT_SOURCE and the title text after
                // the '-', as in "False,True,1 Offline".
                Func<string> state = () => device.Checked + "," + ((ToolStripButton)Tool(host, "DataBase")).Checked + "," + Item(frame, FrameWindow.CURRENT_SOURCE) + Page(host).Split('-')[1];
                Assert.Equal("False,True,1 Offline", state());
                // Clicking the source already active changes nothing; only the first Device click
                // switches, so one message, and the title turns Online.
                Tool(host, "DataBase").PerformClick();
                device.PerformClick();
                device.PerformClick();
                Assert.Equal(new[] { "The data source is now the device." }, Dlg.Shown.Select(d => d.Value));
                Assert.Equal("True,False,2 Online", state());
                // Switching back to the dataset shows its own message and restores the first
                // state.
                Tool(host, "DataBase").PerformClick();
                Assert.Equal("The data source is now the dataset.", Dlg.Shown.Last().Value);
                Assert.Equal("False,True,1 Offline", state());
            }
        }

        [Fact]
        public void OkApplyCancelAndCloseKeepOrDropTheUsersChanges()
        {
            using (var frame = Start.Connected())
            {
                // Screens open, the range value the screens show, the device's.
                Func<string> state = () => string.Join(",", frame.Screens.Count, Item(frame, "PRIMARY_RANGE_HIGH"), frame.Device["PRIMARY_RANGE_HIGH"]);
                // The state reads screens open, screen value, device value.
                var host = Open(frame);
                Type(host, "200");
                // Cancel drops the typed 200 and closes: no screen, 100 shown, device untouched.
                Button(host, 2).PerformClick();
                Assert.Equal("0,100,100", state());
                host = Open(frame);
                Type(host, "200");
                // OK asks to synchronize, and answering Cancel keeps the screen open with 200
                // pending and nothing written.
                Dlg.Answer = DialogResult.Cancel;
                Button(host, 1).PerformClick();
                Assert.Equal("Do you want to synchronize the dataset with the device?", Dlg.Shown.Single().Value);
                Assert.Equal("1,200,100", state());
                Type(host, "250");
                // Yes writes 250 to the device and closes.
                Dlg.Answer = DialogResult.Yes;
                Button(host, 1).PerformClick();
                Assert.Equal("0,250,250", state());
                host = Open(frame);
                Type(host, "300");
                // Apply writes 300; 400 typed afterwards is dropped when the window is closed and
                // No is answered to the save question.
                Button(host, 3).PerformClick();
                Type(host, "400");
                Dlg.Shown.Clear();
                Dlg.Answer = DialogResult.No;
                host.Close();
                Assert.Equal("Do you want to save the changes?", Dlg.Shown.Single().Value);
                Assert.Equal("0,300,250", state());
            }
        }

        [Fact]
        public void WriteProtectedDeviceGetsItsBoxInsteadOfADownload()
        {
            using (var frame = Start.Connected())
            {
                frame.Device.WriteProtected = true;
                var host = Open(frame);
                Tool(host, "FromDevice").PerformClick();
                Tool(host, "Device").PerformClick();
                Type(host, "200");
                Tool(host, "ToDevice").PerformClick();
                Button(host, 3).PerformClick();
                // One box from ToDevice and one from Apply, with no download run and the device
                // range left at 100.
                Assert.Equal(2, Dlg.Shown.Count(d => d.Value == "The device is write protected. The data were not written."));
                Assert.DoesNotContain("PARAMETERIZE_DOWNLOAD", frame.ItemManager.Sequences.History);
                Assert.Equal(100.0, frame.Device["PRIMARY_RANGE_HIGH"]);
            }
        }

        [Fact]
        public void AccessFollowsUserLevelConnectionAndLock()
        {
            // OK shown, Close shown, upload enabled, download enabled.
            Func<Form, string> access = host => string.Concat(new[] { Button(host, 1).Visible, Button(host, 4).Visible, Tool(host, "FromDevice").Enabled, Tool(host, "ToDevice").Enabled }.Select(b => b ? 1 : 0));
            // The access string reads OK shown, Close shown, upload enabled, download enabled; the
            // operator level shows Close and allows upload only.
            using (var frame = Start.Connected())
            {
                frame.SetUserLevel(SV4USER.OPERATOR);
                Assert.Equal("0110", access(Open(frame)));
            }
            // Unconnected, only OK is shown and both transfers are disabled.
            using (var frame = Start.Frame())
            {
                var host = Open(frame);
                Assert.Equal("1000", access(host));
                // Connecting updates the open screen: both transfers are enabled.
                frame.Connect();
                Assert.Equal("1011", access(host));
                // The lock item gives the same access as the operator level.
                frame.ItemManager.PutValue("&&private_Fdt&&Locked", true);
                Assert.Equal("0110", access(host));
                // A locked screen closes without asking to save, even after a value is typed.
                Type(host, "200");
                host.Close();
                Assert.Empty(Dlg.Shown);
            }
        }

        [Fact]
        public void HeaderBarHelpPrintAboutTogglesAndClose()
        {
            using (var frame = Start.Connected())
            {
                var host = Open(frame);
                var bar = Find<DTGHeaderBar>(host);
                // On the overview the topic is Parameterize.
                bar.HelpDTMToolStripMenuItem.PerformClick();
                Assert.Equal((int)HelpIdDefine.HID_Parameterize, DlgHelp.LastTopic);
                // After Sensor configuration, toolbar Help makes a second help dialog with that
                // page's topic in Dtm.chm.
                Click(host, "Sensor configuration");
                Tool(host, "Help").PerformClick();
                Assert.Equal(2 + ",Dtm.chm," + (int)HelpIdDefine.HID_SensorConfiguration, string.Join(",", Dlg.Shown.Count, DlgHelp.LastFile, DlgHelp.LastTopic));
                bar.PrintToolStripMenuItem.PerformClick();
                Assert.Contains("PRIMARY_RANGE_HIGH = 100", DTMPrintView.LastReport);
                bar.AboutToolStripMenuItem.PerformClick();
                Assert.Equal(1, frame.AboutBoxesShown);
                bar.NavigationToolStripMenuItem.PerformClick();
                Assert.True(Find<SplitContainer>(host).Panel1Collapsed);
                bar.ToolBarToolStripMenuItem.PerformClick();
                // Read on the bar's form: the toolbar is hidden and the identification is still
                // shown.
                Assert.Equal("01", Shown(bar.Parent.FindForm(), "HeaderBarToolStrip", "HeaderBarIdentification"));
                bar.CloseToolStripMenuItem.PerformClick();
                Assert.Empty(frame.Screens);
                // After closing, only the frame's AlwaysView stays registered on MEASTYPE_RUI1;
                // the view keys are resolved through GetView.
                Assert.Equal(new[] { frame.AlwaysView }, frame.ItemManager.Find("MEASTYPE_RUI1").Views.Keys.Select(frame.ItemManager.GetView));
            }
        }

        [Fact]
        public void GermanRetextsTitleTreeAndPageAndTreeStillNavigates()
        {
            using (var frame = Start.Connected())
            {
                var host = Open(frame);
                Click(host, "Current output");
                // German retexts the title and the page label while the Current output page,
                // Parameter_Setup, stays shown.
                frame.SetLanguage(1031);
                Assert.Equal("Parameter_Setup: Parametrieren / Parametereinstellung - Offline", Page(host));
                Assert.Equal("Stromausgang", Find<Label>(host, "lblCurrentOutput").Text);
                // The German node text navigates, and Help gives the German Communication id.
                Click(host, "Kommunikation");
                Assert.Equal("Communication: Parametrieren / Kommunikation - Offline", Page(host));
                Tool(host, "Help").PerformClick();
                Assert.Equal((int)HelpDefines_German.HID_Communication, DlgHelp.LastTopic);
                // Curve 4, selected by its German text, stays selected after the switch back to
                // 1033, with the English title and grid 4 shown.
                Click(host, "Kennlinie 4");
                frame.SetLanguage(1033);
                Assert.Equal("UserDefinedCurves: Parameterize / Curve 4 - Offline", Page(host));
                Assert.True(Find<DataGridView>(host, "grdUserCurve4").Visible);
            }
        }

        [Fact]
        public void ComRegistrationWritesAndRemovesTheClsidKey()
        {
            Type type = typeof(Parameterize);
            string key = @"CLSID\" + type.GUID.ToString("B");
            // Invokes the single hidden method carrying the given attribute, passing the type as
            // the registration tool does.
            Action<Type> call = attribute => type.GetMethods(Hidden).Single(m => m.IsDefined(attribute, false)).Invoke(null, new object[] { type });
            try
            {
                // The registration tool writes the class key, then calls the register function.
                Registry.ClassesRoot.CreateSubKey(key).Close();
                try
                {
                    call(typeof(ComRegisterFunctionAttribute));
                }
                catch (TargetInvocationException e) when (e.InnerException is NotImplementedException)
                {
                    // Mono has no Marshal.GetTypeLibGuidForAssembly: TypeLib and Version stay out.
                }
                using (RegistryKey clsid = Registry.ClassesRoot.OpenSubKey(key))
                {
                    Assert.NotNull(clsid.OpenSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}"));
                    Assert.Equal(new object[] { true, "131457" }, new[] { clsid.OpenSubKey("Control") != null, clsid.OpenSubKey("MiscStatus").GetValue("") });
                }
                // Unregister removes the class key, and a second call with the key gone must not
                // throw.
                call(typeof(ComUnregisterFunctionAttribute));
                Assert.Null(Registry.ClassesRoot.OpenSubKey(key));
                call(typeof(ComUnregisterFunctionAttribute));
            }
            finally
            {
                // With false it does not throw when the key is already gone; the CLSID parent key
                // is left in place.
                Registry.ClassesRoot.DeleteSubKeyTree(key, false);
            }
        }
    }
}
