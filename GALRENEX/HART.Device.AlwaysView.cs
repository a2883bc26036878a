/*
 * Reacts to change notifications for device and applet items and keeps dependent items, menu
 * states and sensor permissions consistent. NotifyChanged resolves the notified handle to an item,
 * reads its current value and dispatches on the item name. Many cases read related items, derive a
 * value such as a revision string, unit, limit or wiring permission, and write it back with
 * PutItemValue; several of them compare or check state flags before writing, so that a write
 * notified back into this method settles instead of repeating. Fields such as the culture, country
 * code, read-only mode, sensor types and blnRecProtection carry state between calls. Record and
 * sequence items are handed to their managers, and every return path yields ViewResult.NoView.
 */
using System;
using System.Globalization;
using DRAVEVIO.DTM500.Library;

namespace GALRENEX
{
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        /// <summary>
        /// Called once per changed item. lAppletItemHandle identifies the item in objDtgItems.
        /// lStateInfo is a set of bit flags (read-only change, set to default, range change, raw
        /// value) that the cases below test with masks, so several flags can be set together.
        /// bShadowValue is only passed on to records and sequences in the default branch.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Resolved from the notified handle. Every case that branches on the item, and the
            // group check after the switch, read this object.
            DTGSVItem item;
            // Holds the result of the latest PutItemValue that was assigned to it; only the
            // SECONDARY_SENSOR_HIGH_LIMIT case compares it against a code.
            GeneralCodes objRetCode;

            // Current value of the notified item, read once before the switch. Cases that need
            // several related items reread each of them by name instead, so they see the same
            // values whichever item of a group triggered the change.
            object value;

            //  Hardware Revision
            double HardwareRevisionMajor = 0, HardwareRevisionMinor = 0;
            string sHardwareRevision = null;

            //  Software Revision
            double SoftwareRevisionMajor = 0, SoftwareRevisionMinor = 0, SoftwareRevisionRelease = 0;
            string sSoftwareRevision = null;

            //  Device Id
            int intMfrId = 0, intDeviceType = 0;
            string sDeviceId = null;

            // Scratch numbers whose meaning changes per case and even inside one case. In the
            // sensor type case numVar1 and numVar2 start as the two sensor types and numVar2 later
            // becomes the sensor 1 wire count; in the output unit case numVar2 holds a sensor type
            // first and the PV selection later.
            double numVar1 = 0, numVar2 = 0, numVar3 = 0, numVar4 = 0, numVar5 = 0;
            double numTemp = 0;
            double numPVSelect = 0;
            double numSensorUnit = 0;
            // Used only by the ErrorSignalingText case to split the one-decimal value into its
            // whole part and its fraction.
            double numRounded = 0, numFraction = 0;
            double numReadOnlyMode = 0;
            // Compared against the intCountrycode field so that the culture is rebuilt only when
            // the code differs from the one already in use.
            int intNewCountryCode = 0;
            string strSensorItem = null;
            // Declared without a value; C# definite assignment forces each case to set them before
            // reading. The sensor cases fill them from the sensor type and, when that gives the
            // free-style category, from an output unit instead.
            Constants.EnumMeasurementCategory enmSensorType1MeasCategory;
            Constants.EnumMeasurementCategory enmSensorType2MeasCategory;
            Constants.EnumMeasurementCategory enmMeasCategory;
            Constants.EnumMeasurementCategory enmOldMeasCategory;
            // Limits and minimum span derived from the changed sensor's type; they are only
            // computed and written in the sensor type case, outside resets and range or read-only
            // changes.
            double numHighLimitSensor = 0, numLowLimitSensor = 0, numMinSpanSensor = 0;

