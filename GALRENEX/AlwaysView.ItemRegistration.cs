/*
 * Registers every applet item this view reads or writes with the item table built from the host's
 * applet item manager, then reports the outcome to the caller. The one method first builds the
 * item table and the menu, record and sequence managers around it, then calls Register once per
 * item name with a data type and sometimes extra arguments. A null result is logged, and most such
 * failures also clear a shared success flag. The flag only decides whether one summary error is
 * logged: the method still returns SUCCESS. The only path to FAILURE is a NullReferenceException
 * thrown during this work.
 */
namespace GALRENEX
{
    #region Using Directives
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using DRAVEVIO.DTM500.Library;
    #endregion

    #region Always view Class
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        /// <summary>
        /// Explicit implementation of IView, so it can only be called through an IView reference,
        /// not directly on an AlwaysView. The view handle and manager passed in become the basis of
        /// the item table that everything below registers into. The order matters: the item table
        /// is created before the managers that take it, and each Register call depends on it.
        /// Calling this a second time builds a new item table and new managers and replaces the
        /// fields, with nothing here releasing the earlier ones.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // The try block covers construction and all registrations, but its catch only handles
            // NullReferenceException. Any other exception type thrown by a constructor or a
            // Register call propagates to the caller instead of being turned into FAILURE.
            try
            {
                // The item table is built from both the manager and the view handle, and it must
                // exist first: the menu, record and sequence managers below all receive this same
                // instance, so they share one table of registered items.
                objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                // The menu manager is created before RegisterMenus runs, so that call has a
                // manager to work with. It is given the same item table that the registrations
                // below fill in.
                objMenuManager = new DTGMenuManager(objDtgItems);
                // The manager is stored on the instance after the item table is built from it.
                // Both the table and this field refer to the same manager object, so later code
                // can reach it directly as well as through the table.
                this.objAppletItemManager = clsAppletItemManager;
                // Starts true and is cleared by most failed registrations below. It is never
                // checked mid-way, so one failure does not stop the remaining items from being
                // registered. Its only effect is the summary log near the end.
                bool AlwaysViewObjectsDidRegisterSuccesfully = true;
                // Runs after the item table, the menu manager and the manager field are all set,
                // and before the record and sequence managers are created. If it throws a
                // NullReferenceException, the later managers stay unassigned, because the catch
                // returns immediately.
                RegisterMenus();
                // The record and sequence managers are created after the menus but before any item
                // is registered. They hold the same table, so items registered below are
                // registered into the very table these managers were given.
                objRecordManager = new DTGRecordManager(objDtgItems);
                objSequenceManager = new DTGSequenceManager(objDtgItems);

                // The result of this first registration is discarded, so a failure here is neither
                // logged nor counted against the success flag. The third argument false is passed
                // explicitly, as it is for the private and menu-state items that follow.
                objDtgItems.Register(DataTypeId.DATA_BIN_T, "HART_READ_ONLY_MODE", false);
                // Names with the "&&private&&" prefix form one group in this method. For every
                // private item and every "&&Menu_State&&" item, a null result is logged but the
                // success flag is left unchanged, so these failures never cause the summary error
                // on their own.
                DTGSVItem privateApplet_Connect = objDtgItems.Register(DataTypeId.DATA_BIN_T, "&&private&&Connect", false);
                // Register signals failure by returning null rather than by throwing, so each
                // registration is followed by a null test. The local variable is used only for
                // that test and is not stored in a field here.
                if (privateApplet_Connect == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item connect");
                }
                // First of the "&&Menu_State&&" items. As with the private items, a failure only
                // writes its own log entry.
                DTGSVItem privateApplet_Menu_State_Connect = objDtgItems.Register(DataTypeId.DATA_BIN_T, "&&Menu_State&&Connect", false);
                if (privateApplet_Menu_State_Connect == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item MenuStateConnect");
                }
                // Unlike the binary private items around it, this item and the next one are
                // registered with DataTypeId.DATA_BOOL_T. The registration call itself has the
                // same shape for both types.
                DTGSVItem privateApplet_PrepareToRelease = objDtgItems.Register(DataTypeId.DATA_BOOL_T,
                                                                    "&&private&&PreparetoRelease", false);
                if (privateApplet_PrepareToRelease == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME,
                                        "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }
                // Same type and prefix as the previous item, under a different name. The text
                // logged on failure is worded the same as in the previous block, so the log line
                // alone does not show which of the two failed.
                DTGSVItem privateApplet_PrepareToReleaseComm = objDtgItems.Register(DataTypeId.DATA_BOOL_T,
                                                                    "&&private&&PreparetoReleaseComm", false);
                if (privateApplet_PrepareToReleaseComm == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME,
                                        "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }
                // A binary private item. Like the other private items, a failure here leaves the
                // success flag true.
                DTGSVItem privateApplet_CurrentSource = objDtgItems.Register(DataTypeId.DATA_BIN_T, "&&private&&CurrentSource", false);
                if (privateApplet_CurrentSource == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME,
                                        "Failed to Register private applet item PRIV_APPLETITEM_CURRENTSOURCE");
                }
                // Registered with DataTypeId.DATA_BIN_T and the explicit third argument false, in
                // the same pattern as the other private items.
                DTGSVItem privateApplet_Country_Code = objDtgItems.Register(DataTypeId.DATA_BIN_T,
                                                                      "&&private&&CountryCode", false);
                if (privateApplet_Country_Code == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME,
                                        "Failed to Register private applet item country code");
                }
                // Another binary private item. Failure is logged only.
                DTGSVItem privateApplet_UserLevel = objDtgItems.Register(DataTypeId.DATA_BIN_T,
                                                                      "&&private&&UserLevel", false);
                if (privateApplet_UserLevel == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME,
                                       "Failed to Register private applet item user level");
                }
                
