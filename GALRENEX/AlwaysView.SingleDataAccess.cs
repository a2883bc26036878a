/*
 * Builds single-data-access datasets and device status reports for the always-on view, all on top
 * of the shared objDtgItems item store. FetchDatasetforSingleDataAccess fills a fixed, ordered
 * list of entries through UpdateDataSetforSingleDataAccess and then sets enumType from the access
 * type. GetOnlineDeviceStatus checks the direct connection, then reads five diagnosis words, each
 * built by GetWord from an A and a B item, and turns every set bit into a status entry.
 * VerifyDataset registers selected items one at a time, range-checks each value and unregisters it
 * again. GetWord keeps its intermediate values in the class fields lHighByte, lLowByte and lWord.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace GALRENEX
{
  public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
  {
    /// <summary>
    /// Fills Dataset with 346 entries in a fixed order: 22 named parameters, then 5 fixpoint tables
    /// of 32 x/y pairs, then 4 identification items. Returns false as soon as any entry fails to
    /// update, and true otherwise.
    /// </summary>
    bool IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess(
      ref DatasetItem[] Dataset,
      SingleDataAccessType Type)
    {
      // Without an item store the method reports success and leaves the caller's Dataset array
      // untouched.
      if (objDtgItems == null)
      {
        DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
        return true;
      }
      bool readEnmValues = false;
      bool retVal = true;
      try
      {
        // Enum values are read only for the two take-actual types; the flag is passed unchanged to
        // every entry.
        readEnmValues = Type == SingleDataAccessType.TakeActual || Type == SingleDataAccessType.TakeActualFast;
        // 400 slots are allocated but 346 are used (22 + 320 + 4), which leaves 54 trailing slots
        // that are never written.
        Dataset = new DatasetItem[400];
        int DatasetIndex = 0;
        // Because of the && short-circuit, once one update returns false the later calls are not
        // evaluated at all. DatasetIndex++ is part of those calls, so the index stops advancing
        // and the remaining slots stay unwritten.
        retVal = retVal && UpdateDataSetforSingleDataAccess("SENSORTYPE1", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("WIRE_NUMBER1", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal = retVal && UpdateDataSetforSingleDataAccess("MEASTYPE_CJMODE1", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal = retVal && UpdateDataSetforSingleDataAccess("SENSORTYPE2", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal = retVal && UpdateDataSetforSingleDataAccess("WIRE_NUMBER2", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal = retVal && UpdateDataSetforSingleDataAccess("MEASTYPE_CJMODE2", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("Drift_limit_2", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("DriftTimeLimit", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("PRIMARY_UNITS", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("PRIMARY_DAMP", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("AO_REACTION", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("PRIMARY_RANGE_LOW", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("PRIMARY_RANGE_HIGH", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("PRIMARY_ALARM_LOW_LIMIT", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("PRIMARY_ALARM_HIGH_LIMIT", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("PRIMARY_WARNING_LOW_LIMIT", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("PRIMARY_WARNING_HIGH_LIMIT", DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("CFG_SV_SELECT", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("CFG_QV_SELECT", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("CFG_TV_SELECT", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("INPUT_ENG_UNIT_SENSOR1", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal =retVal &&  UpdateDataSetforSingleDataAccess("OUTPUT_ENG_UNIT_SENSOR1", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);

        // Five tables (0 to 4) of 32 points each, written as x then y. Table L, point P lands at
        // index 22 + L*64 + P*2; for example, table 1 point 3 gives x at 92 and y at 93.
        for (int LineNo = 0; LineNo <= 4; LineNo++)
        {
          for (int PointNo = 0; PointNo <= 31; PointNo++)
          {
            // The int is boxed and concatenated through its ToString, so table 1 point 3 produces
            // "FIXPOINT_TABLE1_VALUE3_x".
            string strValueName = "FIXPOINT_TABLE" + (object) LineNo + "_VALUE" + (object) PointNo + "_x";
            string strValueName2 = "FIXPOINT_TABLE" + (object) LineNo + "_VALUE" + (object) PointNo + "_y";
            retVal = retVal && UpdateDataSetforSingleDataAccess(strValueName, DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
            retVal = retVal && UpdateDataSetforSingleDataAccess(strValueName2, DataTypeId.DOUBLE, 4, DatasetIndex++, ref Dataset, readEnmValues);
          }
        }
        // With no earlier failure, the four identification items fill indexes 342 to 345.
        retVal = retVal && UpdateDataSetforSingleDataAccess("MFR_ID", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal = retVal && UpdateDataSetforSingleDataAccess("MFR_DEVICE_TYPE", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal = retVal && UpdateDataSetforSingleDataAccess("DEVICE_ID", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        retVal = retVal && UpdateDataSetforSingleDataAccess("FINAL_ASSEMBLY_NUMBER", DataTypeId.Enum, 4, DatasetIndex++, ref Dataset, readEnmValues);
        // enumType is set even when an update failed. Access types other than the four named here
        // leave it unchanged.
        if (Type == SingleDataAccessType.TakeActual || Type == SingleDataAccessType.TakeActualFast)
          this.enumType = ItemListtype.FromDevice;
        else if (Type == SingleDataAccessType.TransferActual || Type == SingleDataAccessType.TransferActualConfirm)
          this.enumType = ItemListtype.CurrentValue;
                // The result is logged through LogError on both success and failure.
                DebugTrace.LogError(COMPONENT_NAME, "Finished FetchDatasetforSingleDataAccessResult" + retVal);
                return  retVal;
      }
      catch (NullReferenceException ex)
      {
        // Only NullReferenceException is caught here; any other exception propagates to the
        // caller.
        DebugTrace.LogError(COMPONENT_NAME, "Exception in FetchDataSetForSingleDataAccess" + ex.Message + ex.StackTrace);
        // If the store has become null, the retVal reached before the exception is returned;
        // otherwise the call reports failure.
        return this.objDtgItems == null ? retVal : false;
      }
    }

    /// <summary>
    /// Combines two item values as a high and a low byte: 256 * high + low. For example, high 2 and
    /// low 5 give 517. Both reads convert with the current culture's number format. The
    /// intermediates go into class fields, so concurrent callers would share them.
    /// </summary>
    private long GetWord(string str1, string str2)
    {
      lHighByte = 0L;
      lLowByte = 0L;
      lHighByte = Convert.ToInt64(objDtgItems.GetItemCurrentValue(str1, true), objCurrentCulture.NumberFormat);
      lLowByte = Convert.ToInt64(objDtgItems.GetItemCurrentValue(str2, true), objCurrentCulture.NumberFormat);
      lWord = 256L * lHighByte + lLowByte;
      return lWord;
    }

    /// <summary>
    /// Reports device health through Status and StatusInfo. The method returns true unless a
    /// NullReferenceException is caught while the store still exists. Any set diagnosis bit, or a
    /// failed connection, results in StatusInformationPresent.
    /// </summary>
    bool IDTMStartAlwaysCallback.GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo)
    {
      // A missing store reports success and leaves both Status and StatusInfo untouched.
      if (objDtgItems == null)
      {
        DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
        return true;
      }
      bool result = true;
      // num1 is the single-bit mask that starts at bit 0, and num2 holds the 16-bit diagnosis word
      // being decoded.
      long num1 = 1;
      long num2 = 0;
      // Five words of 16 bits each give at most 80 alarms, so this array holds every possible
      // entry without overflow.
      StatusInfo = new StatusInformation[80];
      int index = 0;
      ConnectState connectState = ConnectState.NoConnection;
            String key_1 = "&&private&&Connect";
            connectState = (ConnectState)Convert.ToInt16(objDtgItems.GetItemCurrentValue(key_1,true,DTGSVItemType.DirectConnection), objCurrentCulture.NumberFormat);
      if (connectState != ConnectState.ConnectionOn)
      {
        // If the first read does not show ConnectionOn, the calling thread is blocked once for 60
        // seconds and then the state is read a second time. There is no further retry.
        Thread.Sleep(60000);
      }
      connectState = (ConnectState)Convert.ToInt16(objDtgItems.GetItemCurrentValue(key_1, true, DTGSVItemType.DirectConnection), objCurrentCulture.NumberFormat);
      // A connection that is still down is reported as a single entry at index 0 with
      // StatusInformationPresent. No diagnosis items are read in that case.
      if (connectState != ConnectState.ConnectionOn)
      {
        StatusInfo[index].description = "Error in Establishing Connection";
        StatusInfo[index].name = "Connection";
        StatusInfo[index].index = index;
        Status = DeviceStatusFlag.StatusInformationPresent;
        return true;
      }
      try
      {
        // The word is decoded only when both halves register; otherwise this whole diagnosis group
        // is skipped and adds no entries.
        if (objDtgItems.Register(DataTypeId.Enum, "SENSOR1_DIAGNOSIS_A", true, DTGSVItemType.DirectConnection) != null && objDtgItems.Register(DataTypeId.Enum, "SENSOR1_DIAGNOSIS_B", true, DTGSVItemType.DirectConnection) != null)
        {
          num2 = GetWord("SENSOR1_DIAGNOSIS_A", "SENSOR1_DIAGNOSIS_B");
          string enmName = objDtgItems.FncEnumFromDdm2String("SensorDiagnosis");
          // Bit i of the word maps to entry i of the named enum. For example, the word 517 has
          // bits 0, 2 and 9 set, which produces three entries in that order.
          for (int index2 = 0; index2 <= 15; ++index2)
          {
            if ((num2 & num1) != 0L)
            {
              string str = LoadResString(DTGHelper.FncStringValFromEnmString(ref enmName, (long) index2));
              // Any single set bit switches the final Status to StatusInformationPresent.
              result = false;
              StatusInfo[index].description = "Alarm detetced in " + str;
              StatusInfo[index].name = str;
              StatusInfo[index].index = index;
              // index is shared by all five groups, so entries from later groups are appended
              // after the earlier ones.
              ++index;
            }
            num1 *= 2L;
          }
          // Both items are looked up by name and unregistered once decoding is done, before the
          // next group registers its own pair.
          objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSOR1_DIAGNOSIS_A"));
          objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSOR1_DIAGNOSIS_B"));
        }
        if (objDtgItems.Register(DataTypeId.Enum, "SENSOR2_DIAGNOSIS_A", true, DTGSVItemType.DirectConnection) != null && objDtgItems.Register(DataTypeId.Enum, "SENSOR2_DIAGNOSIS_B", true, DTGSVItemType.DirectConnection) != null)
        {
          num2 = GetWord("SENSOR2_DIAGNOSIS_A", "SENSOR2_DIAGNOSIS_B");
          string enmName = objDtgItems.FncEnumFromDdm2String("SensorDiagnosis");
          // The mask has to be reset here because the previous loop left it at 65536. Without the
          // reset, no bit of this word would ever match.
          num1 = 1;
          for (int index2 = 0; index2 <= 15; ++index2)
          {
            if ((num2 & num1) != 0L)
            {
              string str = LoadResString(DTGHelper.FncStringValFromEnmString(ref enmName, (long) index2));
              result = false;
              StatusInfo[index].description = "Alarm detetced in " + str;
              StatusInfo[index].name = str;
              StatusInfo[index].index = index;
              ++index;
            }
            num1 *= 2L;
          }
          objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSOR2_DIAGNOSIS_A"));
          objDtgItems.UnRegister(objDtgItems.GetItemByName("SENSOR2_DIAGNOSIS_B"));
        }
        if (objDtgItems.Register(DataTypeId.Enum, "APPLICATION_DIAGNOSIS_A", true, DTGSVItemType.DirectConnection) != null && objDtgItems.Register(DataTypeId.Enum, "APPLICATION_DIAGNOSIS_B", true, DTGSVItemType.DirectConnection) != null)
        {
          num2 = GetWord("APPLICATION_DIAGNOSIS_A", "APPLICATION_DIAGNOSIS_B");
          string enmName = objDtgItems.FncEnumFromDdm2String("ApplDiagnosis");
          num1 = 1;
          for (int index2 = 0; index2 <= 15; ++index2)
          {
            if ((num2 & num1) != 0L)
            {
              string str = LoadResString(DTGHelper.FncStringValFromEnmString(ref enmName, (long) index2));
              result = false;
              StatusInfo[index].description = "Alarm detetced in " + str;
              StatusInfo[index].name = str;
              StatusInfo[index].index = index;
              ++index;
            }
            num1 *= 2L;
          }
          objDtgItems.UnRegister(objDtgItems.GetItemByName("APPLICATION_DIAGNOSIS_A"));
          objDtgItems.UnRegister(objDtgItems.GetItemByName("APPLICATION_DIAGNOSIS_B"));
        }
        if (objDtgItems.Register(DataTypeId.Enum, "ELEC_DIAGNOSIS_A", true, DTGSVItemType.DirectConnection) != null && objDtgItems.Register(DataTypeId.Enum, "ELEC_DIAGNOSIS_B", true, DTGSVItemType.DirectConnection) != null)
        {
          num2 = GetWord("ELEC_DIAGNOSIS_A", "ELEC_DIAGNOSIS_B");
          string enmName = objDtgItems.FncEnumFromDdm2String("ElecDiagnosis");
          num1 = 1;
          for (int index2 = 0; index2 <= 15; ++index2)
          {
            if ((num2 & num1) != 0L)
            {
              string str = LoadResString(DTGHelper.FncStringValFromEnmString(ref enmName, (long) index2));
              result = false;
              StatusInfo[index].description = "Alarm detetced in " + str;
              StatusInfo[index].name = str;
              StatusInfo[index].index = index;
              ++index;
            }
            num1 *= 2L;
          }
          objDtgItems.UnRegister(objDtgItems.GetItemByName("ELEC_DIAGNOSIS_A"));
          objDtgItems.UnRegister(objDtgItems.GetItemByName("ELEC_DIAGNOSIS_B"));
        }
        if (objDtgItems.Register(DataTypeId.Enum, "COMM_DIAGNOSIS_A", true, DTGSVItemType.DirectConnection) != null && objDtgItems.Register(DataTypeId.Enum, "COMM_DIAGNOSIS_B", true, DTGSVItemType.DirectConnection) != null)
        {
          num2 = GetWord("COMM_DIAGNOSIS_A", "COMM_DIAGNOSIS_B");
          string enmName = objDtgItems.FncEnumFromDdm2String("CommDiagnosis");
          num1 = 1;
          for (int index2 = 0; index2 <= 15; ++index2)
          {
            if ((num2 & num1) != 0L)
            {
              string str = LoadResString(DTGHelper.FncStringValFromEnmString(ref enmName, (long) index2));
              result = false;
              StatusInfo[index].description = "Alarm detetced in " + str;
              StatusInfo[index].name = str;
              StatusInfo[index].index = index;
              ++index;
            }
            num1 *= 2L;
          }
          objDtgItems.UnRegister(objDtgItems.GetItemByName("COMM_DIAGNOSIS_A"));
          objDtgItems.UnRegister(objDtgItems.GetItemByName("COMM_DIAGNOSIS_B"));
        }
        // Status depends only on whether any diagnosis bit was set. The method reports success
        // whether or not alarms were found.
        Status = result ? DeviceStatusFlag.NoStatusInformation : DeviceStatusFlag.StatusInformationPresent;
        return true;
      }
      catch (NullReferenceException ex)
      {
        DebugTrace.LogError(COMPONENT_NAME, "Exception Occured in IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + ex.Message);
        DebugTrace.LogError(COMPONENT_NAME, "Stack Trace :" + ex.StackTrace);
        // After a NullReferenceException, the method returns true only if the store itself is
        // gone.
        return objDtgItems == null;
      }
    }

    /// <summary>
    /// Returns false as soon as any checked value lies outside its inclusive range, but every item
    /// is still checked. An item that fails to register is skipped and does not affect the result.
    /// Unlike the other two callbacks, a missing store returns false here.
    /// </summary>
    bool IDTMStartAlwaysCallback.VerifyDataset()
    {
      if (objDtgItems == null)
      {
        DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.VerifyDataset");
        return false;
      }
      bool flag = true;
      if (objDtgItems.Register(DataTypeId.Enum, "DIAG_OPERATION_MODE", false, DTGSVItemType.DirectConnection) != null)
      {
        // The enum value is compared numerically, so only 0 and 1 pass this check.
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DIAG_OPERATION_MODE"), objCurrentCulture.NumberFormat);
        if (num < 0.0 || num > 1.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("DIAG_OPERATION_MODE"));
      }
      if (objDtgItems.Register(DataTypeId.Enum, "WRITE_PROTECTION_SOFTWARE", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WRITE_PROTECTION_SOFTWARE"), objCurrentCulture.NumberFormat);
        if (num < 0.0 || num > 1.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("WRITE_PROTECTION_SOFTWARE"));
      }
      if (objDtgItems.Register(DataTypeId.Enum, "DriftMonitoring", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DriftMonitoring"), objCurrentCulture.NumberFormat);
        if (num < 0.0 || num > 1.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("DriftMonitoring"));
      }
      // This item is registered as DOUBLE and must lie between 0 and 128 inclusive.
      if (objDtgItems.Register(DataTypeId.DOUBLE, "ErrorSignalingText", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("ErrorSignalingText"), objCurrentCulture.NumberFormat);
        if (num < 0.0 || num > 128.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("ErrorSignalingText"));
      }
      // PRIMARY_DAMP passes from 0 through 100 inclusive.
      if (objDtgItems.Register(DataTypeId.DOUBLE, "PRIMARY_DAMP", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), objCurrentCulture.NumberFormat);
        if (num < 0.0 || num > 100.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("PRIMARY_DAMP"));
      }
      // The bounds are inclusive: 3.6 passes, while 3.4 and 4.1 fail.
      if (objDtgItems.Register(DataTypeId.DOUBLE, "AO_UNDERRANGE_VALUE", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_UNDERRANGE_VALUE"), objCurrentCulture.NumberFormat);
        if (num < 3.5 || num > 4.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("AO_UNDERRANGE_VALUE"));
      }
      // Passes from 20.0 through 23.6 inclusive; 24.0 fails.
      if (objDtgItems.Register(DataTypeId.DOUBLE, "AO_OVERRANGE_VALUE", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("AO_OVERRANGE_VALUE"), objCurrentCulture.NumberFormat);
        if (num < 20.0 || num > 23.6)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("AO_OVERRANGE_VALUE"));
      }
      // Both CJCEXT values share the same inclusive range of -40 to 85.
      if (objDtgItems.Register(DataTypeId.DOUBLE, "CJCEXT_VALUE1", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CJCEXT_VALUE1"), objCurrentCulture.NumberFormat);
        if (num < -40.0 || num > 85.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("CJCEXT_VALUE1"));
      }
      if (objDtgItems.Register(DataTypeId.DOUBLE, "CJCEXT_VALUE2", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CJCEXT_VALUE2"), objCurrentCulture.NumberFormat);
        if (num < -40.0 || num > 85.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("CJCEXT_VALUE2"));
      }
      // The upper bound equals the largest single-precision float value, so in practice only
      // negative values fail this check.
      if (objDtgItems.Register(DataTypeId.DOUBLE, "DriftLimit", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("DriftLimit"), objCurrentCulture.NumberFormat);
        if (num < 0.0 || num > 3.40282347E+38)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("DriftLimit"));
      }
      if (objDtgItems.Register(DataTypeId.Enum, "CONSTANT_UNIT_CELSIUS", false, DTGSVItemType.DirectConnection) != null)
      {
        double num = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CONSTANT_UNIT_CELSIUS"), objCurrentCulture.NumberFormat);
        // The value must equal 32.0 exactly; any other value, even a close one, fails
        // verification.
        if (num != 32.0)
          flag = false;
        objDtgItems.UnRegister(objDtgItems.GetItemByName("CONSTANT_UNIT_CELSIUS"));
      }
      return flag;
    }
  }
}
