/*
 * Drives a connected frame through the start-always view and checks what lands in the DTM's items,
 * on the simulated device and in the dialog list. Each test opens its own frame from
 * Start.Connected in a using block. Device settings such as revision, read-only mode, write
 * protection or busy answers are set on frame.Device before the load or save that meets them.
 * Results are read back through ItemManager, its sequence history, Dlg.Shown and the flags that
 * the dataset services return, with Value and Enter as the shared ways to read and enter items.
 */
using System;
using System.Linq;
using DRAVEVIO.DTM500.Library;
using Frame;
using Xunit;

namespace Dtm.Tests
{
    /// <summary>The start-always view's jobs: load / save, device-variable rules, response codes, dataset services.</summary>
    public class StartAlwaysViewTests
    {
        /// <summary>
        /// Reads an item with the second argument false; LoadFromDeviceTakesTheDevicesValues checks
        /// that the true form gives the same value after a load.
        /// </summary>
        private static object Value(FrameWindow frame, string item)
        {
            return frame.ItemManager.GetValue(item, false);
        }

        /// <summary>A value the user enters through a screen's control.</summary>
        private static void Enter(FrameWindow frame, string item, object value)
        {
            // Differs from a plain PutValue by the raw-value state it passes;
            // UnitChangeConvertsRangeAndLimits puts its range values without a state and enters
            // only the units through here.
            frame.ItemManager.PutValue(item, value, (int)StateInfo.DTGSVItemStateRawValue);
        }

        #region Load from / save to device
        [Fact]
        public void LoadFromDeviceTakesTheDevicesValues()
        {
            using (var frame = Start.Connected())
            {
                // The value is set on the device before the menu runs, so 7.5 in the item can only
                // come from the load, and the upload timestamp must be filled as well.
                frame.Device["PRIMARY_DAMP"] = 7.5;
                frame.OpenMenu("LoadFromDevice");
                Assert.True(frame.UploadDownloadSucceeded);
                Assert.Equal(7.5, Value(frame, "PRIMARY_DAMP"));
                Assert.Equal(7.5, frame.ItemManager.GetValue("PRIMARY_DAMP", true));
                Assert.False(string.IsNullOrEmpty(Convert.ToString(Value(frame, "TIMESTAMP_UPLOAD"))));
            }
        }

        /// <summary>
        /// Each row gives a HART revision, a read-only flag and the upload that must follow
        /// MAIN_UPLOAD; the names are compared exactly, casing included.
        /// </summary>
        [Theory]
        [InlineData(5, false, "UPLOAD")]
        [InlineData(7, false, "UPLOAD_HART7")]
        [InlineData(5, true, "upload_RO")]
        [InlineData(7, true, "UPLOAD_RO_HART7")]
        public void LoadChainsToTheUploadOfTheDevicesRevisionAndMode(int hartRevision, bool readOnly, string upload)
        {
            using (var frame = Start.Connected())
            {
                frame.Device.HartRevision = hartRevision;
                frame.Device.ReadOnlyMode = readOnly;
                frame.LoadFromDevice();
                // Comparing the whole history also requires that no other sequence ran before or
                // between the two.
                Assert.Equal(new[] { "MAIN_UPLOAD", upload }, frame.ItemManager.Sequences.History);
                Assert.True(frame.UploadDownloadSucceeded);
            }
        }

        [Fact]
        public void SaveToDeviceWritesTheDtmsValues()
        {
            using (var frame = Start.Connected())
            {
                frame.LoadFromDevice();
                // The DTM's value is changed after the load, so 3.0 reaching the device shows that
                // the save wrote it; the download timestamp must be set too.
                frame.ItemManager.PutValue("PRIMARY_DAMP", 3.0);
                frame.OpenMenu("SaveToDevice");
                Assert.True(frame.UploadDownloadSucceeded);
                Assert.Equal(3.0, frame.Device["PRIMARY_DAMP"]);
                Assert.False(string.IsNullOrEmpty(Convert.ToString(Value(frame, "TIMESTAMP_DOWNLOAD"))));
            }
        }

        [Fact]
        public void SaveInReadOnlyModeIsRefused()
        {
            using (var frame = Start.Connected())
            {
                // Read-only mode is set before the load, and the later save is refused: the device
                // keeps its value and the read-only message is among the shown dialogs.
                frame.Device.ReadOnlyMode = true;
                frame.LoadFromDevice();
                frame.ItemManager.PutValue("PRIMARY_DAMP", 3.0);
                frame.SaveToDevice();
                Assert.NotEqual(3.0, frame.Device["PRIMARY_DAMP"]);
                Assert.Contains(Dlg.Shown, m => m.Value == new ResourceServer().GetString("HART_READ_ONLY_MODE_NO_DOWNLOAD_MESSAGE"));
            }
        }
        #endregion

