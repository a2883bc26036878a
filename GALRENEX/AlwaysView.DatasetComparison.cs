/*
 * Compares a fixed set of device parameters, as read online, with the values held for the same
 * items in the stored dataset, and reports each difference to the caller. The single method
 * registers each parameter with objDtgItems and reads both of its current values. It converts them
 * to double with objCurrentCulture and, when both are numbers and differ, fills the next slot of a
 * 36-entry StatusInformation array. Each named parameter that registers is unregistered right
 * after its comparison; then the x and y items of five fixpoint tables are checked. The outcome
 * goes into the ref Status flag, while the return value is true when the pass ends normally and
 * depends on objDtgItems when a null reference is caught.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;
using DRAVEVIO.DTM500.Library;
using System.Media;

namespace GALRENEX
{
	public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
	{
		/// <summary>
		/// Reachable only through an IDTMStartAlwaysCallback reference, because it is implemented
		/// explicitly. Every normal exit replaces StatusInfo with a fresh array and sets Status.
		/// The return value is true whenever the checks run to the end, even with mismatches, so
		/// callers must read Status to learn whether the datasets agree.
		/// </summary>
		bool IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo)
		{
			// Stays true until the first mismatch and is never set back. It alone decides between
			// DatasetMatchPerfect and DatasetMismatch at the end, and it is also returned by one
			// branch of the exception handler.
			bool bSuccess = true;
			// Trace entries go through LogError at the start and after every check, so the log
			// shows the last check reached before any exception.
			DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset");
			try
			{
				// Capacity is fixed at 36 whatever the outcome. The thirty-four named checks below
				// can fill at most thirty-four slots, so their writes without a bounds test stay
				// in range. Only the fixpoint loop, which can produce far more mismatches, tests
				// iCount against the length. Slots past the last recorded mismatch remain as the
				// array created them, and this new array is already in the caller's variable if a
				// later step throws.
				StatusInfo = new StatusInformation[36];
				// Both sides of every comparison are reduced to double, so byte-sized codes and
				// float values share one comparison path.
				double fDeviceValue;
				double fStoredValue;
				// Next free slot in StatusInfo and, at the end, the number of recorded mismatches.
				// Each recorded entry stores it as its index, so entry k always has index k.
				int iCount = 0;
				// Without the item collection there is nothing to compare, so the method reports a
				// perfect match and returns true rather than failing. StatusInfo then holds 36
				// unfilled slots.
				if(objDtgItems == null)
				{
					// Status is assigned before returning, so the caller gets a defined flag even
					// though no item was compared.
					Status = DatasetComparisonStatusFlag.DatasetMatchPerfect;
					DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset");
					return (true);
				}
				// Checking for MFR_ID
				if(objDtgItems.Register(DataTypeId.Unsigned8, "MFR_ID", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MFR_ID"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MFR_ID", true), objCurrentCulture.NumberFormat);
					// The NaN tests are needed because NaN != x is always true; without them a NaN
					// on either side would be reported as a mismatch. Example: stored 17 and
					// device 17 pass; stored 17 and device 42 record an entry; stored NaN and
					// device 42 are skipped.
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						// A single mismatch is enough to make the final Status DatasetMismatch.
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for 'MFR_ID' in 'Indentification'";
						StatusInfo[iCount].name = "MFR_ID";
						// index mirrors the slot position. With two earlier mismatches this entry
						// gets index 2 and iCount becomes 3.
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					// The item is looked up again by name and unregistered once compared, so the
					// registration made for this check is released before the next item is
					// registered.
					objDtgItems.UnRegister(objDtgItems.GetItemByName("MFR_ID"));
				}
				// Written whether or not the item registered, so its presence in the trace does
				// not show that a comparison actually took place.
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for MFR_ID");

				// Checking for MFR_DEVICE_TYPE
				if(objDtgItems.Register(DataTypeId.Unsigned8, "MFR_DEVICE_TYPE", false, DTGSVItemType.Online) != null)
				{
					// Registered as Unsigned8 like the other identification items; the comparison
					// below treats the value as a double either way.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for 'MFR_DEVICE_TYPE' in 'Indentification'";
						StatusInfo[iCount].name = "MFR_DEVICE_TYPE";
						StatusInfo[iCount].index = iCount;
						// iCount moves only when an entry is written, so entries stay packed at
						// the front of the array in check order.
						iCount++;
					}
					// Unregistering follows the comparison whatever its outcome, but only inside
					// the branch where Register succeeded, so GetItemByName is only asked for an
					// item registered in this block.
					objDtgItems.UnRegister(objDtgItems.GetItemByName("MFR_DEVICE_TYPE"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for MFR_DEVICE_TYPE");

				// Checking for DEVICE_ID
				if(objDtgItems.Register(DataTypeId.Unsigned8, "DEVICE_ID", false, DTGSVItemType.Online) != null)
				{
					// Same read, compare, record and unregister pattern. The order of these blocks
					// fixes the order of entries in StatusInfo, so moving a block changes the
					// index a given mismatch receives.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DEVICE_ID"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DEVICE_ID", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for 'DEVICE_ID' in 'Indentification'";
						StatusInfo[iCount].name = "DEVICE_ID";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("DEVICE_ID"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for DEVICE_ID");

				// Checking for FINAL_ASSEMBLY_NUMBER
				if(objDtgItems.Register(DataTypeId.Unsigned8, "FINAL_ASSEMBLY_NUMBER", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						// Last of the entries labelled with the identification section. The checks
						// that follow use 'Parameterize -> SensorConfiguration' or 'Parameterize '
						// in their description text.
						StatusInfo[iCount].description = "values mismatch for 'FINAL_ASSEMBLY_NUMBER' in 'Indentification'";
						StatusInfo[iCount].name = "FINAL_ASSEMBLY_NUMBER";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("FINAL_ASSEMBLY_NUMBER"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for FINAL_ASSEMBLY_NUMBER");

				// Checking for SENSORTYPE1
				if(objDtgItems.Register(DataTypeId.Unsigned8, "SENSORTYPE1", false, DTGSVItemType.Online) != null)
				{
					// First item of the sensor 1 group. Type, wire count and measurement mode are
					// registered as Unsigned8, the low limit as Float.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for SENSORTYPE1 in 'Parameterize-> SensorConfiguration'";
						StatusInfo[iCount].name = "SENSORTYPE1";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSORTYPE1"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SENSORTYPE1");

				// Checking for WIRE_NUMBER1
				if(objDtgItems.Register(DataTypeId.Unsigned8, "WIRE_NUMBER1", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for WIRE_NUMBER1 in 'Parameterize -> SensorConfiguration'";
						StatusInfo[iCount].name = "WIRE_NUMBER1";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("WIRE_NUMBER1"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for WIRE_NUMBER1");

				// Checking for MEASTYPE_CJMODE1
				if(objDtgItems.Register(DataTypeId.Unsigned8, "MEASTYPE_CJMODE1", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for MEASTYPE_CJMODE1 in 'Parameterize -> SensorConfiguration'";
						StatusInfo[iCount].name = "MEASTYPE_CJMODE1";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("MEASTYPE_CJMODE1"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for MEASTYPE_CJMODE1");

				// Checking for PRIMARY_SENSOR_LOW_LIMIT
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.Online) != null)
				{
					// Float limits are compared with exact equality after conversion. A stored
					// 10.0 against a device 10.0 passes, but any difference in the last digit,
					// such as 10.0 against 10.000001, records a mismatch.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_SENSOR_LOW_LIMIT in 'Parameterize -> SensorConfiguration'";
						StatusInfo[iCount].name = "PRIMARY_SENSOR_LOW_LIMIT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_LOW_LIMIT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_LOW_LIMIT");



				// Checking for SENSORTYPE2
				if(objDtgItems.Register(DataTypeId.Unsigned8, "SENSORTYPE2", false, DTGSVItemType.Online) != null)
				{
					// The sensor 2 group repeats the sensor 1 items and is followed by the two
					// drift items. A mismatch in the same item for both sensors yields two
					// separate entries with different names.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for SENSORTYPE2 in 'Parameterize-> SensorConfiguration'";
						StatusInfo[iCount].name = "SENSORTYPE2";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSORTYPE2"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SENSORTYPE2");

				// Checking for WIRE_NUMBER2
				if(objDtgItems.Register(DataTypeId.Unsigned8, "WIRE_NUMBER2", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for WIRE_NUMBER2 in 'Parameterize -> SensorConfiguration'";
						StatusInfo[iCount].name = "WIRE_NUMBER2";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("WIRE_NUMBER2"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for WIRE_NUMBER2");

				// Checking for MEASTYPE_CJMODE2
				if(objDtgItems.Register(DataTypeId.Unsigned8, "MEASTYPE_CJMODE2", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for MEASTYPE_CJMODE2 in 'Parameterize -> SensorConfiguration'";
						StatusInfo[iCount].name = "MEASTYPE_CJMODE2";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("MEASTYPE_CJMODE2"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for MEASTYPE_CJMODE2");

				// Checking for SECONDARY_SENSOR_LOW_LIMIT
				if(objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.Online) != null)
				{
					// Secondary limits use Float registration like the primary ones. A device
					// reporting NaN for a limit is ignored, not flagged, because of the NaN tests.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for SECONDARY_SENSOR_LOW_LIMIT in 'Parameterize -> SensorConfiguration'";
						StatusInfo[iCount].name = "SECONDARY_SENSOR_LOW_LIMIT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_LOW_LIMIT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_LOW_LIMIT");

				// Checking for Drift_limit_2
				if(objDtgItems.Register(DataTypeId.Float, "Drift_limit_2", false, DTGSVItemType.Online) != null)
				{
					// Drift_limit_2 keeps its mixed-case name. Item names are passed as exact
					// strings to Register, GetItemCurrentValue and GetItemByName, so every
					// spelling in a block must agree for the item to be found and released.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("Drift_limit_2"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("Drift_limit_2", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for Drift_limit_2 in 'Parameterize -> SensorConfiguration'";
						StatusInfo[iCount].name = "Drift_limit_2";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("Drift_limit_2"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for Drift_limit_2");

				// Checking for DriftTimeLimit
				if(objDtgItems.Register(DataTypeId.Float, "DriftTimeLimit", false, DTGSVItemType.Online) != null)
				{
					// DriftTimeLimit is registered as Float, so it goes through the same exact
					// double comparison as the sensor limits.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DriftTimeLimit"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DriftTimeLimit", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for DriftTimeLimit in 'Parameterize -> SensorConfiguration'";
						StatusInfo[iCount].name = "DriftTimeLimit";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("DriftTimeLimit"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for DriftTimeLimit");



				// Checking for SECONDARY_SENSOR_HIGH_LIMIT
				if(objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.Online) != null)
				{
					// From here on the description labels the section only as 'Parameterize ',
					// trailing space included, for every remaining entry.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for SECONDARY_SENSOR_HIGH_LIMIT in 'Parameterize '";
						StatusInfo[iCount].name = "SECONDARY_SENSOR_HIGH_LIMIT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_HIGH_LIMIT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_HIGH_LIMIT");

				// Checking for SECONDARY_SENSOR_MIN_SPAN
				if(objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_MIN_SPAN", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for SECONDARY_SENSOR_MIN_SPAN in 'Parameterize '";
						StatusInfo[iCount].name = "SECONDARY_SENSOR_MIN_SPAN";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_MIN_SPAN"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for SECONDARY_SENSOR_MIN_SPAN");

				// Checking for PRIMARY_SENSOR_HIGH_LIMIT
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_SENSOR_HIGH_LIMIT in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_SENSOR_HIGH_LIMIT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_HIGH_LIMIT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_HIGH_LIMIT");

				// Checking for PRIMARY_SENSOR_MIN_SPAN
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.Online) != null)
				{
					// Minimum span is compared only with its stored counterpart; nothing here
					// relates it to the high and low limits.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_SENSOR_MIN_SPAN in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_SENSOR_MIN_SPAN";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_MIN_SPAN"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_MIN_SPAN");

				// Checking for CFG_PV_SELECT
				if(objDtgItems.Register(DataTypeId.Unsigned8, "CFG_PV_SELECT", false, DTGSVItemType.Online) != null)
				{
					// CFG_PV_SELECT, like the later CFG_SV_SELECT, CFG_QV_SELECT and
					// CFG_TV_SELECT, is an Unsigned8 item. A mismatch therefore means the two
					// whole-number codes differ, for example stored 0 against device 1.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for CFG_PV_SELECT in 'Parameterize '";
						StatusInfo[iCount].name = "CFG_PV_SELECT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_PV_SELECT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for CFG_PV_SELECT");

				// Checking for PRIMARY_UNITS
				if(objDtgItems.Register(DataTypeId.Unsigned8, "PRIMARY_UNITS", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_UNITS in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_UNITS";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_UNITS"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_UNITS");



				// Checking for PRIMARY_UNITS
				if(objDtgItems.Register(DataTypeId.Unsigned8, "PRIMARY_UNITS", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_UNITS in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_UNITS";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_UNITS"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_UNITS");

				// Checking for PRIMARY_DAMP
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_DAMP", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_DAMP", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_DAMP in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_DAMP";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_DAMP"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_DAMP");

				// Checking for AO_REACTION
				if(objDtgItems.Register(DataTypeId.Unsigned8, "AO_REACTION", false, DTGSVItemType.Online) != null)
				{
					// AO_REACTION is registered as Unsigned8. Whole-number codes are held exactly
					// as doubles, so only a real difference in the code is flagged.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_REACTION"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_REACTION", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for AO_REACTION in 'Parameterize '";
						StatusInfo[iCount].name = "AO_REACTION";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("AO_REACTION"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for AO_REACTION");

				// Checking for PRIMARY_RANGE_LOW
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_RANGE_LOW", false, DTGSVItemType.Online) != null)
				{
					// Range low and range high are compared independently. If both differ, two
					// entries are written, low before high.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_RANGE_LOW in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_RANGE_LOW";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_RANGE_LOW"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_LOW");

				// Checking for PRIMARY_RANGE_HIGH
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_RANGE_HIGH", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_RANGE_HIGH in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_RANGE_HIGH";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_RANGE_HIGH"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_HIGH");

				// Checking for PRIMARY_ALARM_LOW_LIMIT
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_ALARM_LOW_LIMIT", false, DTGSVItemType.Online) != null)
				{
					// This block differs from the others: its description embeds both values,
					// formatted with objCurrentCulture, and is also written to the trace.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;
						// Example: stored 10 and device 12.5 give '... Oldvalue (Instance dataset
						// value) = 10 and value loaded from device = 12.5', with a comma instead
						// of the point when objCurrentCulture uses one. The log call reads only
						// the description, so it does not depend on name and index being set
						// first.
						StatusInfo[iCount].description = "values mismatch for PRIMARY_ALARM_LOW_LIMIT in 'Parameterize '. Oldvalue (Instance dataset value) = " + fStoredValue.ToString(objCurrentCulture) + " and value loaded from device = " + fDeviceValue.ToString(objCurrentCulture);
						DebugTrace.LogError(COMPONENT_NAME, StatusInfo[iCount].description);
						StatusInfo[iCount].name = "PRIMARY_ALARM_LOW_LIMIT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_ALARM_LOW_LIMIT");

				// Checking for PRIMARY_ALARM_HIGH_LIMIT
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_ALARM_HIGH_LIMIT", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT", true), objCurrentCulture.NumberFormat);
					// Alarm and warning limits, low and high, are four separate checks. None of
					// them is compared with the others or with the range values.
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_ALARM_HIGH_LIMIT in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_ALARM_HIGH_LIMIT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_ALARM_HIGH_LIMIT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_ALARM_HIGH_LIMIT");

				// Checking for PRIMARY_WARNING_LOW_LIMIT
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_WARNING_LOW_LIMIT in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_WARNING_LOW_LIMIT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_WARNING_LOW_LIMIT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_WARNING_LOW_LIMIT");

				// Checking for PRIMARY_WARNING_HIGH_LIMIT
				if(objDtgItems.Register(DataTypeId.Float, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for PRIMARY_WARNING_HIGH_LIMIT in 'Parameterize '";
						StatusInfo[iCount].name = "PRIMARY_WARNING_HIGH_LIMIT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_WARNING_HIGH_LIMIT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_WARNING_HIGH_LIMIT");

				// Checking for CFG_SV_SELECT
				if(objDtgItems.Register(DataTypeId.Unsigned8, "CFG_SV_SELECT", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_SV_SELECT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for CFG_SV_SELECT in 'Parameterize '";
						StatusInfo[iCount].name = "CFG_SV_SELECT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_SV_SELECT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for CFG_SV_SELECT");



				// Checking for CFG_QV_SELECT
				if(objDtgItems.Register(DataTypeId.Unsigned8, "CFG_QV_SELECT", false, DTGSVItemType.Online) != null)
				{
					// CFG_QV_SELECT is checked before CFG_TV_SELECT, so if both differ the QV
					// entry takes the lower index.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_QV_SELECT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_QV_SELECT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for CFG_QV_SELECT in 'Parameterize '";
						StatusInfo[iCount].name = "CFG_QV_SELECT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_QV_SELECT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for CFG_QV_SELECT");



				// Checking for CFG_TV_SELECT
				if(objDtgItems.Register(DataTypeId.Unsigned8, "CFG_TV_SELECT", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_TV_SELECT", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for CFG_TV_SELECT in 'Parameterize '";
						StatusInfo[iCount].name = "CFG_TV_SELECT";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_TV_SELECT"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for CFG_TV_SELECT");



				// Checking for INPUT_ENG_UNIT_SENSOR1
				if(objDtgItems.Register(DataTypeId.Unsigned8, "INPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.Online) != null)
				{
					// The last two named checks cover the input and output units of sensor 1.
					// After them iCount is at most 34, leaving at least two free slots for the
					// fixpoint loop.
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for INPUT_ENG_UNIT_SENSOR1 in 'Parameterize '";
						StatusInfo[iCount].name = "INPUT_ENG_UNIT_SENSOR1";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("INPUT_ENG_UNIT_SENSOR1"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for INPUT_ENG_UNIT_SENSOR1");

				// Checking for OUTPUT_ENG_UNIT_SENSOR1
				if(objDtgItems.Register(DataTypeId.Unsigned8, "OUTPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.Online) != null)
				{
					fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
					fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1", true), objCurrentCulture.NumberFormat);
					if((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
					{
						bSuccess = false;

						StatusInfo[iCount].description = "values mismatch for OUTPUT_ENG_UNIT_SENSOR1 in 'Parameterize '";
						StatusInfo[iCount].name = "OUTPUT_ENG_UNIT_SENSOR1";
						StatusInfo[iCount].index = iCount;
						iCount++;
					}
					objDtgItems.UnRegister(objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1"));
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for OUTPUT_ENG_UNIT_SENSOR2");

				string strFieldNameX = "";
				string strFieldNameY = "";
				// Walks tables 0 to 4 and values 0 to 31 inclusive: 5 × 32 = 160 points with an x
				// and a y item each, 320 items in all. For example, i = 2 and j = 7 give the names
				// FIXPOINT_TABLE2_VALUE7_x and FIXPOINT_TABLE2_VALUE7_y.
				for (int i = 0; i <= 4; i++)
				{
					for (int j = 0; j <= 31; j++)
					{
						strFieldNameX = "FIXPOINT_TABLE" + i + "_VALUE" + j + "_x";
						strFieldNameY = "FIXPOINT_TABLE" + i + "_VALUE" + j + "_y";
						// Same test as the named checks: an item that does not register is
						// skipped, and a NaN on either side never counts as a mismatch.
						if (objDtgItems.Register(DataTypeId.Float, strFieldNameX, false, DTGSVItemType.Online) != null)
						{
							// The names are built at run time, so the reads and any recorded entry
							// use exactly the string the loop produced.
							fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(strFieldNameX), objCurrentCulture.NumberFormat);
							fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(strFieldNameX, true), objCurrentCulture.NumberFormat);
							if ((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
							{
								// bSuccess is cleared before the capacity test, so a mismatch
								// still turns Status to DatasetMismatch even when no slot is left
								// to describe it.
								bSuccess = false;

								// Example: with 34 named mismatches iCount is 34, so only the next
								// two fixpoint mismatches are recorded and iCount stops at 36.
								// With no named mismatches, up to 36 fixpoint mismatches can be
								// recorded.
								if (iCount < StatusInfo.Length)
								{
									StatusInfo[iCount].description = "values mismatch for " + strFieldNameX + " in 'Parameterize '";
									// name holds the generated field name, which lets a caller map
									// an entry back to its table and point. The last one checked
									// is FIXPOINT_TABLE4_VALUE31_y.
									StatusInfo[iCount].name = strFieldNameX;
									StatusInfo[iCount].index = iCount;
									iCount++;
								}
							}
						}
						// The y item is checked independently of the x item. A point where only y
						// differs still produces an entry, and a point where both differ produces
						// two, x first.
						if (objDtgItems.Register(DataTypeId.Float, strFieldNameY, false, DTGSVItemType.Online) != null)
						{
							fDeviceValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(strFieldNameY), objCurrentCulture.NumberFormat);
							fStoredValue = Convert.ToDouble(objDtgItems.GetItemCurrentValue(strFieldNameY, true), objCurrentCulture.NumberFormat);
							if ((fStoredValue != fDeviceValue) && !double.IsNaN(fStoredValue) && !double.IsNaN(fDeviceValue))
							{
								bSuccess = false;

								if (iCount < StatusInfo.Length)
								{
									StatusInfo[iCount].description = "values mismatch for " + strFieldNameY + " in 'Parameterize '";
									StatusInfo[iCount].name = strFieldNameY;
									StatusInfo[iCount].index = iCount;
									iCount++;
								}
							}
						}
					}
				}
				DebugTrace.LogError(COMPONENT_NAME, "Inside CompareOnlineDiagnosisDataset Checking for Fixed Point Objects ");
				// The decision ignores how many entries were written: a single mismatch, recorded
				// or not, gives DatasetMismatch.
				if(bSuccess)
				{
					Status = DatasetComparisonStatusFlag.DatasetMatchPerfect;
				}
				else
				{
					Status = DatasetComparisonStatusFlag.DatasetMismatch;
				}
				// True here only means the comparison completed; agreement is reported solely
				// through Status.
				return true;
			}
			catch (NullReferenceException ex)
			{
				// Only NullReferenceException is handled. FormatException, InvalidCastException or
				// any other error from the conversions or item calls leaves the method and reaches
				// the caller. Status is not assigned on this path, so it keeps whatever it held
				// when the exception occurred.
				DebugTrace.LogError(COMPONENT_NAME, "Exception in Compareonlinediagnosisdataset" + ex.Message + ex.StackTrace);
				//Double check that dataset being null is handled as expected. If not, return false else true
				if (objDtgItems == null)
				{
					return bSuccess;
				}
				else
				{
					return false;
				}
			}
		}
	}
}