                // A boolean private item registered after the binary ones. A failure is logged
                // under the item's constant-style name rather than its registered name.
                DTGSVItem privateApplet_PRIV_APPLETITEM_COMMUNICATION_ACTIVE = objDtgItems.Register(DataTypeId.DATA_BOOL_T,
                                                                                                      "&&private&&CommunicationActive", false);
                if (privateApplet_PRIV_APPLETITEM_COMMUNICATION_ACTIVE == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register PRIV_APPLETITEM_COMMUNICATION_ACTIVE");
                }

                // The local is named for configuration, but the item registered is
                // "&&Menu_State&&Resets". Use the string argument, not the variable name, when
                // tracing which item a log line refers to.
                DTGSVItem privateApplet_Menu_State_Configuration = objDtgItems.Register(DataTypeId.DATA_BIN_T, "&&Menu_State&&Resets", false);
                if (privateApplet_Menu_State_Configuration == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item MenuStateConfiguration");
                }
                DTGSVItem privateApplet_Menu_State_Calibration = objDtgItems.Register(DataTypeId.DATA_BIN_T, "&&Menu_State&&calibration", false);
                if (privateApplet_Menu_State_Calibration == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item MenuStateCalibration");
                }
                DTGSVItem privateApplet_Menu_State_Simulation = objDtgItems.Register(DataTypeId.DATA_BIN_T, "&&Menu_State&&Simulation", false);
                if (privateApplet_Menu_State_Simulation == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register private applet item MenuStateSimulation");
                }