        #region Record response codes
        [Fact]
        public void WriteProtectedDeviceAbortsTheDownloadWith30007()
        {
            using (var frame = Start.Connected())
            {
                frame.LoadFromDevice();
                // Write protection is switched on after the load, so only the download meets it;
                // the history gets a "DOWNLOAD aborted" entry and the dialog text is the resource
                // for 30007.
                frame.Device.WriteProtected = true;
                frame.ItemManager.PutValue("PRIMARY_DAMP", 3.0);
                frame.SaveToDevice();
                Assert.NotEqual(3.0, frame.Device["PRIMARY_DAMP"]);
                Assert.Contains("DOWNLOAD aborted", frame.ItemManager.Sequences.History);
                Assert.Contains(Dlg.Shown, m => m.Value == new ResourceServer().GetString("30007"));
            }
        }

        [Fact]
        public void BusyAnswersAreRetriedTenTimesThenTheSequenceIsAborted()
        {
            using (var frame = Start.Connected())
            {
                // Ten busy answers still end in a successful load; with twelve the main upload is
                // aborted and the success flag is false.
                frame.Device.BusyAnswers = 10;
                frame.LoadFromDevice();
                Assert.True(frame.UploadDownloadSucceeded);

                // The flag was true after the first load on this same frame, so the false below
                // shows that the failed load resets it.
                frame.Device.BusyAnswers = 12;
                frame.LoadFromDevice();
                Assert.Contains("MAIN_UPLOAD aborted", frame.ItemManager.Sequences.History);
                Assert.False(frame.UploadDownloadSucceeded);
            }
        }
        #endregion

        #region Device-variable rules
        [Fact]
        public void UnitChangeConvertsRangeAndLimits()
        {
            using (var frame = Start.Connected())
            {
                frame.LoadFromDevice();
                frame.ItemManager.PutValue("PRIMARY_RANGE_LOW", -50.0);
                frame.ItemManager.PutValue("PRIMARY_RANGE_HIGH", 100.0);
                frame.ItemManager.PutValue("PRIMARY_ALARM_HIGH_LIMIT", 150.0);
                // The expected values follow x × 1.8 + 32 from the values put above: -50 gives
                // -58, 100 gives 212, 150 gives 302, and the range units item follows the entered
                // units to 33.
                Enter(frame, "PRIMARY_UNITS", 33.0);
                Assert.Equal(-58.0, Convert.ToDouble(Value(frame, "PRIMARY_RANGE_LOW")), 3);
                Assert.Equal(212.0, Convert.ToDouble(Value(frame, "PRIMARY_RANGE_HIGH")), 3);
                Assert.Equal(302.0, Convert.ToDouble(Value(frame, "PRIMARY_ALARM_HIGH_LIMIT")), 3);
                Assert.Equal(33, Convert.ToInt32(Value(frame, "PRIMARY_RANGE_UNITS")));
            }
        }

        [Fact]
        public void IdentificationIsBuiltFromTheDevicesValues()
        {
            using (var frame = Start.Connected())
            {
                // Each part becomes two digits joined by points: 2 and 5 give "02.05", while 1, 12
                // and 3 give "01.12.03".
                frame.Device["HARDW_REV_MAJOR"] = 2;
                frame.Device["HARDW_REV_MINOR"] = 5;
                frame.Device["SOFTW_VER_MAJOR"] = 1;
                frame.Device["SOFTW_VER_MINOR"] = 12;
                frame.Device["SOFTW_VER_REV"] = 3;
                frame.LoadFromDevice();
                Assert.Equal("02.05", Value(frame, "HARDWARE_REVISION"));
                Assert.Equal("01.12.03", Value(frame, "SOFTWARE_REVISION"));
            }
        }

        [Fact]
        public void FramesTagIsCopiedToTheTagUpperCaseAndCut()
        {
            using (var frame = Start.Connected())
            {
                // Before any load, TAG already equals the frame's tag held in the private tag
                // item.
                Assert.Equal("TT-101", Value(frame, "TAG"));
                Assert.Equal("TT-101", Value(frame, "&&private_PM&&TagName"));
                // Putting "tt-1234567" into the frame's tag item yields "TT-12345": upper-cased
                // and cut to its first eight characters.
                frame.ItemManager.PutValue("&&private_PM&&TagName", "tt-1234567");
                Assert.Equal("TT-12345", Value(frame, "TAG"));
            }
        }

