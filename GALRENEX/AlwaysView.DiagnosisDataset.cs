/*
 * These members let a start-always FDT host hand over its manager callback and then pull device
 * parameters as name/value text pairs for a diagnosis comparison. Initialize keeps the callback.
 * FetchDatasetforDiagnosisComparison walks a fixed list of parameter names, and for each one
 * registers an item in objDtgItems, reads its current value as culture-formatted text, writes it
 * into the next free slot and unregisters it. A failed registration clears the success flag but
 * does not stop the walk, so the caller gets a packed, possibly partial array plus a status.
 * UpdateDataSetforSingleDataAccess fills one caller-chosen slot and leaves its item registered.
 * All of them share objDtgItems and objCurrentCulture with the rest of the class.
 */
using System;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using System.Resources;

namespace GALRENEX
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        #region IDTMStartAlways Callback

        /// <summary>
        /// Called by Start Always startup to initialize IDTMStartAlwaysCallback interface pointer
        /// </summary>
        /// <param name="fDTManagerCallback">IFDTManagerCallback</param>
        /// <returns>Indicates that initialization succeed or not</returns>
        bool IDTMStartAlwaysCallback.Initialize(IFDTManagerCallback fDTManagerCallback)
        {
            // Success is assumed; only a caught NullReferenceException turns the result to false.
            bool bInitStatus = true;

            // The stored callback is kept in objFDTManagerCallback for later use by other members
            // of the class; nothing is validated here, so a null argument is stored as it is.
            try
            {
                //store the pointer of IFDTManagerCallback interface
                this.objFDTManagerCallback = fDTManagerCallback;
              }
            catch (NullReferenceException nex)
            {
                // The message and stack trace are joined with no separator and go to the debugger
                // helper trace, not to DebugTrace as in the fetch method below.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nex.Message + nex.StackTrace);
                // The host sees false and the field may be left with its earlier value.
                bInitStatus = false;
            }

            // Returns true in every path except the caught exception above.
            return bInitStatus;
        }

        /// <summary>
        /// Called FDT Start Always to fetch a dataset
        /// </summary>
        /// <returns>Indicates that fetching a dataset succeed</returns>
        bool IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset)
        {
            // With no item collection nothing can be read, so the by-ref array is left exactly as
            // the caller passed it.
            if (objDtgItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
                // True is returned even though no data was fetched, so a caller cannot tell this
                // case from a full success by the return value alone.
                return true;
            }

            // The array is sized above the largest possible fill: 12 device-configuration entries,
            // 18 overall-setting entries, 5 tables × 32 points × 2 coordinates = 320 fixpoint
            // entries and 4 identification entries, which is 354 in total. Slots after the last
            // filled one keep the array's default element value.
            Dataset = new DatasetItem[400];
            // Index of the next free slot; it only advances when a value is actually written, so
            // filled entries are always contiguous from slot 0 and a skipped parameter leaves no
            // gap.
            int iCounter = 0;
            // Running success flag; any single parameter that cannot be registered sets it to
            // false for the whole fetch, while the remaining parameters are still read.
            bool blnstatus = true;
            // Shared scratch variables reused by every block and by the fixpoint loops below.
            string paramname, paramname1, szCurrentValue;
            int i, j;
            // Final result; it is only assigned at the end of the try block or inside the catch,
            // so every return path sets it first.
            bool Status;
            try
            {

                #region Device Configuration
                //Sensor1
                if (objDtgItems.Register(DataTypeId.Integer, "SENSORTYPE1") != null)
                {
                    // The value is turned into text here; this first entry passes
                    // objCurrentCulture itself as the format provider while the later entries pass
                    // its NumberFormat.
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture);
                    // Parameter and Value are written only after the value has been read, so a
                    // slot is filled completely or not at all.
                    Dataset[iCounter].Parameter = "SENSORTYPE1";
                    Dataset[iCounter].Value = szCurrentValue;

                    // Each item is registered only for as long as it takes to read it; it is found
                    // again by name to unregister it, so the collection does not keep growing
                    // across calls.
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSORTYPE1"));
                    // The counter moves only after a successful write, which keeps the next
                    // parameter in the adjacent slot.
                    iCounter++;
                }
                else
                {
                    // A name that cannot be registered adds no entry; the flag is cleared and the
                    // next parameter is still tried.
                    blnstatus = false;
                }



                // Every block from here on repeats the same pattern: register with the given data
                // type, read, store in the next slot, unregister, advance. Only the name and the
                // data type (Integer or Float) change.
                if (objDtgItems.Register(DataTypeId.Integer, "WIRE_NUMBER1") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "WIRE_NUMBER1";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("WIRE_NUMBER1"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }


                if (objDtgItems.Register(DataTypeId.Integer, "MEASTYPE_CJMODE1") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "MEASTYPE_CJMODE1";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MEASTYPE_CJMODE1"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }


                // Limits, spans and damping are registered as Float, while selectors, units,
                // sensor types and identification values are registered as Integer; the type
                // passed here is the one the item is registered with before its value is read.
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_LOW_LIMIT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_SENSOR_LOW_LIMIT";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_LOW_LIMIT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }

            
                //Sensor2
                if (objDtgItems.Register(DataTypeId.Integer, "SENSORTYPE2") != null)
                {
                    // The second sensor's block mirrors the first sensor's block with the names
                    // ending in 2 or using the SECONDARY prefix.
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "SENSORTYPE2";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSORTYPE2"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }



                if (objDtgItems.Register(DataTypeId.Integer, "WIRE_NUMBER2") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "WIRE_NUMBER2";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("WIRE_NUMBER2"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }


                if (objDtgItems.Register(DataTypeId.Integer, "MEASTYPE_CJMODE2") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "MEASTYPE_CJMODE2";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MEASTYPE_CJMODE2"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }


                // Unlike its primary counterpart, the secondary high limit and minimum span stay
                // in the device-configuration region, so the primary ones appear later in the
                // array than the secondary ones.
                if (objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_LOW_LIMIT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "SECONDARY_SENSOR_LOW_LIMIT";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_LOW_LIMIT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                // These two drift entries sit between the secondary low and high limits, which
                // fixes their slot positions in the packed array whenever all earlier parameters
                // succeed.
                if (objDtgItems.Register(DataTypeId.Float, "Drift_limit_2") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("Drift_limit_2"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "Drift_limit_2";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("Drift_limit_2"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Float, "DriftTimeLimit") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("DriftTimeLimit"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "DriftTimeLimit";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("DriftTimeLimit"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }


                if (objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_HIGH_LIMIT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "SECONDARY_SENSOR_HIGH_LIMIT";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_HIGH_LIMIT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }

                if (objDtgItems.Register(DataTypeId.Float, "SECONDARY_SENSOR_MIN_SPAN") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("SECONDARY_SENSOR_MIN_SPAN"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "SECONDARY_SENSOR_MIN_SPAN";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("SECONDARY_SENSOR_MIN_SPAN"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                #endregion

                #region overall setting

                // Overall settings start here; with every earlier parameter registered, this entry
                // lands in slot 12.
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_HIGH_LIMIT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_SENSOR_HIGH_LIMIT";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_HIGH_LIMIT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_SENSOR_MIN_SPAN") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_SENSOR_MIN_SPAN";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_SENSOR_MIN_SPAN"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
           
                // From this block on the unregister call directly follows the value assignment;
                // the behaviour is the same as in the blocks above.
                if (objDtgItems.Register(DataTypeId.Integer, "CFG_PV_SELECT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "CFG_PV_SELECT";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_PV_SELECT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                // PRIMARY_UNITS is read by this block and again by the next one, so when it
                // registers it takes two consecutive slots with the same name.
                if (objDtgItems.Register(DataTypeId.Integer, "PRIMARY_UNITS") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_UNITS";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Integer, "PRIMARY_UNITS") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_UNITS";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                // Damping value, read as a Float like the range and limit entries that follow.
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_DAMP") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_DAMP";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_DAMP"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Integer, "AO_REACTION") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("AO_REACTION"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "AO_REACTION";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("AO_REACTION"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_RANGE_LOW") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_RANGE_LOW";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_RANGE_LOW"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_RANGE_HIGH") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_RANGE_HIGH";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_RANGE_HIGH"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_ALARM_LOW_LIMIT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_ALARM_LOW_LIMIT";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_ALARM_HIGH_LIMIT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_ALARM_HIGH_LIMIT";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_ALARM_HIGH_LIMIT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_WARNING_LOW_LIMIT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_WARNING_LOW_LIMIT";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_WARNING_LOW_LIMIT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Float, "PRIMARY_WARNING_HIGH_LIMIT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "PRIMARY_WARNING_HIGH_LIMIT";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_WARNING_HIGH_LIMIT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                // The secondary, quaternary and tertiary selectors are read in the order SV, QV,
                // TV, and that order is kept in the array.
                if (objDtgItems.Register(DataTypeId.Integer, "CFG_SV_SELECT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "CFG_SV_SELECT";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_SV_SELECT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Integer, "CFG_QV_SELECT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("CFG_QV_SELECT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "CFG_QV_SELECT";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_QV_SELECT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Integer, "CFG_TV_SELECT") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "CFG_TV_SELECT";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("CFG_TV_SELECT"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                // The last two overall settings are the input and output engineering units for
                // sensor 1; with full success they end at slot 29.
                if (objDtgItems.Register(DataTypeId.Integer, "INPUT_ENG_UNIT_SENSOR1") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "INPUT_ENG_UNIT_SENSOR1";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("INPUT_ENG_UNIT_SENSOR1"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Integer, "OUTPUT_ENG_UNIT_SENSOR1") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "OUTPUT_ENG_UNIT_SENSOR1";
                    Dataset[iCounter].Value = szCurrentValue;
                    objDtgItems.UnRegister(objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }                                
                // Five tables are read, numbered 0 to 4.
                for (i = 0; i < 5; i++)
                {                    
                    // Each table has 32 points, numbered 0 to 31, and each point gives two
                    // entries, so one table adds up to 64 slots.
                    for (j = 0; j < 32; j++)
                    {
                        // Names are built from the table and point numbers, e.g. i = 2, j = 7
                        // gives "FIXPOINT_TABLE2_VALUE7_x" and "FIXPOINT_TABLE2_VALUE7_y".
                        paramname = "FIXPOINT_TABLE" + i + "_VALUE" + j + "_x";
                        paramname1 = "FIXPOINT_TABLE" + i + "_VALUE" + j + "_y";

                        // The x value is stored before the y value, so with full success table i
                        // point j uses slots 30 + 64·i + 2·j and the next slot, e.g. i = 2, j = 7
                        // gives slots 172 and 173.
                        if (objDtgItems.Register(DataTypeId.Float, paramname) != null)
                        {
                            szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue(paramname), objCurrentCulture.NumberFormat);
                            Dataset[iCounter].Parameter = paramname;
                            Dataset[iCounter].Value = szCurrentValue;
                            objDtgItems.UnRegister(objDtgItems.GetItemByName(paramname));
                            iCounter++;
                        }
                        else
                        {
                            // A missing x value leaves no slot behind, so the y value that follows
                            // moves up one slot; positions after any failure can no longer be
                            // worked out from i and j.
                            blnstatus = false;
                        }
                        // The y coordinate is registered and read on its own, so it can succeed
                        // even when the x coordinate of the same point failed.
                        if (objDtgItems.Register(DataTypeId.Float, paramname1) != null)
                        {
                            szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue(paramname1), objCurrentCulture.NumberFormat);
                            Dataset[iCounter].Parameter = paramname1;
                            Dataset[iCounter].Value = szCurrentValue;
                            objDtgItems.UnRegister(objDtgItems.GetItemByName(paramname1));
                            iCounter++;
                        }
                        else
                        {
                            // As with the x value, a failure only clears the flag and the loop
                            // goes on to the next point.
                            blnstatus = false;
                        }                        
                    }                    
                }
                #endregion
                #region Identification
                // Identification values follow the 320 fixpoint slots; with full success they fill
                // slots 350 to 353.
                if (objDtgItems.Register(DataTypeId.Integer, "MFR_ID") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("MFR_ID"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "MFR_ID";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MFR_ID"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Integer, "MFR_DEVICE_TYPE") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "MFR_DEVICE_TYPE";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("MFR_DEVICE_TYPE"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                // The device id is read as an Integer and stored as its culture-formatted text,
                // like the other integer entries.
                if (objDtgItems.Register(DataTypeId.Integer, "DEVICE_ID") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("DEVICE_ID"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "DEVICE_ID";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("DEVICE_ID"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                if (objDtgItems.Register(DataTypeId.Integer, "FINAL_ASSEMBLY_NUMBER") != null)
                {
                    szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER"), objCurrentCulture.NumberFormat);
                    Dataset[iCounter].Parameter = "FINAL_ASSEMBLY_NUMBER";
                    Dataset[iCounter].Value = szCurrentValue;

                    objDtgItems.UnRegister(objDtgItems.GetItemByName("FINAL_ASSEMBLY_NUMBER"));
                    iCounter++;
                }
                else
                {
                    blnstatus = false;
                }
                #endregion
                // Reached only when no NullReferenceException occurred; the result is true only if
                // every one of the parameters above registered.
                Status = blnstatus;

            }
            catch (NullReferenceException objEx)
            {
                // Only NullReferenceException is caught here; any other exception type leaves the
                // method.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in FetchDataSetForDiagnosisComparision" + objEx.Message + objEx.StackTrace);
                // If the item collection became null during the read, the status gathered so far
                // is returned. Otherwise the fetch is reported as failed because it stopped
                // early.
                if (objDtgItems == null)
                {
                    Status = blnstatus;
                    return Status;
                }
                // The entries written before the exception stay in the array.
                Status = false;
            }
            // Returns the status set either at the end of the try block or in the catch.
            return Status;
        }
        /// <summary>
        /// Reads one named parameter into a caller-chosen slot, using the shadow flag and group
        /// number when a new registration is needed; objDtgItems must already be set, and index
        /// must lie within the dataset array.
        /// </summary>
        private bool UpdateDataSetforSingleDataAccess(string objectName, DataTypeId dataType, int groupName, int index, ref DatasetItem[] dataset, bool shadow)
        {
            // True unless no item can be found or registered for the name.
            bool Status = true;

            // An already registered item is reused so the registration is not repeated when this
            // method is called again for the same name.
            DTGSVItem objDTGItem = objDtgItems.GetItemByName(objectName);
            // The existing item only counts when its Shadow flag equals the requested one;
            // otherwise a new registration is made with the requested flag and group.
            if ((objDTGItem == null) || (objDTGItem.Shadow != shadow))
            {
                // The registration made here is not undone in this method, so the item stays in
                // objDtgItems after the read, unlike in the fetch method above.
                objDTGItem = objDtgItems.Register(dataType, objectName, shadow, groupName);
            }

            // A null result from both the lookup and the registration means the value cannot be
            // read.
            if (objDTGItem != null)
            {
                // The shadow flag is passed on to the read as well, and the value is turned into
                // text with objCurrentCulture as the format provider.
                string szCurrentValue = Convert.ToString(objDtgItems.GetItemCurrentValue(objectName,shadow), objCurrentCulture);

                // The slot is written directly at the given index, so any earlier entry there is
                // overwritten; nothing here counts or packs slots.
                dataset[index].Parameter = objectName;
                dataset[index].Value = szCurrentValue;
            }
            else
            {
                // On failure dataset[index] is left unchanged, so the caller must use the return
                // value to know whether the slot was filled.
                Status = false;
            }
            // Returns true when the slot was written and false otherwise.
            return Status;
        }   
        #endregion
    }
}