                // From here on, most registrations pass only a type and a name, with no third
                // argument, and each failure also clears the success flag. The "&&ObjectLimit&&"
                // items all reuse one local, because only the immediate null test needs its value.
                DTGSVItem SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&CFG_PV_SELECT");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item CFG_PV_SELECT");
                    // This is the first block that counts toward the summary. For example, if only
                    // this registration fails, the flag becomes false, the summary error is logged
                    // at the end, and the method still returns SUCCESS.
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // Overwriting the shared local is harmless here: each result is tested right after
                // its own call and is not needed afterwards.
                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&CFG_SV_SELECT");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item CFG_SV_SELECT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&CFG_TV_SELECT");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item CFG_TV_SELECT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&CFG_QV_SELECT");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item CFG_QV_SELECT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // In the middle of the object-limit run, this call registers the plain name
                // "CFG_QV_SELECT", without the "&&ObjectLimit&&" prefix, as DATA_BIN_T instead of
                // DATA_INT_T. The log text on failure uses a different spelling from the
                // registered name.
                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_BIN_T, "CFG_QV_SELECT");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item SVD_CFG_QV_SELECT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // Several object-limit names match plain names registered later with DATA_BIN_T:
                // CFG_PV_SELECT, PRIMARY_UNITS, AO_REACTION, WIRE_NUMBER1 and 2, and SENSORTYPE1
                // and 2. The prefixed and plain forms are separate Register calls with different
                // data types.
                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&PRIMARY_UNITS");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item PRIMARY_UNITS");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&AO_REACTION");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item AO_REACTION");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&MEASTYPE_CJMODE2");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item MEASTYPE_CJMODE2");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&WIRE_NUMBER1");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item WIRE_NUMBER1");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&WIRE_NUMBER2");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item WIRE_NUMBER2");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&SENSORTYPE1");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item SENSORTYPE1");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                SVDObjectLimitCFG = objDtgItems.Register(DataTypeId.DATA_INT_T, "&&ObjectLimit&&SENSORTYPE2");
                if (SVDObjectLimitCFG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register Object Limit Item SENSORTYPE2");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // A single item under the "&&CurrentLimitMax&&" prefix. Its name shares the suffix
                // DriftMonitoring with the plain "DriftMonitoring" item registered further down.
                DTGSVItem SVDSimulationDriftMonitoringCurrentLimit = objDtgItems.Register(DataTypeId.DATA_BIN_T, "&&CurrentLimitMax&&DriftMonitoring");
                if (SVDSimulationDriftMonitoringCurrentLimit == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Currnet Limit Object DRIFT MONITORING");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // The Version item is one of the few outside the private group whose failure
                // leaves the success flag unchanged. If only this item fails, no summary error is
                // logged.
                DTGSVItem SVDObjectVERSION = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "Version"); //Version of the HART 
                if (SVDObjectVERSION == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register Version");
                }
                // The manufacturer and device-type items pass true as the third argument and 4 as
                // the fourth. This is one of the few places where true and an extra count are both
                // given.
                DTGSVItem SVDObjectMFR_ID = objDtgItems.Register(DataTypeId.DATA_BIN_T, "MFR_ID", true, 4);
                if (SVDObjectMFR_ID == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register MFR_ID");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectMFR_DEVICE_TYPE = objDtgItems.Register(DataTypeId.DATA_BIN_T, "MFR_DEVICE_TYPE", true, 4);
                if (SVDObjectMFR_DEVICE_TYPE == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register MFR_DEVICE_TYPE");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // DEVICE_ID_DISPLAY pairs false with 4. The 4 appears again below on several
                // range, limit, unit, wire and sensor-type items, always together with false,
                // except for the two manufacturer items above.
                DTGSVItem SVDObjectDEVICE_ID_DISPLAY = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "DEVICE_ID_DISPLAY", false, 4);
                if (SVDObjectDEVICE_ID_DISPLAY == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register DEVICE_ID_DISPLAY");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // The hardware and software revision parts are each registered as separate binary
                // items. The ASCII HARDWARE_REVISION and SOFTWARE_REVISION items further down are
                // independent registrations, not derived here from these parts.
                DTGSVItem SVDObjectHARDW_REV_MAJOR = objDtgItems.Register(DataTypeId.DATA_BIN_T, "HARDW_REV_MAJOR");
                if (SVDObjectHARDW_REV_MAJOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectHARDW_REV_MAJOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectHARDW_REV_MINOR = objDtgItems.Register(DataTypeId.DATA_BIN_T, "HARDW_REV_MINOR");
                if (SVDObjectHARDW_REV_MINOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectHARDW_REV_MINOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectSOFTW_VER_MAJOR = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SOFTW_VER_MAJOR");
                if (SVDObjectSOFTW_VER_MAJOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectSOFTW_VER_MAJOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectSOFTW_VER_MINOR = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SOFTW_VER_MINOR");
                if (SVDObjectSOFTW_VER_MINOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectSOFTW_VER_MINOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectSOFTW_VER_REV = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SOFTW_VER_REV");
                if (SVDObjectSOFTW_VER_REV == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectSOFTW_VER_REV");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // An ASCII item registered alongside the binary revision parts above. It has its
                // own registration and its own null test.
                DTGSVItem SVDObjectHARDWARE_REVISION = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "HARDWARE_REVISION");
                if (SVDObjectHARDWARE_REVISION == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectHARDWARE_REVISION");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectSOFTWARE_REVISION = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "SOFTWARE_REVISION");
                if (SVDObjectSOFTWARE_REVISION == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectSOFTWARE_REVISION");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // The "&&private_PM&&" items count toward the success flag, unlike the
                // "&&private&&" items at the top. A failure here therefore triggers the summary
                // error.
                DTGSVItem SVD_PM_TagName = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "&&private_PM&&TagName");
                if (SVD_PM_TagName == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object&&private_PM&&TagName");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVD_PM_Descriptor = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "&&private_PM&&Descriptor");
                if (SVD_PM_Descriptor == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object&&private_PM&&Descriptor");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // TAG and DESCRIPTOR use DataTypeId.DATA_PACKED_ASCII_T. That type is used only
                // for these two items, while the private tag and descriptor above are
                // DATA_ASCII_T.
                DTGSVItem SVDObjectTAG = objDtgItems.Register(DataTypeId.DATA_PACKED_ASCII_T, "TAG");
                if (SVDObjectTAG == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectTAG");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectCMD_REV = objDtgItems.Register(DataTypeId.DATA_BIN_T, "CMD_REV");
                if (SVDObjectCMD_REV == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object CMD_REV");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectDESCRIPTOR = objDtgItems.Register(DataTypeId.DATA_PACKED_ASCII_T, "DESCRIPTOR");
                if (SVDObjectDESCRIPTOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DESCRIPTOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // The LOCAL_ items are registered like the device items, with a type and name
                // only, and their failures count toward the summary.
                DTGSVItem SVD_LOCAL_SEQ_PROGRESS = objDtgItems.Register(DataTypeId.DATA_INT_T, "LOCAL_SEQ_PROGRESS");
                if (SVD_LOCAL_SEQ_PROGRESS == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD ObjectLOCAL_SEQ_PROGRESS");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVD_LOCAL_ENABLE_USER = objDtgItems.Register(DataTypeId.DATA_BOOL_T, "LOCAL_ENABLE_USER");
                if (SVD_LOCAL_ENABLE_USER == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object LOCAL_ENABLE_USER");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVD_LOCAL_GOTFOCUS = objDtgItems.Register(DataTypeId.DATA_BOOL_T, "LOCAL_GOTFOCUS");
                if (SVD_LOCAL_GOTFOCUS == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object LOCAL_GOTFOCUS");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVD_LOCAL_LAST_ERROR_TEXT = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "LOCAL_LAST_ERROR_TEXT");
                if (SVD_LOCAL_LAST_ERROR_TEXT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object LOCAL_LAST_ERROR_TEXT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // Starts the range and limit block. Most of the float items are registered with a
                // name alone, while PRIMARY_RANGE_LOW and HIGH, the alarm limits and the non-TEMP
                // sensor limits pass false and 4.
                DTGSVItem SVDObjectCFG_PV_SELECT = objDtgItems.Register(DataTypeId.DATA_BIN_T, "CFG_PV_SELECT", false, 4);
                if (SVDObjectCFG_PV_SELECT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object CFG_PV_SELECT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                
                // The range pair is registered low then high, each as its own item. Nothing here
                // links the two or checks their values.
                DTGSVItem SVDObjectPRIMARY_RANGE_LOW = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_RANGE_LOW", false, 4);
                if (SVDObjectPRIMARY_RANGE_LOW == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_RANGE_LOW");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectPRIMARY_RANGE_HIGH = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_RANGE_HIGH", false, 4);
                if (SVDObjectPRIMARY_RANGE_HIGH == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_RANGE_HIGH");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // The warning limits are registered without the extra arguments, unlike the alarm
                // limits that follow.
                DTGSVItem SVDObjectPRIMARY_WARNING_LOW_LIMIT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_WARNING_LOW_LIMIT");
                if (SVDObjectPRIMARY_WARNING_LOW_LIMIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_WARNING_LOW_LIMIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectPRIMARY_WARNING_HIGH_LIMIT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_WARNING_HIGH_LIMIT");
                if (SVDObjectPRIMARY_WARNING_HIGH_LIMIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_WARNING_HIGH_LIMIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectPRIMARY_ALARM_HIGH_LIMIT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_ALARM_HIGH_LIMIT", false, 4);
                if (SVDObjectPRIMARY_ALARM_HIGH_LIMIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_ALARM_HIGH_LIMIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectPRIMARY_ALARM_LOW_LIMIT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_ALARM_LOW_LIMIT", false, 4);
                if (SVDObjectPRIMARY_ALARM_LOW_LIMIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_ALARM_LOW_LIMIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // The _TEMP sensor limits are separate items from the plain
                // PRIMARY_SENSOR_LOW_LIMIT and HIGH_LIMIT below, and they differ in that only the
                // plain ones pass false and 4.
                DTGSVItem SVDObjectPRIMARY_SENSOR_LOW_LIMIT_TEMP = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_SENSOR_LOW_LIMIT_TEMP");
                if (SVDObjectPRIMARY_SENSOR_LOW_LIMIT_TEMP == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_LOW_LIMIT_TEMP");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectPRIMARY_SENSOR_HIGH_LIMIT_TEMP = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_SENSOR_HIGH_LIMIT_TEMP");
                if (SVDObjectPRIMARY_SENSOR_HIGH_LIMIT_TEMP == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_HIGH_LIMIT_TEMP");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectSECONDARY_SENSOR_HIGH_LIMIT_TEMP = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "SECONDARY_SENSOR_HIGH_LIMIT_TEMP");
                if (SVDObjectSECONDARY_SENSOR_HIGH_LIMIT_TEMP == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_HIGH_LIMIT_TEMP");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectSECONDARY_SENSOR_LOW_LIMIT_TEMP = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "SECONDARY_SENSOR_LOW_LIMIT_TEMP");
                if (SVDObjectSECONDARY_SENSOR_LOW_LIMIT_TEMP == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_LOW_LIMIT_TEMP");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // Plain primary sensor limits with false and 4. The secondary counterparts below
                // use a name alone.
                DTGSVItem SVDObjectPRIMARY_SENSOR_LOW_LIMIT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_SENSOR_LOW_LIMIT", false, 4);
                if (SVDObjectPRIMARY_SENSOR_LOW_LIMIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_LOW_LIMIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectPRIMARY_SENSOR_HIGH_LIMIT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_SENSOR_HIGH_LIMIT",false, 4);
                if (SVDObjectPRIMARY_SENSOR_HIGH_LIMIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_HIGH_LIMIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectPRIMARY_SENSOR_MIN_SPAN = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "PRIMARY_SENSOR_MIN_SPAN");
                if (SVDObjectPRIMARY_SENSOR_MIN_SPAN == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_SENSOR_MIN_SPAN");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectSECONDARY_SENSOR_HIGH_LIMIT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "SECONDARY_SENSOR_HIGH_LIMIT");
                if (SVDObjectSECONDARY_SENSOR_HIGH_LIMIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_HIGH_LIMIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectSECONDARY_SENSOR_LOW_LIMIT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "SECONDARY_SENSOR_LOW_LIMIT");
                if (SVDObjectSECONDARY_SENSOR_LOW_LIMIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_LOW_LIMIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectSECONDARY_SENSOR_MIN_SPAN = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "SECONDARY_SENSOR_MIN_SPAN");
                if (SVDObjectSECONDARY_SENSOR_MIN_SPAN == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_MIN_SPAN");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // The unit items are binary. Only PRIMARY_UNITS passes false and 4. The range,
                // sensor and secondary units use the short form.
                DTGSVItem SVDObjectPRIMARY_RANGE_UNITS = objDtgItems.Register(DataTypeId.DATA_BIN_T, "PRIMARY_RANGE_UNITS");
                if (SVDObjectPRIMARY_RANGE_UNITS == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_RANGE_UNITS");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // The plain PRIMARY_UNITS item. It is distinct from the
                // "&&ObjectLimit&&PRIMARY_UNITS" item registered earlier with DATA_INT_T.
                DTGSVItem SVDObjectPRIMARY_UNITS = objDtgItems.Register(DataTypeId.DATA_BIN_T, "PRIMARY_UNITS", false, 4);
                if (SVDObjectPRIMARY_UNITS == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMARY_UNITS");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectPRIMARY_SENSOR_UNITS = objDtgItems.Register(DataTypeId.DATA_BIN_T, "PRIMARY_SENSOR_UNITS");
                if (SVDObjectPRIMARY_SENSOR_UNITS == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object PRIMAY_SENSOR_UNITS");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectSECONDARY_SENSOR_UNITS = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SECONDARY_SENSOR_UNITS");
                if (SVDObjectSECONDARY_SENSOR_UNITS == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SECONDARY_SENSOR_UNITS");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectAO_REACTION = objDtgItems.Register(DataTypeId.DATA_BIN_T, "AO_REACTION", false, 4);
                if (SVDObjectAO_REACTION == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object AO_REACTION");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // The two MEASTYPE_RUI items are binary and use the short form. Their failures
                // count toward the summary.
                DTGSVItem SVDObjectMEASTYPE_RUI1 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "MEASTYPE_RUI1");
                if (SVDObjectMEASTYPE_RUI1 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_RUI1");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectMEASTYPE_RUI2 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "MEASTYPE_RUI2");
                if (SVDObjectMEASTYPE_RUI2 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_RUI2");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // Fixpoint entries are registered only for VALUE0 and VALUE31 of tables 0 to 4,
                // not the values in between. The registered name for table 0 ends in a lowercase
                // "y", while tables 1 to 4 end in "Y". The name string is passed to Register
                // exactly as written.
                DTGSVItem SVDObjectFIXEDPOINT_TABLE0_VALUE0_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE0_VALUE0_y");
                if (SVDObjectFIXEDPOINT_TABLE0_VALUE0_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE0_VALUE0_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectFIXEDPOINT_TABLE1_VALUE0_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE1_VALUE0_Y");
                if (SVDObjectFIXEDPOINT_TABLE1_VALUE0_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE1_VALUE0_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectFIXEDPOINT_TABLE2_VALUE0_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE2_VALUE0_Y");
                if (SVDObjectFIXEDPOINT_TABLE2_VALUE0_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE2_VALUE0_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectFIXEDPOINT_TABLE3_VALUE0_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE3_VALUE0_Y");
                if (SVDObjectFIXEDPOINT_TABLE3_VALUE0_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE3_VALUE0_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectFIXEDPOINT_TABLE4_VALUE0_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE4_VALUE0_Y");
                if (SVDObjectFIXEDPOINT_TABLE4_VALUE0_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE4_VALUE0_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // The VALUE31 entries follow the VALUE0 entries in the same table order, 0 to 4,
                // each with its own null test.
                DTGSVItem SVDObjectFIXEDPOINT_TABLE0_VALUE31_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE0_VALUE31_Y");
                if (SVDObjectFIXEDPOINT_TABLE0_VALUE31_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE0_VALUE31_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectFIXEDPOINT_TABLE1_VALUE31_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE1_VALUE31_Y");
                if (SVDObjectFIXEDPOINT_TABLE1_VALUE31_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE1_VALUE31_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectFIXEDPOINT_TABLE2_VALUE31_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE2_VALUE31_Y");
                if (SVDObjectFIXEDPOINT_TABLE2_VALUE31_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE2_VALUE31_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectFIXEDPOINT_TABLE3_VALUE31_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE3_VALUE31_Y");
                if (SVDObjectFIXEDPOINT_TABLE3_VALUE31_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE3_VALUE31_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectFIXEDPOINT_TABLE4_VALUE31_Y = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "FIXPOINT_TABLE4_VALUE31_Y");
                if (SVDObjectFIXEDPOINT_TABLE4_VALUE31_Y == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXEDPOINT_TABLE4_VALUE31_Y");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // The plain WIRE_NUMBER items pass false and 4, matching the object-limit entries
                // registered earlier under the same suffix.
                DTGSVItem SVDObjectWIRE_NUMBER1 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "WIRE_NUMBER1",false,4);
                if (SVDObjectWIRE_NUMBER1 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WIRE_NUMBER1");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectWIRE_NUMBER2 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "WIRE_NUMBER2", false, 4);
                if (SVDObjectWIRE_NUMBER2 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WIRE_NUMBER2");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // For sensor 1, the input and output engineering-unit items pass false and 4. For
                // sensor 2, the same items are registered with a name only.
                DTGSVItem SVDObjectINPUT_ENG_UNIT_SENSOR1 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "INPUT_ENG_UNIT_SENSOR1",false, 4);
                if (SVDObjectINPUT_ENG_UNIT_SENSOR1 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR1");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectINPUT_ENG_UNIT_SENSOR2 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "INPUT_ENG_UNIT_SENSOR2");
                if (SVDObjectINPUT_ENG_UNIT_SENSOR2 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR2");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectOUTPUT_ENG_UNIT_SENSOR1 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "OUTPUT_ENG_UNIT_SENSOR1",false, 4);
                if (SVDObjectOUTPUT_ENG_UNIT_SENSOR1 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object OUTPUT_ENG_UNIT_SENSOR1");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectOUTPUT_ENG_UNIT_SENSOR2 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "OUTPUT_ENG_UNIT_SENSOR2");
                if (SVDObjectOUTPUT_ENG_UNIT_SENSOR2 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object OUPUT_ENG_UNIT_SENSOR2");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // The plain DriftMonitoring item, registered separately from the
                // "&&CurrentLimitMax&&DriftMonitoring" entry earlier.
                DTGSVItem SVDObjectDRIFTMONITORING = objDtgItems.Register(DataTypeId.DATA_BIN_T, "DriftMonitoring");
                if (SVDObjectDRIFTMONITORING == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DRIFTMONITORING");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // The plain SENSORTYPE items pass false and 4, like their "&&ObjectLimit&&"
                // counterparts registered earlier as integers.
                DTGSVItem SVDObjectSENSORTYPE1 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SENSORTYPE1", false, 4);
                if (SVDObjectSENSORTYPE1 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSORTYPE1");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectSENSORTYPE2 = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SENSORTYPE2", false, 4);
                if (SVDObjectSENSORTYPE2 == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSORTYPE2");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // The sensor-application and boot version parts are each registered as separate
                // binary items, in major, minor, rev order.
                DTGSVItem SVDObjectSENSOR_APP_VER_MAJOR = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SENSOR_APP_VER_MAJOR");
                if (SVDObjectSENSOR_APP_VER_MAJOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_APP_VER_MAJOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectSENSOR_APP_VER_MINOR = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SENSOR_APP_VER_MINOR");
                if (SVDObjectSENSOR_APP_VER_MINOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_APP_VER_MINOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectSENSOR_APP_VER_REV = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SENSOR_APP_VER_REV");
                if (SVDObjectSENSOR_APP_VER_REV == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_APP_VER_REV");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectBOOT_SHARE_VER_MAJOR = objDtgItems.Register(DataTypeId.DATA_BIN_T, "BOOT_SHARE_VER_MAJOR");
                if (SVDObjectBOOT_SHARE_VER_MAJOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object BOOT_SHARE_VER_MAJOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectBOOT_SHARE_VER_MINOR = objDtgItems.Register(DataTypeId.DATA_BIN_T, "BOOT_SHARE_VER_MINOR");
                if (SVDObjectBOOT_SHARE_VER_MINOR == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object BOOT_SHARE_VER_MINOR");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectBOOT_SHARE_VER_REV = objDtgItems.Register(DataTypeId.DATA_BIN_T, "BOOT_SHARE_VER_REV");
                if (SVDObjectBOOT_SHARE_VER_REV == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object BOOT_SHARE_VER_REV");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectSENSOR_ADC_IDENT = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SENSOR_ADC_IDENT");
                if (SVDObjectSENSOR_ADC_IDENT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_ADC_IDENT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // Failure here is logged but does not clear the success flag, the same as the
                // Version item above.
                DTGSVItem SVDObjectSENSOR_APP_TYPE = objDtgItems.Register(DataTypeId.DATA_BIN_T, "SENSOR_APP_TYPE");
                if (SVDObjectSENSOR_APP_TYPE == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SENSOR_APP_TYPE");
                }

                // HMI_REV_NUMBER counts toward the summary like most device items.
                DTGSVItem SVD_HMI_REV_NUMBER = objDtgItems.Register(DataTypeId.DATA_BIN_T, "HMI_REV_NUMBER");
                if (SVD_HMI_REV_NUMBER == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object HMI_REV_NUMBER");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // HART_WRITE_PROTECTION is registered here with false and again in the next block
                // with true. Each call's result is tested on its own, and the two blocks log the
                // same failure text.
                DTGSVItem SVDHART_WRITE_PROTECTION_Connect = objDtgItems.Register(DataTypeId.DATA_BIN_T, "HART_WRITE_PROTECTION", false);
                if (SVDHART_WRITE_PROTECTION_Connect == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object HART_WRITE_PROTECTION");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // The second registration of HART_WRITE_PROTECTION, differing only in its third
                // argument. What the table does with a repeated name depends on Register, so both
                // results are checked separately.
                DTGSVItem SVDHART_WRITE_PROTECTION_Configuration_Enable_Write_protection= objDtgItems.Register(DataTypeId.DATA_BIN_T, "HART_WRITE_PROTECTION", true);
                if (SVDHART_WRITE_PROTECTION_Configuration_Enable_Write_protection == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object HART_WRITE_PROTECTION");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // WRITE_PROTECTION_SOFTWARE is registered here with true, and again with the same
                // arguments near the end of the method. The hardware counterpart below uses a name
                // alone.
                DTGSVItem SVD_WRITE_PROTECTION_SOFTWARE = objDtgItems.Register(DataTypeId.DATA_BIN_T, "WRITE_PROTECTION_SOFTWARE", true);
                if (SVD_WRITE_PROTECTION_SOFTWARE == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WRITE_PROTECTION_SOFTWARE");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // WRITE_PROTECTION_HARDWARE is registered once, with a type and name only.
                DTGSVItem SVD_WRITE_PROTECTION_HARDWARE = objDtgItems.Register(DataTypeId.DATA_BIN_T, "WRITE_PROTECTION_HARDWARE");
                if (SVD_WRITE_PROTECTION_HARDWARE == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WRITE_PROTECTION_HARDWARE");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // ErrorSignalingText is registered with DataTypeId.DATA_FLOAT_T, while the related
                // ErrorSignaling item just below is binary.
                DTGSVItem SVDObjectERRORSIGNALINGTEXT = objDtgItems.Register(DataTypeId.DATA_FLOAT_T, "ErrorSignalingText");
                if (SVDObjectERRORSIGNALINGTEXT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object ERRORSIGNALINGTEXT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                DTGSVItem SVDObjectERRORSIGNALING = objDtgItems.Register(DataTypeId.DATA_BIN_T, "ErrorSignaling");
                if (SVDObjectERRORSIGNALING == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object ERRORSIGNALING");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectDRIFTLIMITUNIT = objDtgItems.Register(DataTypeId.DATA_BIN_T, "DriftLimitUnit");
                if (SVDObjectDRIFTLIMITUNIT == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DRIFTLIMITUNIT");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // Both timestamp items are ASCII and pass an explicit false as the third argument,
                // rather than using the short form.
                DTGSVItem SVDObjectTIMESTAMP_UPLOAD = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "TIMESTAMP_UPLOAD",false);
                if (SVDObjectTIMESTAMP_UPLOAD == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object TIMESTAMP_UPLOAD");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                DTGSVItem SVDObjectTIMESTAMP_DOWNLOAD = objDtgItems.Register(DataTypeId.DATA_ASCII_T, "TIMESTAMP_DOWNLOAD", false);
                if (SVDObjectTIMESTAMP_DOWNLOAD == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object TIMESTAMP_DOWNLOAD");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }

                // Address is registered as binary with an explicit false, and its failure counts
                // toward the summary.
                DTGSVItem SVDObjectAddress = objDtgItems.Register(DataTypeId.DATA_BIN_T, "Address",false);
                if (SVDObjectAddress == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object Address");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // A second call with the same type, name and true flag as the
                // WRITE_PROTECTION_SOFTWARE registration above. Its result goes into a separate
                // local with its own null test and its own log text.
                DTGSVItem SVDConfigurationWriteProtection = objDtgItems.Register(DataTypeId.DATA_BIN_T, "WRITE_PROTECTION_SOFTWARE", true);
                if (SVDConfigurationWriteProtection == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD_WRITE_PROTECTION_SOFTWARE");
                    AlwaysViewObjectsDidRegisterSuccesfully = false;
                }
                // By this point every registration has run, whatever failed. The single summary
                // line does not name the failing items: those appear only in the individual log
                // lines written earlier.
                if (AlwaysViewObjectsDidRegisterSuccesfully == false)
                {
                    // This code is hit if some objects have failed to register successfully
                    DebugTrace.LogError(COMPONENT_NAME, "Some objects failed to register in AlwaysView");
                }
                // Returned even when the flag is false, so a caller cannot tell from the result
                // whether any item failed to register. Only the log shows that.
                return ViewResult.SUCCESS;
            }
            catch (System.NullReferenceException nullRefEx)
            {
                // Severity and the full stack trace go through the debugger helper, not through
                // DebugTrace as the per-item failures do. objDTGDebuggerHelper must be non-null
                // here, or the catch block itself throws.
                this.objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.ERROR_LEVEL, nullRefEx.Message + nullRefEx.StackTrace);
                // Fields assigned before the exception stay assigned. For example, if the record
                // manager constructor throws, objDtgItems, objMenuManager and objAppletItemManager
                // keep their new values, while the record and sequence managers keep whatever they
                // held before.
                return ViewResult.FAILURE;
            }
        }
    }
    #endregion
}