        [Fact]
        public void FreeStyleSensorsTakeTheirCategoryFromTheirUnit()
        {
            using (var frame = Start.Connected())
            {
                // The unit is put first, then sensor type 2, then sensor type 1; after these the
                // item read back must be 1.
                frame.ItemManager.PutValue("OUTPUT_ENG_UNIT_SENSOR1", 36.0);
                frame.ItemManager.PutValue("SENSORTYPE2", 128);
                frame.ItemManager.PutValue("SENSORTYPE1", 244);
                Assert.Equal(1, Convert.ToInt32(Value(frame, "&&CurrentLimitMax&&DriftMonitoring")));
            }
        }

        [Fact]
        public void FourWireResistorWithOhmInputForbidsFreeStyleForSensor2()
        {
            using (var frame = Start.Connected())
            {
                // Measurement type and wire number are put plainly, while the input unit goes
                // through Enter before the allowed list for SENSORTYPE2 is read.
                frame.ItemManager.PutValue("MEASTYPE_RUI1", 0);
                frame.ItemManager.PutValue("WIRE_NUMBER1", 4);
                Enter(frame, "INPUT_ENG_UNIT_SENSOR1", 37.0);
                var items = new DTGSVItems(frame.ItemManager, 0);
                // The array is indexed by enumeration position: position i of ProbeTypes maps
                // through FncEnumValFromPos to its value, and every position whose value is 244
                // must hold 0.
                int[] allowed = (int[])Value(frame, "&&ObjectLimit&&SENSORTYPE2");
                var freeStyle = Enumerable.Range(0, allowed.Length).Where(i => items.FncEnumValFromPos("ProbeTypes", i) == 244);
                Assert.All(freeStyle, i => Assert.Equal(0, allowed[i]));
            }
        }
        #endregion

        #region Dataset services
        [Fact]
        public void CompareOnlineDiagnosisDatasetReportsEachMismatch()
        {
            using (var frame = Start.Connected())
            {
                // Right after a load the dataset matches perfectly; changing only SENSORTYPE1 on
                // the device must turn the flag to mismatch and name that item in StatusInfo.
                // Flags are compared by their enum names.
                frame.LoadFromDevice();
                var same = frame.CompareOnlineDiagnosisDataset();
                Assert.Equal(DatasetComparisonStatusFlag.DatasetMatchPerfect.ToString(), same.Flag);
                frame.Device["SENSORTYPE1"] = 63;
                var differ = frame.CompareOnlineDiagnosisDataset();
                Assert.Equal(DatasetComparisonStatusFlag.DatasetMismatch.ToString(), differ.Flag);
                Assert.Contains(differ.StatusInfo, i => i.name == "SENSORTYPE1");
            }
        }

        [Fact]
        public void OnlineDeviceStatusListsEveryActiveDiagnosisBit()
        {
            using (var frame = Start.Connected())
            {
                // Every description item whose name contains DIAGNOSIS_A or DIAGNOSIS_B gets 255,
                // all eight bits of a byte, so every diagnosis bit is active; the status must then
                // carry 80 named entries, unnamed ones not counted.
                foreach (var item in frame.ItemManager.Description.Items.Keys.Where(n => n.Contains("DIAGNOSIS_A") || n.Contains("DIAGNOSIS_B")))
                    frame.Device[item] = 255;
                var status = frame.GetOnlineDeviceStatus();
                Assert.Equal(DeviceStatusFlag.StatusInformationPresent.ToString(), status.Flag);
                Assert.Equal(80, status.StatusInfo.Count(i => i.name != null));
            }
        }

        [Fact]
        public void VerifyDatasetChecksTheRanges()
        {
            using (var frame = Start.Connected())
            {
                frame.LoadFromDevice();
                Assert.True(frame.VerifyDataset().Returned);
                // The loaded dataset verifies; putting 3.4 into AO_UNDERRANGE_VALUE must make the
                // range check fail.
                frame.ItemManager.PutValue("AO_UNDERRANGE_VALUE", 3.4);
                Assert.False(frame.VerifyDataset().Returned);
            }
        }

        [Fact]
        public void SingleDataAccessFetchesEveryItemOnceAndVerifiesThem()
        {
            using (var frame = Start.Connected())
            {
                frame.LoadFromDevice();
                var fetched = frame.FetchDatasetForSingleDataAccess(SingleDataAccessType.TakeActual);
                // Entries with a null Parameter are skipped; the rest must be 346 names with no
                // repeats, and the same fetched dataset, passed back with TransferActual, must
                // verify.
                var names = fetched.Dataset.Where(d => d.Parameter != null).Select(d => d.Parameter).ToList();
                Assert.Equal(346, names.Count);
                Assert.Equal(names.Count, names.Distinct().Count());

                var verified = frame.VerifyDatasetForSingleDataAccess(fetched.Dataset, SingleDataAccessType.TransferActual);
                Assert.True(verified.Returned);
            }
        }
        #endregion
    }
}