            // Any exception thrown inside, such as a failed conversion or an invalid cast of
            // value, is traced by the catch below and turned into NoView. Writes done before the
            // exception are not undone.
            try
            {
                // Without the item collection no lookup is possible, so the notification is
                // dropped and NoView returned.
                if (objDtgItems != null)
                {
                    // An unknown handle gives null here and the notification is ignored.
                    item = objDtgItems.GetItemByHandle(lAppletItemHandle);
                    if (item != null)
                    {
                        // While a read-only state change is being reported, every item except
                        // HART_READ_ONLY_MODE is ignored. Without this, each item touched by the
                        // mode switch would rerun its unit and limit logic.
                        if ((lStateInfo & (int)StateInfo.DTGSVItemStateReadOnlyChange) > 0 && item.ItemName != "HART_READ_ONLY_MODE")
                        {
                            // Returning here also skips the group check after the switch, so a
                            // read-only change of other items never reaches OnItemListChanged.
                            return ViewResult.NoView;
                        }
                        // Read by name as a boxed object. Its runtime type decides whether the
                        // direct (double) casts in the input unit and primary unit cases succeed;
                        // Convert calls elsewhere accept other numeric types and strings.
                        value = objDtgItems.GetItemCurrentValue(item.ItemName);

                        // A C# string switch compares exactly and case-sensitively, so an item
                        // name must match one of the labels character for character to get its
                        // handler; everything else goes to the default branch.
                        switch (item.ItemName)
                        {
                            //Connection SV
                            case "&&Menu_State&&Connect":
                                #region "Connect State Changed"
                                {  //menu state variable "Connect" has changed
                                    // Bit 2 of the connect menu state triggers registration of
                                    // sequences and records. The double value is truncated to int
                                    // before masking.
                                    if (((int)Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&Menu_State&&Connect"), objCurrentCulture) & 2) != 0)
                                        RegisterSequencesAndRecords();
                                }
                                break;
                            #endregion "Connect State Changed"
                            case "&&private&&Connect":
                                #region "Connection Status Changed"
                                // All work for a connection status change is done in
                                // SetConnectionStateMenus; the notified value is not read here.
                                SetConnectionStateMenus();
                                break;
                            #endregion "Connection Status Changed"
                            case "WRITE_PROTECTION_SOFTWARE":
                                #region "Write Protection Changed"
                                {   // Write Protection Changes
                                    // Reads the shadow value (second argument true) instead of
                                    // value, and stores it in a field; this method does not read
                                    // blnWriteProtected again.
                                    blnWriteProtected = Convert.ToBoolean(objDtgItems.GetItemCurrentValue("WRITE_PROTECTION_SOFTWARE", true), objCurrentCulture);
                                }
                                break;
                            #endregion "Write Protection Changed"
                            case "&&private&&UserLevel":
                                #region "User Level Changed"
                                // Change the UserLevel variable
                                {
                                    // The value arrives as a number; the cast to SV4USER truncates
                                    // any fraction toward zero, so 2.9 gives level 2.
                                    numVar1 = Convert.ToDouble(value, objCurrentCulture);
                                    userLevel = (SV4USER)numVar1;

                                    DebugTrace.LogError(COMPONENT_NAME, "Userlevel " + userLevel);
                                }
                                break;
                            #endregion "User Level Changed"
                            case "&&private&&CountryCode":
                                #region "Country Code Changed"
                                {
                                    // Converted in two steps: first to double, then
                                    // Convert.ToInt32 rounds to the nearest integer with ties to
                                    // even, so 2.5 gives 2 and 3.5 gives 4.
                                    numVar1 = Convert.ToDouble(value, objCurrentCulture.NumberFormat);
                                    intNewCountryCode = Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat);
                                    // The resource server, the culture and the event are updated
                                    // only when the code actually changes. This way a repeated
                                    // notification does not rebuild the culture or fire
                                    // CultureChanged again.
                                    if (intCountrycode != intNewCountryCode)
                                    {
                                        // The field is updated before the resource server and the
                                        // culture, so if the CultureInfo constructor throws for an
                                        // unsupported identifier, the field and the resource
                                        // server already hold the new code while objCurrentCulture
                                        // keeps the old one; the outer catch traces the exception.
                                        intCountrycode = intNewCountryCode;
                                        objResourseServer.SetCulture(intCountrycode);
                                        // Every later number conversion in this method uses
                                        // objCurrentCulture, so it must be replaced before the
                                        // event fires.
                                        objCurrentCulture = new CultureInfo(intCountrycode);
                                        // The event is raised only when a handler is attached;
                                        // subscribers receive the new code in CultureArgs after
                                        // objCurrentCulture has been replaced.
                                        if (OnCultureChanged != null)
                                            OnCultureChanged.Invoke(this, new CultureArgs(intCountrycode));
                                    }
                                }
                                break;
                            #endregion "Country Code Changed"
                            #region "Sensor Limit Changes"
                            case "PRIMARY_SENSOR_LOW_LIMIT":
                                {   // Change the primary sensor limits
                                    // Each sensor limit is mirrored into its _TEMP item unchanged.
                                    double dblPriSenLowLimitTemp = Convert.ToDouble(value, objCurrentCulture.NumberFormat);
                                    // The result code is kept but not checked for the primary
                                    // limits; only the secondary high limit below reacts to a
                                    // return code.
                                    objRetCode = objDtgItems.PutItemValue("PRIMARY_SENSOR_LOW_LIMIT_TEMP", dblPriSenLowLimitTemp);
                                }
                                break;
                            case "PRIMARY_SENSOR_HIGH_LIMIT":
                                {   // Change the primary sensor limits
                                    double dblPriSenHighLimitTemp = Convert.ToDouble(value, objCurrentCulture.NumberFormat);
                                    objRetCode = objDtgItems.PutItemValue("PRIMARY_SENSOR_HIGH_LIMIT_TEMP", dblPriSenHighLimitTemp);
                                }
                                break;
                            case "SECONDARY_SENSOR_LOW_LIMIT":
                                {   // Change the secondary sensor limits
                                    double dblSecSenLowLimitTemp = Convert.ToDouble(value, objCurrentCulture.NumberFormat);
                                    objRetCode = objDtgItems.PutItemValue("SECONDARY_SENSOR_LOW_LIMIT_TEMP", dblSecSenLowLimitTemp);
                                }
                                break;
                            case "SECONDARY_SENSOR_HIGH_LIMIT":
                                {   // Change the secondary sensor limits
                                    double dblSecSenHighLimitTemp = Convert.ToDouble(value, objCurrentCulture.NumberFormat);
                                    objRetCode = objDtgItems.PutItemValue("SECONDARY_SENSOR_HIGH_LIMIT_TEMP", dblSecSenHighLimitTemp);
                                    // Only the code DTGP_W_UCAUC is logged; any other return code
                                    // leads to no action.
                                    if (objRetCode == GeneralCodes.DTGP_W_UCAUC)
                                        DebugTrace.LogError(COMPONENT_NAME, "Failed to put SVD_SECONDARY_SENSOR_HIGH_LIMIT");
                                }
                                break;
                            #endregion "Sensor Limit Changes"
                            case "DEVICE_ID_DISPLAY":
                                #region "Device Id Changed"
                                {
                                    // Both identifiers are read from their own items rather than
                                    // from value, because the notified item here is
                                    // DEVICE_ID_DISPLAY itself.
                                    intMfrId = Convert.ToInt32(objDtgItems.GetItemCurrentValue("MFR_ID"), objCurrentCulture.NumberFormat);
                                    intDeviceType = Convert.ToInt32(objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), objCurrentCulture.NumberFormat);

                                    // Formats the identifiers as lowercase hex with at least two
                                    // digits. For example, a device type of 10 becomes "0x0a".
                                    string strMsb = intMfrId.ToString("x", objCurrentCulture);
                                    if (strMsb.Length == 1)
                                        strMsb = "0" + strMsb;
                                    // ToString("x") gives lowercase hex without a prefix. Padding
                                    // only covers one-digit results, so a device type of 300 gives
                                    // "12c" and the display becomes "0x12c".
                                    string strLsb = intDeviceType.ToString("x", objCurrentCulture);
                                    if (strLsb.Length == 1)
                                        strLsb = "0" + strLsb;
                                    sDeviceId = "0x" + strLsb;
                                    // Writes back into the item that was notified; the string is
                                    // recomputed from MFR_DEVICE_TYPE each time, so a repeated
                                    // notification yields the same text.
                                    objRetCode = objDtgItems.PutItemValue("DEVICE_ID_DISPLAY", sDeviceId);
                                }
                                break;
                            #endregion "Device Id Changed"

                            #region "Hardware Revision Changed"
                            // Both revision parts are reread on every change, so the combined
                            // string stays consistent whichever part changed.
                            case "HARDW_REV_MAJOR":
                            case "HARDW_REV_MINOR":
                                {   // Change the hardware revisions
                                    // Revision parts are read as doubles and formatted with the
                                    // current culture. Whole numbers print without decimals, so
                                    // major 1 and minor 12 give "01" and "12" and the result
                                    // "01.12".
                                    HardwareRevisionMajor = Convert.ToDouble(objDtgItems.GetItemCurrentValue("HARDW_REV_MAJOR"), objCurrentCulture.NumberFormat);
                                    HardwareRevisionMinor = Convert.ToDouble(objDtgItems.GetItemCurrentValue("HARDW_REV_MINOR"), objCurrentCulture.NumberFormat);

                                    // Changing the Hardware Revision version numbers

                                    string strTmp1Major = HardwareRevisionMajor.ToString(objCurrentCulture);
                                    string strTmp1Minor = HardwareRevisionMinor.ToString(objCurrentCulture);
                                    // Padding only applies to one-character strings; a part of 100
                                    // stays "100", and a non-integer part keeps its
                                    // culture-specific decimal separator, which can differ from
                                    // the literal "." used to join the parts.
                                    if (strTmp1Major.Length == 1)
                                        strTmp1Major = "0" + strTmp1Major;
                                    if (strTmp1Minor.Length == 1)
                                        strTmp1Minor = "0" + strTmp1Minor;
                                    sHardwareRevision = strTmp1Major + "." + strTmp1Minor;
                                    // The put result is not kept for the revision strings.
                                    objDtgItems.PutItemValue("HARDWARE_REVISION", sHardwareRevision);
                                }
                                break;
                            #endregion "Hardware Revision Changed"
                            #region "Software Revision Changed"
                            case "SOFTW_VER_MAJOR":
                            case "SOFTW_VER_MINOR":
                            case "SOFTW_VER_REV":
                                {   // Change the software revisions
                                    // All three software parts are reread whichever one changed,
                                    // so the combined string stays consistent.
                                    SoftwareRevisionMajor = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SOFTW_VER_MAJOR"), objCurrentCulture.NumberFormat);
                                    SoftwareRevisionMinor = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SOFTW_VER_MINOR"), objCurrentCulture.NumberFormat);
                                    SoftwareRevisionRelease = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SOFTW_VER_REV"), objCurrentCulture.NumberFormat);

                                    // Changing the Software Revision version numbers

                                    string strTmp1Major = SoftwareRevisionMajor.ToString(objCurrentCulture);
                                    string strTmp1Minor = SoftwareRevisionMinor.ToString(objCurrentCulture);
                                    string strTmp1Release = SoftwareRevisionRelease.ToString(objCurrentCulture);
                                    // Worked example: major 2, minor 0 and revision 15 become
                                    // "02", "00" and "15", giving "02.00.15".
                                    if (strTmp1Major.Length == 1)
                                        strTmp1Major = "0" + strTmp1Major;
                                    if (strTmp1Minor.Length == 1)
                                        strTmp1Minor = "0" + strTmp1Minor;
                                    if (strTmp1Release.Length == 1)
                                        strTmp1Release = "0" + strTmp1Release;
                                    sSoftwareRevision = strTmp1Major + "." + strTmp1Minor + "." + strTmp1Release;
                                    // Written on every notification of any of the three parts,
                                    // even when the resulting string is unchanged.
                                    objDtgItems.PutItemValue("SOFTWARE_REVISION", sSoftwareRevision);
                                }
                                break;
                            #endregion "Software Revision Changed"

                            #region "TAG_DESCR_DATE Changes"
                            // TAG and &&private_PM&&TagName copy into each other in opposite
                            // directions, and so do DESCRIPTOR and &&private_PM&&Descriptor.
                            // Within each pair the first boolean argument is true when the source
                            // is the private item, and the second is true for the tag pair and
                            // false for the descriptor pair.
                            case "TAG":
                                {   // PM or Generic DTM SysVar "TAG" changed
                                    // Copies are skipped during reset to default, so that defaults
                                    // do not overwrite the paired item.
                                    if ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) == 0)
                                        CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("TAG").ItemHandle, objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, false, true);
                                    // The address is copied from the private item on every TAG
                                    // notification, including reset to default, unlike the tag
                                    // copy above. GetItemByName returning null for a missing name
                                    // would throw here and end up in the outer catch.
                                    numTemp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&private_PM&&Address"), objCurrentCulture.NumberFormat);
                                    objRetCode = objDtgItems.PutItemValue("Address", numTemp);
                                }
                                break;
                            case "&&private_PM&&TagName":
                                {
                                    // Same reset guard as for TAG, so defaults loaded into the
                                    // private tag name do not overwrite TAG.
                                    if ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) == 0)
                                        CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, objDtgItems.GetItemByName("TAG").ItemHandle, true, true);
                                }
                                break;
                            case "&&private_PM&&Descriptor":
                                {
                                    if ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) == 0)
                                        CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, objDtgItems.GetItemByName("DESCRIPTOR").ItemHandle, true, false);
                                }
                                break;
                            // DESCRIPTOR is copied even during reset to default, unlike the TAG
                            // and private descriptor cases.
                            case "DESCRIPTOR":
                                // Unlike the other three copy cases, this runs on every
                                // notification, whatever the state flags.
                                CopyStringsBetweenAppletItems(objDtgItems.GetItemByName("DESCRIPTOR").ItemHandle, objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, false, false);
                                break;
                            #endregion "TAG_DESCR_DATE Changes"

                            #region "HART Revision Changed"
                            // The revision is stored in intHARTRevision for every value;
                            // Convert.ToInt32 without a culture uses the thread's current culture
                            // if value is a string.
                            case "CMD_REV":
                                // Only command revision 7 adds the extra records used to identify
                                // upload and download sequences.
                                intHARTRevision = Convert.ToInt32(value);
                                // Worked example: a value of 5 only stores the revision; a value
                                // of 7 stores it and calls
                                // AddRecordstoIdentifyUploadDownoadSequence, once per such
                                // notification.
                                if (intHARTRevision == 7)
                                    AddRecordstoIdentifyUploadDownoadSequence();
                                break;
                            #endregion "HART Revision Changed"

                            #region "HART Protection Changed"
                            case "HART_WRITE_PROTECTION":
                                // Writes back the shadow (second-argument true) value of
                                // HART_WRITE_PROTECTION into the item itself.
                                objDtgItems.PutItemValue("HART_WRITE_PROTECTION", objDtgItems.GetItemCurrentValue("HART_WRITE_PROTECTION", true));
                                break;
                            // This is the only item that passes the read-only change filter at the
                            // top of the method, so the mode and its event follow every read-only
                            // switch.
                            case "HART_READ_ONLY_MODE":
                                {
                                    // Cleared before the read so that, if fncGetUIntValue leaves
                                    // the reference unchanged, the mode becomes the value 0 rather
                                    // than a value left over from earlier.
                                    numReadOnlyMode = 0;
                                    // The mode is read as an unsigned value through the applet
                                    // item manager, using the handle of the notified item.
                                    objAppletItemManager.fncGetUIntValue(lAppletItemHandle, ref numReadOnlyMode);
                                    // The double is truncated to int and then cast to
                                    // ReadOnlyMode; the menu cases below compare against this
                                    // field.
                                    enmHARTReadOnlyMode = (ReadOnlyMode)(int)numReadOnlyMode;
                                    // The handler runs only when something has subscribed to
                                    // ReadOnlyModeChanged.
                                    if (OnHARTReadOnlyModeChanged != null)
                                        HARTReadOnlyModeChanged();
                                }
                                break;
                            // The three menu items share one rule. Convert.ToInt32(value) without
                            // a culture rounds a numeric value to the nearest integer, so only a
                            // value that rounds to 3 triggers the forced disable.
                            case "&&Menu_State&&Resets":
                            case "&&Menu_State&&calibration":
                            case "&&Menu_State&&Simulation":
                                {   // Keep these menus disabled while the device is read only
                                    // A menu that changes to state 3 is forced back to disabled
                                    // while the device is ReadOnly. Resets to default are left
                                    // alone.
                                    if ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) == 0 &&
                                        Convert.ToInt32(value) == 3 &&
                                        enmHARTReadOnlyMode == ReadOnlyMode.ReadOnly)
                                        SetMenuState(MenuState.Disabled, item.ItemName);
                                }
                                break;
                            #endregion "HART Protection Changed"

                            #region "Sensor Changed"
                            // Both sensor types are reread and rounded whichever one changed,
                            // because the allowed device variables and drift detection depend on
                            // the pair.
                            case "SENSORTYPE1":
                            case "SENSORTYPE2":
                                {   // Sensor has changed
                                    // Sensor types are rounded before conversion; Math.Round uses
                                    // ties to even by default, so 244.5 gives 244 and 245.5 gives
                                    // 246.
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                    numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));

                                    // fncGetMeasurmentCategoryFromSensor maps a type to its
                                    // category; the free-style category is then replaced below by
                                    // the category of the sensor's own output unit.
                                    enmSensorType1MeasCategory = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat));
                                    enmSensorType2MeasCategory = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat));

                                    // For Sensor Type NA get the tentative measurement category from Primary Units

                                    if (enmSensorType1MeasCategory == Constants.EnumMeasurementCategory.MCfree)
                                    {
                                        numTemp = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                        enmSensorType1MeasCategory = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numTemp, objCurrentCulture.NumberFormat));
                                    }
                                    if (enmSensorType2MeasCategory == Constants.EnumMeasurementCategory.MCfree)
                                    {
                                        numTemp = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR2"), objCurrentCulture.NumberFormat));
                                        enmSensorType2MeasCategory = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numTemp, objCurrentCulture.NumberFormat));
                                    }

                                    // Common block for Off category of Sensor2
                                    if (enmSensorType1MeasCategory == enmSensorType2MeasCategory)
                                    {
                                        // Reached when both categories match, which also covers
                                        // both being off or both free-style types whose output
                                        // units share a category. Drift detection is only enabled
                                        // on this path.
                                        AllowAllDevVars();
                                        allowDriftDetection = true;
                                    }

                                    else if (enmSensorType1MeasCategory != enmSensorType2MeasCategory && enmSensorType2MeasCategory != Constants.EnumMeasurementCategory.MCoff)
                                    {
                                        // Reached when the categories differ and sensor 2 is not
                                        // off; each sensor's variables are allowed on their own
                                        // and drift detection is turned off.
                                        AllowOnlySingleVars();
                                        allowDriftDetection = false;
                                    }

                                    else
                                    {
                                        // Reached only when sensor 2 is off and sensor 1 is not,
                                        // since equal categories were handled first.
                                        AllowOnlySensor1Vars();
                                        allowDriftDetection = false;
                                    }

                                    // Every later branch in this case keys on strSensorItem rather
                                    // than on item.ItemName, except the unit writes and the PV 0/1
                                    // index, which use the item name directly with the same
                                    // outcome.
                                    if (item.ItemName == "SENSORTYPE1")
                                        strSensorItem = "SENSORTYPE1";
                                    else
                                        strSensorItem = "SENSORTYPE2";

                                    // From here on, numVar3 is the type of the sensor that
                                    // changed. It is also kept in dblSensorTypeTmp, which drives
                                    // the wiring switch further down.
                                    numVar3 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue(strSensorItem), objCurrentCulture.NumberFormat));
                                    // Kept in a field as well, so the value outlives this call;
                                    // within this call only the wiring switch reads it.
                                    dblSensorTypeTmp = numVar3;

                                    // External CJC of sensor 2 is only possible for temperature measurement of sensor 1
                                    if (strSensorItem == "SENSORTYPE1")
                                    {
                                        // The CJC permission for sensor 2 is only recomputed when
                                        // sensor 1 changes. A sensor 1 type with temperature
                                        // category allows it; a free-style type allows it only
                                        // when its output unit is a temperature unit; every other
                                        // type forbids it. A change of sensor 2 leaves it as it
                                        // was.
                                        if (fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCtemperature)
                                        {
                                            if (fncGetMeasurementType(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementType.MTfree)
                                            {
                                                // This unit is not rounded before Convert.ToInt32,
                                                // which rounds half to even itself.
                                                numTemp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                                                if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numTemp, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementCategory.MCtemperature)
                                                    AllowSensor2ExternalCJC();
                                                else
                                                    ForbidSensor2ExternalCJC();
                                            }
                                            else
                                                ForbidSensor2ExternalCJC();
                                        }
                                        else
                                            AllowSensor2ExternalCJC();
                                    }

                                    // Compare the measurement category of the new and the old sensor type
                                    numSensorUnit = fncGetSensorLimitUnit(Convert.ToInt32(numVar3, objCurrentCulture.NumberFormat));
                                    // GetItemOldValue gives the value before this change, so the
                                    // comparison below sees the old and the new type of the same
                                    // sensor; the rounded old type is also kept in a field.
                                    dblOldSensorType = Math.Round(Convert.ToDouble(objDtgItems.GetItemOldValue(strSensorItem), objCurrentCulture.NumberFormat));
                                    enmMeasCategory = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(numVar3, objCurrentCulture.NumberFormat));
                                    // The old and new categories both fall back to the sensor 1
                                    // output unit when free style. Otherwise two free-style types
                                    // would always compare as equal categories.
                                    if (enmMeasCategory == Constants.EnumMeasurementCategory.MCfree)
                                        enmMeasCategory = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                    // Worked example: a change from one temperature type to
                                    // another keeps both categories equal, so the sensor unit
                                    // stays as the user set it; a change from a temperature type
                                    // to a resistance type resets it.
                                    enmOldMeasCategory = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(dblOldSensorType, objCurrentCulture.NumberFormat));
                                    if (enmOldMeasCategory == Constants.EnumMeasurementCategory.MCfree)
                                        enmOldMeasCategory = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));

                                    // The sensor units are reset to the new sensor's limit unit
                                    // only when the category really changed, and not during reset
                                    // to default. This preserves a user-chosen unit within the
                                    // same category.
                                    if (enmMeasCategory != enmOldMeasCategory && (lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) == 0)
                                    {
                                        // numSensorUnit is the limit unit of the new type.
                                        // PRIMARY_SENSOR_UNITS and SECONDARY_SENSOR_UNITS each
                                        // have a case below that can rewrite PRIMARY_UNITS for PV
                                        // selection 0 or 1 when their change is notified.
                                        if (item.ItemName == "SENSORTYPE1")
                                            objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", numSensorUnit);
                                        else
                                            objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", numSensorUnit);
                                    }

                                    // Adjust the primary units to the configured primary variable
                                    numPVSelect = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
                                    // PV selection is read as a double and rounded to int for the
                                    // switch; values without a case label go to the default
                                    // branch.
                                    switch (Convert.ToInt32(numPVSelect, objCurrentCulture.NumberFormat))
                                    {
                                        // For PV select 0 or 1, the primary units follow the
                                        // sensor only when the changed sensor is the one selected
                                        // as PV, because index 0 matches SENSORTYPE1 and index 1
                                        // matches SENSORTYPE2.
                                        case 0:     // S1
                                        case 1:     // S2
                                            // intIndex is a field; it holds the index of the
                                            // sensor that changed so that it can be compared with
                                            // the PV selection.
                                            if (item.ItemName == "SENSORTYPE1")
                                                intIndex = 0;
                                            else
                                                intIndex = 1;
                                            // Worked example: PV selection 1 with SENSORTYPE2
                                            // changed gives index 1 and a match, so the primary
                                            // units are checked; PV selection 0 with SENSORTYPE2
                                            // changed gives no match and the primary units stay.
                                            if (Convert.ToInt32(numPVSelect, objCurrentCulture.NumberFormat) == intIndex)
                                            {
                                                numVar4 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                                // Only the category is compared, so a primary unit
                                                // the user chose inside the right category survives;
                                                // on a mismatch the allowed units are switched to
                                                // the new category before the limit unit is written.
                                                if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar4, objCurrentCulture.NumberFormat)) != enmMeasCategory)
                                                {
                                                    fncAllowPrimaryUnits(enmMeasCategory);
                                                    objDtgItems.PutItemValue("PRIMARY_UNITS", numSensorUnit);
                                                }
                                            }
                                            break;
                                        // For PV select 5 or 6, the allowed primary unit set and
                                        // its value are taken from the measurement type of the
                                        // selected sensor. For free style, the choice between the
                                        // two is made by INPUT_ENG_UNIT_SENSOR1.
                                        case 5:     // S1 A->Ohm
                                        case 6:     // S2 A->Ohm
                                            // numPVSelect is compared as a double against 5 and 6;
                                            // the switch label already guarantees one of the two.
                                            if ((numPVSelect == 5 && strSensorItem == "SENSORTYPE1") ||
                                                (numPVSelect == 6 && strSensorItem == "SENSORTYPE2"))
                                            {
                                                // The measurement type of the changed sensor decides
                                                // the primary unit here. Unlike PV selection 0 or 1,
                                                // these writes happen whenever the selected sensor
                                                // changes, even if PRIMARY_UNITS already holds the
                                                // same code.
                                                switch (fncGetMeasurementType(Convert.ToInt32(numVar3, objCurrentCulture.NumberFormat)))
                                                {
                                                    // Resistor and combi types share the resistance set
                                                    // and code 37, as CFG_PV_SELECT does for the same
                                                    // selections.
                                                    case Constants.EnumMeasurementType.MTresistor:
                                                    case Constants.EnumMeasurementType.MTcombi:
                                                        {
                                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                                            objDtgItems.PutItemValue("PRIMARY_UNITS", 37);
                                                        }
                                                        break;

                                                    // Voltage and linear types share the voltage set and
                                                    // code 36; other measurement types not listed in
                                                    // this switch leave the primary units unchanged.
                                                    case Constants.EnumMeasurementType.MTvoltage:
                                                    case Constants.EnumMeasurementType.MTlinear:
                                                        {
                                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                                            objDtgItems.PutItemValue("PRIMARY_UNITS", 36);
                                                        }
                                                        break;

                                                    case Constants.EnumMeasurementType.MTfree:              // coz free style
                                                        {
                                                            numTemp = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                                            // Worked example: an input unit of 36 gives the
                                                            // voltage set and 36; any other input unit,
                                                            // including 37, gives the resistance set and 37.
                                                            if (numTemp == 36)
                                                            {
                                                                fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                                                objDtgItems.PutItemValue("PRIMARY_UNITS", 36);
                                                            }
                                                            else
                                                            {
                                                                fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                                                objDtgItems.PutItemValue("PRIMARY_UNITS", 37);
                                                            }
                                                        }
                                                        break;

                                                    // A sensor switched off moves the primary units to
                                                    // the off category with code 252.
                                                    case Constants.EnumMeasurementType.MToff:
                                                        {
                                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCoff);
                                                            objDtgItems.PutItemValue("PRIMARY_UNITS", 252);
                                                        }
                                                        break;
                                                }
                                            }
                                            break;
                                        // PV select 8 leaves the primary units untouched when a
                                        // sensor type changes.
                                        case 8:     // Die Temp
                                            break;
                                        // For every other PV select value, only a change of sensor
                                        // 1 can reset the primary units.
                                        default:
                                            // Covers PV selections 2, 3, 4 and 7 and any value
                                            // without its own label. Only the category of the
                                            // current primary unit is compared, so a change of
                                            // sensor 2 never alters the primary units here.
                                            if (strSensorItem == "SENSORTYPE1" &&
                                                fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat)) != enmMeasCategory)
                                            {
                                                fncAllowPrimaryUnits(enmMeasCategory);
                                                objDtgItems.PutItemValue("PRIMARY_UNITS", numSensorUnit);
                                            }
                                            break;
                                    }

                                    // Set the limits of the selected sensor
                                    if ((lStateInfo & ((int)StateInfo.DTGSVItemStateRangeChange |
                                                       (int)StateInfo.DTGSVItemStateSetToDefault |
                                                       (int)StateInfo.DTGSVItemStateReadOnlyChange)) == 0)
                                    {
                                        // The limits come from the changed sensor's new type.
                                        // Writing them goes through the sensor limit cases above,
                                        // which mirror them into the matching _TEMP items when
                                        // notified.
                                        numLowLimitSensor = fncGetSensorLowLimit(Convert.ToInt32(numVar3, objCurrentCulture.NumberFormat));
                                        numHighLimitSensor = fncGetSensorHighLimit(Convert.ToInt32(numVar3, objCurrentCulture.NumberFormat));
                                        numMinSpanSensor = fncGetSensorMinSpan(Convert.ToInt32(numVar3, objCurrentCulture.NumberFormat));
                                        // strSensorItem decides which of the two limit sets is
                                        // written; both sets are never written in one call.
                                        if (strSensorItem == "SENSORTYPE1")
                                        {
                                            objDtgItems.PutItemValue("PRIMARY_SENSOR_LOW_LIMIT", numLowLimitSensor);
                                            objDtgItems.PutItemValue("PRIMARY_SENSOR_HIGH_LIMIT", numHighLimitSensor);
                                            objDtgItems.PutItemValue("PRIMARY_SENSOR_MIN_SPAN", numMinSpanSensor);
                                        }
                                        else
                                        {
                                            objDtgItems.PutItemValue("SECONDARY_SENSOR_LOW_LIMIT", numLowLimitSensor);
                                            objDtgItems.PutItemValue("SECONDARY_SENSOR_HIGH_LIMIT", numHighLimitSensor);
                                            objDtgItems.PutItemValue("SECONDARY_SENSOR_MIN_SPAN", numMinSpanSensor);
                                        }
                                    }

                                    // Set measurement type and the allowed wiring
                                    switch (fncGetMeasurementType(Convert.ToInt32(dblSensorTypeTmp, objCurrentCulture.NumberFormat)))
                                    {
                                        // The measurement type codes written per type are:
                                        // resistor 0, voltage 1, combi 2, free style 3, linear 4
                                        // and off 5, into MEASTYPE_RUI1 or MEASTYPE_RUI2 depending
                                        // on the changed sensor. The input unit case later passes
                                        // these item names to isVoltage, isResistor and
                                        // isFreeStyle.
                                        case Constants.EnumMeasurementType.MTresistor:
                                            if (strSensorItem == "SENSORTYPE1")
                                                objDtgItems.PutItemValue("MEASTYPE_RUI1", 0);
                                            else
                                                objDtgItems.PutItemValue("MEASTYPE_RUI2", 0);
                                            // A resistor type on either sensor opens all sensor 1
                                            // wirings before the sensor 2 rules below are applied.
                                            AllowSensor1WireAll();
                                            // The resistor wiring permissions for sensor 2 depend
                                            // on how sensor 1 is wired. With 2 or 3 wires, sensor
                                            // 2 can still take a resistor; otherwise it is voltage
                                            // only.
                                            numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                            // Worked example: sensor 1 changed to a resistor while
                                            // WIRE_NUMBER1 is 3 allows both resistor and voltage
                                            // for sensor 2; with 4 wires sensor 2 may only take
                                            // voltage.
                                            if (strSensorItem == "SENSORTYPE1")
                                            {
                                                if (numVar2 == 2 || numVar2 == 3)
                                                {
                                                    AllowResistorForSensor2();
                                                    AllowVoltageForSensor2();
                                                }
                                                else
                                                {
                                                    AllowVoltageForSensor2();
                                                    ForbidResistorsForSensor2();
                                                }
                                            }
                                            else if (strSensorItem == "SENSORTYPE2")
                                            {
                                                // When sensor 2 becomes a resistor, its wiring
                                                // follows sensor 1's wire count: 2 gives two-wire, 3
                                                // gives three-wire, and any other count makes no
                                                // wiring call for sensor 2.
                                                if (numVar2 == 2)
                                                    AllowSensor2Wire2();
                                                else if (numVar2 == 3)
                                                    AllowSensor2Wire3();
                                            }
                                            break;

                                        // AllowSensor2WireAll is called before the branch for both
                                        // sensors, so the second call on the sensor 2 path repeats
                                        // it.
                                        case Constants.EnumMeasurementType.MTvoltage:
                                            AllowSensor2WireAll();
                                            if (strSensorItem == "SENSORTYPE1")
                                                objDtgItems.PutItemValue("MEASTYPE_RUI1", 1);
                                            else
                                                objDtgItems.PutItemValue("MEASTYPE_RUI2", 1);
                                            if (strSensorItem == "SENSORTYPE1")
                                            {
                                                AllowVoltageForSensor2();
                                                ForbidResistorsForSensor2();
                                            }
                                            else if (strSensorItem == "SENSORTYPE2")
                                                AllowSensor2WireAll();
                                            break;

                                        // For a combi type, sensor 1 is limited to four-wire
                                        // before the branch, whichever sensor changed.
                                        case Constants.EnumMeasurementType.MTcombi:
                                            AllowSensor1Wire4();
                                            if (strSensorItem == "SENSORTYPE1")
                                                objDtgItems.PutItemValue("MEASTYPE_RUI1", 2);
                                            else
                                                objDtgItems.PutItemValue("MEASTYPE_RUI2", 2);
                                            if (strSensorItem == "SENSORTYPE1")
                                            {
                                                ForbidResistorsForSensor2();
                                                ForbidVoltageForSensor2();
                                                ForbidFreeStyleForSensor2();
                                                // Writing 4 into WIRE_NUMBER1 reaches the
                                                // WIRE_NUMBER1 case if it is notified; a combi
                                                // sensor 1 is neither free style nor resistor there,
                                                // so that case makes no further changes.
                                                AllowSensor2WireAll();
                                                // A combi sensor 1 is forced to four-wire, and
                                                // sensor 2 loses resistor, voltage and free style.
                                                objDtgItems.PutItemValue("WIRE_NUMBER1", 4);
                                            }
                                            break;

                                        // Linear types get the same sensor 2 rules as voltage
                                        // types, but also reopen all sensor 1 wirings.
                                        case Constants.EnumMeasurementType.MTlinear:
                                            if (strSensorItem == "SENSORTYPE1")
                                                objDtgItems.PutItemValue("MEASTYPE_RUI1", 4);
                                            else
                                                objDtgItems.PutItemValue("MEASTYPE_RUI2", 4);
                                            AllowSensor1WireAll();
                                            if (strSensorItem == "SENSORTYPE1")
                                            {
                                                AllowVoltageForSensor2();
                                                ForbidResistorsForSensor2();
                                            }
                                            else if (strSensorItem == "SENSORTYPE2")
                                                AllowSensor2WireAll();
                                            break;

                                        // Switching sensor 1 off only reopens all sensor 2
                                        // wirings; switching sensor 2 off only writes its
                                        // measurement type code.
                                        case Constants.EnumMeasurementType.MToff:
                                            if (strSensorItem == "SENSORTYPE1")
                                                objDtgItems.PutItemValue("MEASTYPE_RUI1", 5);
                                            else
                                                objDtgItems.PutItemValue("MEASTYPE_RUI2", 5);
                                            if (strSensorItem == "SENSORTYPE1")
                                                AllowSensor2WireAll();
                                            break;

                                        case Constants.EnumMeasurementType.MTfree:
                                            if (strSensorItem == "SENSORTYPE1")
                                                objDtgItems.PutItemValue("MEASTYPE_RUI1", 3);
                                            else
                                                objDtgItems.PutItemValue("MEASTYPE_RUI2", 3);
                                            // numVar1 and numVar2 are reused here for the sensor 1
                                            // input unit and wire count; the sensor types they
                                            // held earlier are no longer needed.
                                            numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                            numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                            if (strSensorItem == "SENSORTYPE1")
                                            {
                                                AllowSensor2WireAll();
                                                // Worked example: input unit 37 with 3 wires allows
                                                // voltage and resistor for sensor 2; input unit 36,
                                                // or a four-wire sensor 1 with any unit, allows
                                                // voltage only.
                                                if (numVar1 == 36 || numVar2 == 4)
                                                {
                                                    AllowVoltageForSensor2();
                                                    ForbidResistorsForSensor2();
                                                }
                                                else
                                                {
                                                    AllowVoltageForSensor2();
                                                    AllowResistorForSensor2();
                                                }
                                            }
                                            else if (strSensorItem == "SENSORTYPE2")
                                            {
                                                // When sensor 2 becomes free style: input unit 36
                                                // opens all wirings; otherwise two wires on sensor 1
                                                // give two-wire, and any other count, including 4,
                                                // gives three-wire.
                                                if (numVar1 == 36)
                                                    AllowSensor2WireAll();
                                                else if (numVar2 == 2)
                                                    AllowSensor2Wire2();
                                                else
                                                    AllowSensor2Wire3();
                                            }
                                            break;
                                    }
                                }
                                break;
                            #endregion "Sensor Changed"

                            #region "Wire Number Changed"
                            case "WIRE_NUMBER1":
                                {
                                    // Wiring rules are not reapplied during reset to default.
                                    if ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) > 0)
                                        break;

                                    // The sensor 1 type is read fresh; the new wire count is read
                                    // again from WIRE_NUMBER1 below rather than taken from value.
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                    // Free-style sensor 1 leaves the method here, so the resistor
                                    // rules below never run for it.
                                    if (fncGetMeasurementType(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementType.MTfree)
                                    {
                                        // This is the case for free style Parameterization
                                        numTemp = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                                        // The input unit is compared without rounding here, so
                                        // only a value of exactly 36.0 takes the voltage branch.
                                        if (numTemp == 36.0)
                                        {
                                            // For voltage allow only two wire
                                            AllowSensor2WireAll();			// in fact no selection possible
                                            AllowVoltageForSensor2();
                                            ForbidResistorsForSensor2();
                                        }
                                        else
                                        {
                                            // sensortype voltage or resistance
                                            AllowVoltageForSensor2();
                                            AllowResistorForSensor2();
                                            numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                            // Worked example: with 4 wires and a non-voltage input
                                            // unit, voltage and resistors are first allowed and
                                            // then resistors are forbidden again and all wirings
                                            // opened; the forbid is issued last.
                                            if (numVar2 == 2)
                                                AllowSensor2Wire2();
                                            else if (numVar2 == 3)
                                                AllowSensor2Wire3();
                                            else
                                            {
                                                ForbidResistorsForSensor2();
                                                AllowSensor2WireAll();
                                            }
                                        }
                                        // Returning here also skips the group check after the
                                        // switch, so a wire change on a free-style sensor never
                                        // reaches OnItemListChanged.
                                        return ViewResult.NoView;
                                    }

                                    // Only resistor types react further; voltage, combi, linear
                                    // and off types leave the sensor 2 permissions as they were.
                                    if (fncGetMeasurementType(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementType.MTresistor)
                                    {
                                        numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                        // numVar1 now holds the wire count, not the type. Worked
                                        // example: 4 wires give all sensor 2 wirings with voltage
                                        // only; 3 give three-wire with both; 2 or any other count
                                        // give two-wire with both.
                                        if (numVar1 == 4)
                                        {
                                            AllowSensor2WireAll();
                                            AllowVoltageForSensor2();
                                            ForbidResistorsForSensor2();
                                        }
                                        else if (numVar1 == 3)
                                        {
                                            AllowSensor2Wire3();
                                            AllowVoltageForSensor2();
                                            AllowResistorForSensor2();
                                        }
                                        else
                                        {
                                            AllowSensor2Wire2();
                                            AllowVoltageForSensor2();
                                            AllowResistorForSensor2();
                                        }
                                    }
                                }
                                break;
                            #endregion "Wire Number Changed"

                            #region "Input unit of Sensor 1 Changed"
                            case "INPUT_ENG_UNIT_SENSOR1":
                                {   // ENG UNITS (INPUT) OF SENSOR 1 changed
                                    // The sensor 2 input unit is kept equal to sensor 1, and it is
                                    // written only if it differs, to avoid a needless
                                    // notification.
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR2"), objCurrentCulture.NumberFormat));
                                    // The stored sensor 2 unit is rounded while the new value is
                                    // not, so a fractional value would always differ and be
                                    // written.
                                    if (numVar1 != Convert.ToDouble(value, objCurrentCulture.NumberFormat))
                                        objDtgItems.PutItemValue("INPUT_ENG_UNIT_SENSOR2", value);

                                    // Returning here for type 0 also skips the primary unit update
                                    // and the group check at the end.
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                    // A sensor 1 type of 0 leaves the method before any sensor 2
                                    // permissions are changed.
                                    if (numVar1 == 0)
                                        return ViewResult.NoView;

                                    // numVar2 is the sensor 1 wire count. The free-style
                                    // permission for sensor 2 follows the first matching rule: a
                                    // voltage sensor 1 with a resistance unit, a four-wire
                                    // resistor sensor 1 with a resistance unit, or sensor type 253
                                    // forbid it; every other combination allows it.
                                    numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                    // value is cast directly to double, so this handler relies on
                                    // the item delivering a boxed double.
                                    if (isVoltage("MEASTYPE_RUI1") && isResUnit((double)value))
                                        ForbidFreeStyleForSensor2();
                                    else if (isResistor("MEASTYPE_RUI1") && isResUnit((double)value) && numVar2 == 4)
                                        //coz only this 4 wire resistance will work in free style,  2 wire ,3 wire and resistance will not output correct values
                                        ForbidFreeStyleForSensor2();
                                    else if (numVar1 == 253.0)
                                        ForbidFreeStyleForSensor2();
                                    else
                                        AllowFreeStyleForSensor2();

                                    // For sensor types 244 to 248, the input unit decides whether
                                    // sensor 2 may take resistors and which wirings are allowed.
                                    if ((double)value == 36 && numVar1 >= 244.0 && numVar1 <= 248.0)
                                    {
                                        // Worked example: type 246 with input unit 36 allows
                                        // voltage only and all wirings for sensor 2.
                                        AllowVoltageForSensor2();
                                        ForbidResistorsForSensor2();
                                        AllowSensor2WireAll();
                                    }
                                    else if ((double)value == 37 && numVar1 >= 244.0 && numVar1 <= 248.0)
                                    {
                                        // Worked example: type 246 with input unit 37 and 4 wires
                                        // first allows both, then forbids resistors and opens all
                                        // wirings. numVar1 is overwritten with the wire count
                                        // here, which is safe because it is reassigned before its
                                        // next read.
                                        AllowVoltageForSensor2();
                                        AllowResistorForSensor2();
                                        numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                        if (numVar1 == 2.0)
                                            AllowSensor2Wire2();
                                        else if (numVar1 == 3.0)
                                            AllowSensor2Wire3();
                                        else
                                        {
                                            ForbidResistorsForSensor2();
                                            AllowSensor2WireAll();
                                        }
                                    }
                                    else if ((double)value == 37 && isFreeStyle("MEASTYPE_RUI1") ||
                                        (double)value == 37 && isFreeStyle("MEASTYPE_RUI2"))
                                    {
                                        // Reached for input unit 37 when either sensor is free
                                        // style and sensor 1 is not a type from 244 to 248. A wire
                                        // count other than 2, 3 or 4 makes no change; 4 also
                                        // forbids free style, which may undo the allow made above.
                                        numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat));
                                        if (numVar1 == 2.0)
                                            AllowSensor2Wire2();
                                        else if (numVar1 == 3.0)
                                            AllowSensor2Wire3();
                                        else if (numVar1 == 4)
                                        {
                                            ForbidFreeStyleForSensor2();
                                            ForbidResistorsForSensor2();
                                            AllowSensor2WireAll();
                                        }
                                    }

                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat));
                                    // When free style is PV in A->Ohm mode (5 for sensor 1, 6 for
                                    // sensor 2), the primary units take the new input unit and its
                                    // category.
                                    if ((isFreeStyle("MEASTYPE_RUI1") && (numVar1 == 5.0)) ||
                                        (isFreeStyle("MEASTYPE_RUI2") && (numVar1 == 6.0)))
                                    {
                                        // Both branches write the new input unit itself into
                                        // PRIMARY_UNITS; only the allowed set differs. Any unit
                                        // other than exactly 36, such as 37, selects the
                                        // resistance set.
                                        if ((double)value == 36)
                                        {
                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", value);
                                        }
                                        else
                                        {
                                            fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", value);
                                        }
                                    }
                                }
                                break;
                            #endregion "Input unit of Sensor 1 Changed"

                            #region "Input unit of Sensor 2 Changed"
                            // The sensor 2 input unit always reverts to that of sensor 1, so a
                            // direct edit of sensor 2 does not stick.
                            case "INPUT_ENG_UNIT_SENSOR2":
                                {   // ENG UNITS (INPUT) OF SENSOR 2
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                    numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR2"), objCurrentCulture.NumberFormat));
                                    // Worked example: sensor 1 at 37 and sensor 2 edited to 36
                                    // writes 37 back into sensor 2; if that write is notified
                                    // again, both now match and nothing more is written.
                                    if (numVar1 != numVar2)
                                        objDtgItems.PutItemValue("INPUT_ENG_UNIT_SENSOR2", numVar1);
                                }
                                break;
                            #endregion "Input unit of Sensor 2 Changed"


                            #region "Output unit of Sensor 1/2 Changed"
                            // Sensor 2's output unit is forced to sensor 1's on every change of
                            // either item, so from here on numVar1 stands for both output units.
                            case "OUTPUT_ENG_UNIT_SENSOR1":
                            case "OUTPUT_ENG_UNIT_SENSOR2":
                                {   // ENG units (OUTPUT) for sensor 1 and 2 have changed
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                    numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR2"), objCurrentCulture.NumberFormat));

                                    // Based on the Primary Unit strings
                                    if (numVar2 != numVar1)
                                        objDtgItems.PutItemValue("OUTPUT_ENG_UNIT_SENSOR2", numVar1);

                                    // Based on the measurement category
                                    numVar2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
                                    // numVar2 holds the sensor 1 type here, not rounded. The
                                    // external CJC rule is only recomputed for a free-style sensor
                                    // 1; other sensor 1 types leave the permission unchanged.
                                    if (fncGetMeasurementType(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementType.MTfree)
                                    {
                                        if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)) == Constants.EnumMeasurementCategory.MCtemperature)
                                            AllowSensor2ExternalCJC();
                                        else
                                            ForbidSensor2ExternalCJC();
                                    }

                                    enmSensorType1MeasCategory = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat));
                                    // A free-style sensor takes its sensor units from the sensor 1
                                    // output unit, and its category is derived from that unit for
                                    // the variable permissions below.
                                    if (enmSensorType1MeasCategory == Constants.EnumMeasurementCategory.MCfree)
                                    {
                                        // For a free-style sensor the sensor units take the shared
                                        // output unit; for other types the sensor units are left
                                        // alone and their category comes from the type.
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", numVar1);
                                        enmSensorType1MeasCategory = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat));
                                    }

                                    numVar2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat);
                                    enmSensorType2MeasCategory = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat));
                                    if (enmSensorType2MeasCategory == Constants.EnumMeasurementCategory.MCfree)
                                    {
                                        objDtgItems.PutItemValue("SECONDARY_SENSOR_UNITS", numVar1);
                                        enmSensorType2MeasCategory = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat));
                                    }

                                    // Same decision as in the sensor type case, but here drift
                                    // detection is not touched. Worked example: free-style sensor
                                    // 1 with a temperature unit and sensor 2 of a temperature type
                                    // give equal categories and all variables are allowed.
                                    if (enmSensorType1MeasCategory == enmSensorType2MeasCategory)
                                        AllowAllDevVars();
                                    else if (enmSensorType2MeasCategory == Constants.EnumMeasurementCategory.MCoff)
                                        AllowOnlySensor1Vars();
                                    else
                                        AllowOnlySingleVars();

                                    // For free style measurement category change the measurement unit to the primary unit's measurement category
                                    numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat));
                                    // For PV select 0, 2, 3, 4 or 7, a free-style sensor 1 drives
                                    // the primary units. For PV select 1, a free-style sensor 2
                                    // does. The primary units are rewritten only when their
                                    // category differs from the output unit.
                                    if (numVar2 >= 0.0 && numVar2 <= 4.0 || numVar2==7.0)
                                                {
                                        // The outer range 0 to 4 includes 1, so this inner check
                                        // sends PV selection 1 to the block below instead. PV
                                        // selections 5, 6, 8 and any other value reach neither
                                        // block.
                                        if(numVar2!=1)
                                        {
                                        if (isFreeStyle("MEASTYPE_RUI1"))
                                        {
                                            // The allowed set is refreshed before the comparison,
                                            // so it follows the output unit even when
                                            // PRIMARY_UNITS keeps its value because the category
                                            // already matches.
                                            fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)));
                                            numVar3 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                            if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar3, objCurrentCulture.NumberFormat)) != fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)))
                                                objDtgItems.PutItemValue("PRIMARY_UNITS", numVar1);
                                                }
                                                                        }
                                                }
                                    if (numVar2 == 1.0)

                                    {
                                        if (isFreeStyle("MEASTYPE_RUI2"))
                                        {
                                            // Sensor 2 is compared with the sensor 1 output unit,
                                            // which is correct here because the sensor 2 output
                                            // unit was forced equal to it at the top of this case.
                                            fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)));
                                            numVar3 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                            if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar3, objCurrentCulture.NumberFormat)) != fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)))
                                                objDtgItems.PutItemValue("PRIMARY_UNITS", numVar1);
                                        }
                                    }
                                }


                                break;

                            #endregion "Output unit of Sensor 1/2 Changed"

                            #region "Fixpoint Changed"
                            // Only the first and last point of each of the five tables have labels
                            // here; changes of the other points take the default branch.
                            case "FIXPOINT_TABLE0_VALUE0_y": case "FIXPOINT_TABLE0_VALUE31_Y": case "FIXPOINT_TABLE1_VALUE0_Y":
                            case "FIXPOINT_TABLE1_VALUE31_Y": case "FIXPOINT_TABLE2_VALUE0_Y": case "FIXPOINT_TABLE2_VALUE31_Y":
                            case "FIXPOINT_TABLE3_VALUE0_Y": case "FIXPOINT_TABLE3_VALUE31_Y": case "FIXPOINT_TABLE4_VALUE0_Y":
                            case "FIXPOINT_TABLE4_VALUE31_Y":
                                {   // Enumeration values of value 244-248 are being changed
                                    // Fixpoint end-point changes are ignored during resets and
                                    // read-only changes.
                                    if ((lStateInfo & ((int)StateInfo.DTGSVItemStateSetToDefault |
                                                       (int)StateInfo.DTGSVItemStateReadOnlyChange)) > 0)
                                        break;

                                    // Table n is tied to sensor type 244 + n. For example, table 2
                                    // matches type 246. The limits are recalculated for whichever
                                    // sensor uses that table, with sensor 1 checked first.
                                    if (item.ItemName == "FIXPOINT_TABLE0_VALUE0_y" || item.ItemName == "FIXPOINT_TABLE0_VALUE31_Y")
                                        numVar2 = 0;
                                    else if (item.ItemName == "FIXPOINT_TABLE1_VALUE0_Y" || item.ItemName == "FIXPOINT_TABLE1_VALUE31_Y")
                                        numVar2 = 1;
                                    else if (item.ItemName == "FIXPOINT_TABLE2_VALUE0_Y" || item.ItemName == "FIXPOINT_TABLE2_VALUE31_Y")
                                        numVar2 = 2;
                                    else if (item.ItemName == "FIXPOINT_TABLE3_VALUE0_Y" || item.ItemName == "FIXPOINT_TABLE3_VALUE31_Y")
                                        numVar2 = 3;
                                    else
                                        numVar2 = 4;

                                    // Worked example: FIXPOINT_TABLE3_VALUE31_Y gives table 3,
                                    // which matches type 247. If SENSORTYPE1 is 247 the primary
                                    // limits are recalculated; sensor 2 is only checked when
                                    // sensor 1 did not match, so if both use the same table only
                                    // the primary limits are updated in this call.
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                    if (numVar1 == 244.0 + numVar2)
                                    {
                                        // The limits are recalculated from the sensor type; the
                                        // changed fixpoint value itself is not read here.
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_LOW_LIMIT", fncGetSensorLowLimit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)));
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_HIGH_LIMIT", fncGetSensorHighLimit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)));
                                        objDtgItems.PutItemValue("PRIMARY_SENSOR_MIN_SPAN", fncGetSensorMinSpan(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)));
                                    }
                                    else
                                    {
                                        numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                        if (numVar1 == 244.0 + numVar2)
                                        {
                                            objDtgItems.PutItemValue("SECONDARY_SENSOR_LOW_LIMIT", fncGetSensorLowLimit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)));
                                            objDtgItems.PutItemValue("SECONDARY_SENSOR_HIGH_LIMIT", fncGetSensorHighLimit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)));
                                            objDtgItems.PutItemValue("SECONDARY_SENSOR_MIN_SPAN", fncGetSensorMinSpan(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)));
                                        }
                                    }
                                }
                                break;
                            #endregion "Fixpoint Changed"

                            #region "Primary Unit Changed"
                            case "PRIMARY_UNITS":
                                {   // Write the same value into PRIMARY_RANGE_UNITS
                                    // The range units follow the primary units unless this is a
                                    // range or read-only change. A bound recalculation from the
                                    // old to the new unit happens only for raw-value
                                    // notifications.
                                    if ((lStateInfo & ((int)StateInfo.DTGSVItemStateRangeChange |
                                                       (int)StateInfo.DTGSVItemStateReadOnlyChange)) <= 0)
                                    {
                                        // Both units are rounded before comparison, so
                                        // PRIMARY_RANGE_UNITS is written only when it really
                                        // differs.
                                        numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                        numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_UNITS"), objCurrentCulture.NumberFormat));
                                        if (numVar1 != numVar2)
                                            objDtgItems.PutItemValue("PRIMARY_RANGE_UNITS", numVar1);

                                        // Adjust sensor limits inside the record if needed
                                        if ((lStateInfo & (int)StateInfo.DTGSVItemStateRawValue) > 0)
                                        {
                                            // Worked example: a raw-value change of the primary
                                            // unit from 36 to 37 calls fncRecalculateBounds(36,
                                            // 37) with the old and the new unit in that order.
                                            numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemOldValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                            fncRecalculateBounds(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat),
                                              Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat));
                                        }
                                    }

                                    // The drift limit unit is not touched during reset to default.
                                    // It follows the primary unit when that unit is a resistance
                                    // or voltage unit, and otherwise gets 32.
                                    if ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) > 0)
                                        break;

                                    // Convert the measuring units for drift


                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                    // Only the sign of the rounded primary unit gates this; the
                                    // unit test itself uses value cast to double. Worked example:
                                    // a resistance or voltage unit is copied into DriftLimitUnit,
                                    // any other positive unit writes 32, and a unit of 0 or below
                                    // leaves the drift unit unchanged.
                                    if (numVar1 > 0.0)

                                    {
                                        if (isResUnit((double)value) || isVolUnit((double)value))
                                            objDtgItems.PutItemValue("DriftLimitUnit", value);
                                        else
                                            objDtgItems.PutItemValue("DriftLimitUnit", 32);

                                    }
                                }
                                break;

                            #endregion "Primary Unit Changed"
                            #region "Config PV Select Changed"
                            case "CFG_PV_SELECT":
                                {   // Configure sensor changed
                                    // Each PV selection re-derives the primary units from the
                                    // sensor or sensors it uses. They are rewritten only when
                                    // their current category does not match.
                                    numPVSelect = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
                                    // Each branch first compares categories and leaves the primary
                                    // units alone on a match, so switching the PV selection
                                    // between sensors of the same category keeps the user's unit.
                                    switch (Convert.ToInt32(numPVSelect, objCurrentCulture.NumberFormat))
                                    {
                                        case 0:     // S1
                                        case 1:     // S2
                                            // PV selection 0 uses sensor 1 and 1 uses sensor 2.
                                            if (Convert.ToInt32(numPVSelect, objCurrentCulture.NumberFormat) == 0)
                                            {
                                                numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                            }
                                            else
                                            {
                                                numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));
                                            }
                                            enmMeasCategory = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat));

                                            // For Sensor Type NA get the tentative measurement category from Primary Units
                                            if (enmMeasCategory == Constants.EnumMeasurementCategory.MCfree)
                                            {
                                                numTemp = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                                enmMeasCategory = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numTemp, objCurrentCulture.NumberFormat));
                                            }

                                            numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                            // Worked example: selecting sensor 2 with a resistance
                                            // type while PRIMARY_UNITS holds a resistance unit
                                            // changes nothing.
                                            if (enmMeasCategory == fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat)))
                                                break;

                                            fncAllowPrimaryUnits(enmMeasCategory);
                                            // The new unit is the limit unit of the sensor type
                                            // itself; for a free-style type only the category
                                            // falls back to the output unit, not the unit written
                                            // here.
                                            numVar2 = fncGetSensorLimitUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat));
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", numVar2);
                                            break;
                                        case 2:     // S1+/-S2
                                        case 3:     // S1-S2
                                        case 4:     // High 
                                        case 7:     // ResistorPO
                                            // For combined PV selections, only sensor 1 determines
                                            // the category. Unlike in the 0/1 case, a free-style
                                            // sensor 1 gets no fallback to its output unit here.
                                            numVar1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat);
                                            // numVar1 is not rounded here; Convert.ToInt32 rounds
                                            // it half to even.
                                            enmMeasCategory = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat));
                                            numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                            if (enmMeasCategory == fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat)))
                                                break;
                                            fncAllowPrimaryUnits(enmMeasCategory);
                                            numVar2 = fncGetSensorLimitUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat));
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", numVar2);
                                            break;
                                        case 5:     // S1 A->Ohm
                                        case 6:     // S2 A->Ohm
                                            // The switch label guarantees 5 or 6, so one of the
                                            // two sensor types is always read.
                                            if (Convert.ToInt32(numPVSelect, objCurrentCulture.NumberFormat) == 5)
                                                numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE1"), objCurrentCulture.NumberFormat));
                                            else if (Convert.ToInt32(numPVSelect, objCurrentCulture.NumberFormat) == 6)
                                                numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("SENSORTYPE2"), objCurrentCulture.NumberFormat));

                                            numTemp = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                            // Measurement types without a label here leave the
                                            // primary units unchanged.
                                            switch (fncGetMeasurementType(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)))
                                            {
                                                case Constants.EnumMeasurementType.MTvoltage:
                                                case Constants.EnumMeasurementType.MTlinear:
                                                    // Writes only when the category is not already
                                                    // voltage, unlike the same PV selections in the
                                                    // sensor type case, which write on every change.
                                                    if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numTemp, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCvoltage)
                                                    {
                                                        fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                                        objDtgItems.PutItemValue("PRIMARY_UNITS", 36);
                                                    }
                                                    break;

                                                case Constants.EnumMeasurementType.MTresistor:
                                                case Constants.EnumMeasurementType.MTcombi:
                                                    if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numTemp, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCresistance)
                                                    {
                                                        fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                                        objDtgItems.PutItemValue("PRIMARY_UNITS", 37);
                                                    }
                                                    break;

                                                case Constants.EnumMeasurementType.MTfree:              // coz free style
                                                    // For free style the category of the sensor 1 input
                                                    // unit decides; a resistance category writes 37 and
                                                    // any other category writes 36, after the allowed
                                                    // set has been switched to that category.
                                                    numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));
                                                    enmMeasCategory = fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat));
                                                    if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numTemp, objCurrentCulture.NumberFormat)) != enmMeasCategory)
                                                    {
                                                        fncAllowPrimaryUnits(enmMeasCategory);
                                                        if (enmMeasCategory == Constants.EnumMeasurementCategory.MCresistance)
                                                            objDtgItems.PutItemValue("PRIMARY_UNITS", 37);
                                                        else
                                                            objDtgItems.PutItemValue("PRIMARY_UNITS", 36);
                                                    }
                                                    break;		//actually allow Volt and Ohm

                                                case Constants.EnumMeasurementType.MToff:
                                                    // An off sensor moves the primary units to the off
                                                    // category with code 252 unless they are already in
                                                    // it.
                                                    if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numTemp, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCoff)
                                                    {
                                                        fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCoff);
                                                        objDtgItems.PutItemValue("PRIMARY_UNITS", 252);
                                                    }
                                                    break;
                                            }
                                            break;
                                        case 8:     // Die Temp
                                            numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                            // PV selection 8 always needs a temperature unit; 32
                                            // is written only when the current unit has another
                                            // category. Selections above 8 have no label and
                                            // change nothing.
                                            if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar1, objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCtemperature)
                                            {
                                                fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCtemperature);
                                                objDtgItems.PutItemValue("PRIMARY_UNITS", 32);
                                            }

                                            break;
                                    }
                                }
                                break;
                            #endregion "Config PV Select Changed"
                            #region "Primary Sensor Units Changed"
                            case "PRIMARY_SENSOR_UNITS":
                                {   // PRIMARY_SENSOR_UNITS
                                    // Range and read-only changes leave the primary units
                                    // untouched; reset to default does not stop this case.
                                    if ((lStateInfo & ((int)StateInfo.DTGSVItemStateRangeChange |
                                                       (int)StateInfo.DTGSVItemStateReadOnlyChange)) > 0)
                                        break;

                                    // Other PV selections ignore a change of the primary sensor
                                    // units.
                                    numVar3 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat));
                                    // Primary sensor units drive the primary units only when PV
                                    // select is 0. During reset to default they are rewritten even
                                    // if the category already matches.
                                    if (numVar3 == 0)        // Primary paprameter has changed, change the primary units accordingly
                                    {
                                        numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                        // Both categories are converted to double so they can be
                                        // compared as numbers. Worked example: during reset to
                                        // default the primary units are rewritten even when both
                                        // categories match.
                                        numVar4 = Convert.ToDouble(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(value, objCurrentCulture.NumberFormat)), objCurrentCulture.NumberFormat);
                                        numVar5 = Convert.ToDouble(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(numVar2, objCurrentCulture.NumberFormat)), objCurrentCulture.NumberFormat);
                                        if (numVar4 != numVar5 || ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) > 0))
                                        {
                                            // Different or sensortype has changed
                                            fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(value, objCurrentCulture.NumberFormat)));
                                            // Convert.ToInt32 rounds value to the nearest integer,
                                            // ties to even, before it is written.
                                            objDtgItems.PutItemValue("PRIMARY_UNITS", Convert.ToInt32(value, objCurrentCulture.NumberFormat));
                                        }
                                    }
                                }
                                break;

                            #endregion "Primary Sensor Units Changed"
                            #region "Secondary Sensor Units Changed"
                            case "SECONDARY_SENSOR_UNITS":
                                {   // SECONDARY_SENSOR_UNITS
                                    // Same guard as for the primary sensor units.
                                    if ((lStateInfo & ((int)StateInfo.DTGSVItemStateRangeChange |
                                                       (int)StateInfo.DTGSVItemStateReadOnlyChange)) > 0)
                                        break;

                                    // Primary paprameter has changed, change the primary units accordingly
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat));
                                    // Secondary sensor units drive the primary units only when PV
                                    // select is 1, and only if the value differs.
                                    if (numVar1 != 1.0)
                                        break;

                                    numVar2 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                    // Unlike the primary case, the units themselves are compared
                                    // rather than their categories, so any different unit, even
                                    // one in the same category, is copied into PRIMARY_UNITS.
                                    if (Convert.ToInt32(value, objCurrentCulture.NumberFormat) == numVar2)
                                        break;

                                    // The allowed set is switched to the category of the new unit
                                    // before the unit is written.
                                    fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(value, objCurrentCulture.NumberFormat)));
                                    objDtgItems.PutItemValue("PRIMARY_UNITS", Convert.ToInt32(value, objCurrentCulture.NumberFormat));

                                }
                                break;
                            #endregion "Secondary Sensor Units Changed"

                            #region "Error Signaling changed"
                            case "ErrorSignalingText":
                                {
                                    // Skips when the change came from the ErrorSignaling handler's
                                    // own write-back, or from a reset to default, so a derived
                                    // value is not rounded and written again.
                                    if (blnRecProtection || (lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) != 0)
                                        break;
                                    // The current text value is read as a double; a value that
                                    // cannot be converted throws and ends in the outer catch.
                                    numVar1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("ErrorSignalingText"), objCurrentCulture.NumberFormat);
                                    // Snaps the text value to whole or half steps and stores twice
                                    // that in ErrorSignaling. For example, 3.0 gives 6 and 2.5
                                    // gives 5. A value of 3.3 rounds up to 3.5 and gives 7, while
                                    // 3.7 rounds up to 4 and gives 8. Values are always rounded
                                    // upward to the next half, never downward.
                                    numVar2 = Convert.ToDouble(Math.Round(numVar1, 1));
                                    // Math.Round with one digit rounds ties to even. Truncate cuts
                                    // toward zero, so the fraction of a negative value is
                                    // negative: -2.3 gives -2 and a fraction of about -0.3, which
                                    // takes the else branch and becomes -1.5, stored as -3.
                                    numRounded = Math.Truncate(numVar2);
                                    numFraction = numVar2 - numRounded;
                                    // The fraction comes from a floating subtraction: 2.5 minus 2
                                    // is exactly 0.5, but 3.3 minus 3 is slightly below 0.3, so
                                    // only values already on a whole or half step take this
                                    // branch.
                                    if (numFraction == 0 || numFraction == 0.5)
                                    {
                                        // If this write is notified, the ErrorSignaling case
                                        // halves it back to the same text value while
                                        // blnRecProtection is set, so this case skips that echo.
                                        objDtgItems.PutItemValue("ErrorSignaling", numVar2 * 2);
                                    }
                                    else
                                    {
                                        // Round to the next half
                                        if (numFraction > 0.5)
                                            numRounded = numRounded + 1;
                                        else
                                            numRounded = numRounded + 0.5;
                                        // Writes the snapped value back into the text item only
                                        // when it differs, so a value that is already on a half
                                        // step triggers no further notification.
                                        if (numVar1 != numRounded)
                                            objDtgItems.PutItemValue("ErrorSignalingText", numRounded);
                                        // If the text write above is notified back, the new value
                                        // is already on a half step and takes the first branch,
                                        // which writes the same ErrorSignaling value again.
                                        objDtgItems.PutItemValue("ErrorSignaling", numRounded * 2);
                                    }
                                }
                                break;

                            // Converts the raw ErrorSignaling value back to the text value by
                            // halving it, so 7 gives 3.5. blnRecProtection is held true around the
                            // write so that, if the write notifies back into this method, the
                            // ErrorSignalingText handler skips and the two items do not update
                            // each other in a loop.
                            case "ErrorSignaling":
                                {
                                    // Set by this same case around its own write, so a nested
                                    // ErrorSignaling notification during the write returns at
                                    // once.
                                    if (blnRecProtection)
                                        break;
                                    // The flag is reset only on the normal path; an exception from
                                    // the conversion or the write leaves it set, and the outer
                                    // catch does not clear it, so later changes of both items are
                                    // then skipped.
                                    blnRecProtection = true;
                                    numVar1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("ErrorSignaling"), objCurrentCulture.NumberFormat);
                                    // Worked example: ErrorSignaling 7 writes 3.5 into the text
                                    // item, and 6 writes 3.
                                    objDtgItems.PutItemValue("ErrorSignalingText", numVar1 / 2);
                                    blnRecProtection = false;
                                }
                                break;
                            #endregion

                            #region "Drift Limit unit changed"
                            case "DriftLimitUnit":
                                {
                                    // This runs only on reset to default, when the drift unit is
                                    // rederived from the primary units.
                                    if ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) <= 0)
                                        break;

                                    // Uses the rounded primary unit rather than value, since value
                                    // here is the drift unit itself; the rule matches the
                                    // PRIMARY_UNITS case so both paths give the same drift unit.
                                    numVar1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), objCurrentCulture.NumberFormat));
                                    if (isResUnit(numVar1) || isVolUnit(numVar1))
                                        objDtgItems.PutItemValue("DriftLimitUnit", numVar1);
                                    else
                                        objDtgItems.PutItemValue("DriftLimitUnit", 32);      // Default degC
                                }

                                break;

                            #endregion "Drift limit unit changed"

                            #region "DTM version changes"
                            case "Version":
                                {
                                    // sTempValue is a field; it receives the DTM version from the
                                    // general section data.
                                    sTempValue = objDtgItems.GetGeneralSectionData("DTMVersion");
                                    // The Version item is overwritten with that section value
                                    // whatever value was written to it.
                                    objRetCode = objDtgItems.PutItemValue("Version", sTempValue);
                                }
                                break;
                            #endregion

                            #region "Prepare to release changed"
                            case "&&private&&PreparetoRelease":
                            case "&&private&&PreparetoReleaseComm":
                                {
                                    // Both notification items read the same PreparetoRelease flag;
                                    // a change of the communication item alone disposes only when
                                    // that flag is true.
                                    Boolean disposeDTM = false;
                                    // Release is decided by the PreparetoRelease item for both
                                    // notifications.
                                    disposeDTM = Convert.ToBoolean(objDtgItems.GetItemCurrentValue("&&private&&PreparetoRelease"), objCurrentCulture);
                                    // After Dispose returns, control still reaches the group check
                                    // after the switch.
                                    if(disposeDTM)
                                        Dispose();                                    
                                }
                                break;
                            #endregion

                            // Any other record or sequence item is forwarded to the matching
                            // record or sequence object. Unknown identifiers are ignored.
                            default:
                                // Items without a label are only handled when they are records or
                                // sequences; any other item type does nothing.
                                if (item.ItemType == DTGSVItemType.DTGSVITypeRecord)
                                {
                                    if (objRecordManager != null)
                                    {
                                        // A missing manager or an identifier without a record
                                        // makes the notification a no-op.
                                        DTGRecord rec = objRecordManager.GetRecordByIdentifier(item.ItemName);
                                        if (rec != null)
                                        {
                                            // The record gets the item name, value, state flags
                                            // and shadow flag unchanged.
                                            rec.RaiseEvent(item.ItemName, value, lStateInfo, bShadowValue);
                                        }
                                    }
                                }
                                else if (item.ItemType == DTGSVItemType.DTGSVITypeSequence)
                                {
                                    if (objSequenceManager != null)
                                    {
                                        // The field is overwritten with the lookup result even
                                        // when it is null, so after a miss it holds null.
                                        SeqCurrentSequence = objSequenceManager.GetSequenceByIdentifier(item.ItemName);
                                        if (SeqCurrentSequence != null)
                                        {
                                            SeqCurrentSequence.RaiseEvent(item.ItemName, value, lStateInfo, bShadowValue);
                                        }
                                    }
                                }
                                break;
                        }

                        // Update the CDTM version
                        if ((lStateInfo & (int)StateInfo.DTGSVItemStateSetToDefault) == 0 &&
                            (item.GroupHandle == (int)SV4SET.TDD_USER_IMPORTANT_SET_PARAM) && (objFDTManagerCallback != null))
                        {
                            // Reached after every case that ends with break, including cases that
                            // skipped their work, but not after the early returns. Outside reset
                            // to default, items in the TDD_USER_IMPORTANT_SET_PARAM group notify
                            // the FDT manager callback with the enumType field.
                            objFDTManagerCallback.OnItemListChanged(enumType);
                        }
                    }
                }
                return ViewResult.NoView;
            }
            catch (Exception e)
            {
                // The message and stack trace are traced as a major error; the exception is not
                // rethrown, so the caller sees NoView in the same way as a handled change.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.MajorError, e.Message + e.StackTrace);
                return ViewResult.NoView;
            }

        }
    }
}
