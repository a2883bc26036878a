/*
 * Maps numeric sensor type codes to a measurement type, a measurement category, a unit code,
 * default low and high limits and a minimum span. When the unit changes, it also converts the
 * primary range, warning limits and alarm limits from one temperature unit to another. Most
 * answers come from fixed lists of type codes, checked in order. The free-style codes 244 to 248
 * instead read the first and last Y values of one of five fixpoint tables from objDtgItems, the
 * item store that many methods here read and write. objCurrentCulture supplies the number format
 * for every conversion of an item value. The remaining members check item contents, register and
 * cancel sequences with objSequenceManager, test one item by writing back its own value, and strip
 * null characters from strings.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
namespace GALRENEX
{
    #region ALWAYS VIEW CLASS 
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback
    {
        #region METHODS_DETERMINES_RANGE_FOR_SENSOR
        /// <summary>
        /// Classifies a sensor type code into a measurement type. The checks run in order and the
        /// first match wins, so 129 and 130 become MTlinear before any later rule is tried. Every
        /// code no rule names, such as 128, 131 to 147 or 250, falls through to MTvoltage. Example:
        /// 137 returns MTvoltage here, while fncGetMeasurmentCategoryFromSensor puts it in
        /// MCtemperature, so type and category are separate answers for the same code.
        /// </summary>
        private static Constants.EnumMeasurementType fncGetMeasurementType(int intSensorType)
        {
            if ((intSensorType == 129) || (intSensorType == 130))
            {
                return Constants.EnumMeasurementType.MTlinear;
            }
            // Standard resistance thermometers 
            if ((intSensorType >= 1 && intSensorType <= 3) ||
                (intSensorType >= 11 && intSensorType <= 15) ||
                (intSensorType == 21) || (intSensorType == 22) ||
                (intSensorType >= 31 && intSensorType <= 35) ||
                (intSensorType >= 41 && intSensorType <= 43) ||
                (intSensorType == 51) ||
                (intSensorType >= 61 && intSensorType <= 64) ||
                (intSensorType >= 71 && intSensorType <= 74) ||
                (intSensorType == 81) || (intSensorType == 82) ||
                (intSensorType == 91) || (intSensorType == 92)) return Constants.EnumMeasurementType.MTresistor;

            // The resistor list continues here with a second group of codes.
            if ((intSensorType >= 100 && intSensorType <= 103) || (intSensorType == 106) ||
                (intSensorType >= 240 && intSensorType <= 243)) return Constants.EnumMeasurementType.MTresistor;

            // 251 is the only code mapped to MToff. 244 to 248 are the free-style codes, whose
            // limits the methods below read from fixpoint tables.
            if (intSensorType == 251) return Constants.EnumMeasurementType.MToff;

            if (intSensorType >= 244 && intSensorType <= 248) return Constants.EnumMeasurementType.MTfree;

            return Constants.EnumMeasurementType.MTvoltage;
        }
        /// <summary>
        /// Classifies a sensor type code into a measurement category; fncGetSensorLimitUnit uses
        /// the result to choose the unit of the limits. Codes 1 and 2 are kept apart from the
        /// temperature list as MCresistance, while 3 and the other resistor codes count as
        /// temperatures. Example: 41 returns MCtemperature. 128 returns MCvoltage. A code named by
        /// no rule, such as 4 or 200, returns MCother.
        /// </summary>
        private static Constants.EnumMeasurementCategory fncGetMeasurmentCategoryFromSensor(int intSensorTypeNumber)
        {
            if ((intSensorTypeNumber == 1) || (intSensorTypeNumber == 2))
                return Constants.EnumMeasurementCategory.MCresistance;
            if ((intSensorTypeNumber == 3) || (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) ||
                (intSensorTypeNumber == 21) || (intSensorTypeNumber == 22) ||
                (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) ||
                (intSensorTypeNumber >= 41 && intSensorTypeNumber <= 43) ||
                (intSensorTypeNumber == 51) ||
                (intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64) ||
                (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74) ||
                (intSensorTypeNumber == 81) || (intSensorTypeNumber == 82) ||
                (intSensorTypeNumber == 91) || (intSensorTypeNumber == 92) ||
                (intSensorTypeNumber >= 100 && intSensorTypeNumber <= 103) || (intSensorTypeNumber == 106) ||
                (intSensorTypeNumber >= 131 && intSensorTypeNumber <= 147) ||
                (intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243) || (intSensorTypeNumber == 250)) return Constants.EnumMeasurementCategory.MCtemperature;
            // No code from 128 to 130 appears in the temperature list above, so the order of these
            // branches changes no result.
            if (intSensorTypeNumber >= 128 && intSensorTypeNumber <= 130) return Constants.EnumMeasurementCategory.MCvoltage;

            if (intSensorTypeNumber == 251) return Constants.EnumMeasurementCategory.MCoff;

            if (intSensorTypeNumber >= 244 && intSensorTypeNumber <= 248) return Constants.EnumMeasurementCategory.MCfree;
            return Constants.EnumMeasurementCategory.MCother;
        }
        /// <summary>
        /// Returns the unit code in which fncGetSensorLowLimit and fncGetSensorHighLimit express
        /// their values, chosen through fncGetMeasurmentCategoryFromSensor. Example: type 3 is
        /// MCtemperature, so it yields temp_c, and its limits of -200 and 850 are Celsius values.
        /// Type 1 is MCresistance and yields ohm for its limits of 0 and 500.
        /// </summary>
        private double fncGetSensorLimitUnit(int intSensorTypeNumber)
        {
            switch (fncGetMeasurmentCategoryFromSensor(intSensorTypeNumber))
            {
                case Constants.EnumMeasurementCategory.MCresistance: return (double)Constants.EnumPhyUnit.ohm;
                case Constants.EnumMeasurementCategory.MCtemperature: return (double)Constants.EnumPhyUnit.temp_c;
                case Constants.EnumMeasurementCategory.MCvoltage: return (double)Constants.EnumPhyUnit.mV;
                // MCoff yields the literal 252. MCfree without a stored value, and every other
                // category including MCother, yield the literal 253. Neither value is taken from
                // EnumPhyUnit.
                case Constants.EnumMeasurementCategory.MCoff: return 252;
                case Constants.EnumMeasurementCategory.MCfree:
                    {
                        // Free-style sensors take whatever unit the device item holds. The cast is
                        // an unboxing, so the item must hold a boxed double; any other boxed type
                        // throws InvalidCastException. A null value falls back to 253.
                        object oValue = objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1");
                        if (oValue != null)
                        {
                            return (double)oValue;
                        }
                        return 253;
                    }
                default: return 253;
            }
        }
        /// <summary>
        /// Returns the default lower limit for a sensor type, in the unit from
        /// fncGetSensorLimitUnit. Checks run in order and the first match wins. Codes named by no
        /// branch return the final 0: for example 41 to 43, 51, 91, 101, 128, 135, 144 to 147, 250
        /// and 251. fncGetSensorMinSpan subtracts this value from fncGetSensorHighLimit when a type
        /// has no fixed span.
        /// </summary>
        private double fncGetSensorLowLimit(int intSensorTypeNumber)
        {
            double dblEndPoint1 = 0;
            double dblEndPoint2 = 0;

            //*** special resistance ***
            if ((intSensorTypeNumber == 1) || (intSensorTypeNumber == 2))
            {
                return 0;
            }

            // Codes 21 and 22 share -200 with this group, although fncGetSensorHighLimit gives
            // them 645 rather than 850.
            if ((intSensorTypeNumber == 3) ||
                (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) ||
                (intSensorTypeNumber == 21) || (intSensorTypeNumber == 22) ||
                (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) ||
                (intSensorTypeNumber == 100) || (intSensorTypeNumber == 103) || (intSensorTypeNumber == 106) ||
                (intSensorTypeNumber == 142) || (intSensorTypeNumber == 143) ||
                (intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243))
            {
                return -200;
            }

            // && binds tighter than ||, so this reads as 61 to 64 or 71 to 74.
            if ((intSensorTypeNumber >= 61) && (intSensorTypeNumber <= 64) ||
                (intSensorTypeNumber >= 71) && (intSensorTypeNumber <= 74))
            {
                return -60;
            }
            if ((intSensorTypeNumber == 81) || (intSensorTypeNumber == 82) ||
                (intSensorTypeNumber == 92) || (intSensorTypeNumber == 102))
            {
                return -50;
            }

            //*** special voltage ***
            if ((intSensorTypeNumber == 129) || (intSensorTypeNumber == 130))
            {
                return -125;
            }

            if (intSensorTypeNumber >= 131 && intSensorTypeNumber <= 133)
            {
                return 0;
            }

            if ((intSensorTypeNumber == 134) || (intSensorTypeNumber == 137) ||
                (intSensorTypeNumber == 138) || (intSensorTypeNumber == 141))
            {
                return -270;
            }

            if (intSensorTypeNumber == 136)
            {
                return -210;
            }

            if ((intSensorTypeNumber == 139) || (intSensorTypeNumber == 140))
            {
                return -50;
            }

            if ((intSensorTypeNumber >= 244) && (intSensorTypeNumber <= 248))
            {
                if (intSensorTypeNumber == 244)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE0_y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 245)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 246)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 247)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 248)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                // Taking the smaller endpoint makes the result independent of table order.
                // Example: first Y 400 and last Y -20 give a low limit of -20.
                if (dblEndPoint2 < dblEndPoint1)
                {
                    return dblEndPoint2;
                }
                else
                {
                    return dblEndPoint1;
                }
            }

            return 0;
        }
        /// <summary>
        /// Returns the default upper limit for a sensor type, with the same ordered, first-match
        /// checks as fncGetSensorLowLimit. Together the two methods give a range. Example: type 21
        /// gives -200 to 645, type 1 gives 0 to 500 in ohm, and type 129 gives -125 to 125 in mV.
        /// Codes named by no branch, such as 41, 51, 128, 135 or 250, return 0.
        /// </summary>
        private double fncGetSensorHighLimit(int intSensorTypeNumber)
        {
            double dblEndPoint1 = 0;
            double dblEndPoint2 = 0;

            if ((intSensorTypeNumber == 3) ||
                (intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) ||
                (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) ||
                (intSensorTypeNumber == 100) || (intSensorTypeNumber == 106) ||
                (intSensorTypeNumber >= 240 && intSensorTypeNumber <= 243))
            {
                return 850;
            }

            if ((intSensorTypeNumber == 81) || (intSensorTypeNumber == 82))
            {
                return 200;
            }
            if ((intSensorTypeNumber == 21) || (intSensorTypeNumber == 22) || (intSensorTypeNumber == 103))
            {
                return 645;
            }

            // As in the low limit, && binds before ||, so the groups are 61 to 65 and 71 to 74.
            if ((intSensorTypeNumber >= 61) && (intSensorTypeNumber <= 65) ||
                (intSensorTypeNumber >= 71) && (intSensorTypeNumber <= 74))
            {
                return 250;
            }

            //*** special resistance ***
            if (intSensorTypeNumber == 1)
            {
                return 500;
            }

            if (intSensorTypeNumber == 2)
            {
                return 5000;
            }
            if ((intSensorTypeNumber == 92) || (intSensorTypeNumber == 102))
            {
                return 200;
            }

            //*** special voltage ***
            if (intSensorTypeNumber == 129)
            {
                return 125;
            }

            if (intSensorTypeNumber == 131)
            {
                return 1820;
            }

            if (intSensorTypeNumber == 130)
            {
                return 1100;
            }

            if ((intSensorTypeNumber == 133) || (intSensorTypeNumber == 132))
            {
                return 2315;
            }

            if (intSensorTypeNumber == 134)
            {
                return 1000;
            }

            if (intSensorTypeNumber == 136)
            {
                return 1200;
            }

            if (intSensorTypeNumber == 137)
            {
                return 1372;
            }

            if (intSensorTypeNumber == 138)
            {
                return 1300;
            }

            if ((intSensorTypeNumber == 139) || (intSensorTypeNumber == 140))
            {
                return 1768;
            }

            if (intSensorTypeNumber == 141)
            {
                return 400;
            }

            if (intSensorTypeNumber == 142)
            {
                return 900;
            }

            if (intSensorTypeNumber == 143)
            {
                return 600;
            }
            // The same table endpoints are read as in fncGetSensorLowLimit, so the low and high
            // limits of a free-style sensor always come from one table.
            if ((intSensorTypeNumber >= 244) && (intSensorTypeNumber <= 248))
            {
                if (intSensorTypeNumber == 244)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE0_y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 245)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 246)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 247)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 248)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                // Takes the larger endpoint. Example: first Y 400 and last Y -20 give a high limit
                // of 400.
                if (dblEndPoint2 > dblEndPoint1)
                {
                    return dblEndPoint2;
                }
                else
                {
                    return dblEndPoint1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Returns the smallest span allowed for a sensor type. The value is fixed for the listed
        /// codes, taken from the fixpoint table for free-style codes, and otherwise one hundredth
        /// of the default range. Example: type 3 is not in the first list, which starts at 11. It
        /// reaches the fallback and gives (850 - (-200)) / 100 = 10.5. Type 41 has both limits at 0
        /// and gives a span of 0.
        /// </summary>
        private double fncGetSensorMinSpan(int intSensorTypeNumber)
        {
            double dblEndPoint1 = 0;
            double dblEndPoint2 = 0;
            double dblRetVal = 0;

            if ((intSensorTypeNumber >= 11 && intSensorTypeNumber <= 15) ||
                (intSensorTypeNumber == 21) || (intSensorTypeNumber == 22) ||
                (intSensorTypeNumber >= 31 && intSensorTypeNumber <= 35) ||
                (intSensorTypeNumber >= 71 && intSensorTypeNumber <= 74) ||
                (intSensorTypeNumber == 81) || (intSensorTypeNumber == 82) ||
                (intSensorTypeNumber == 100) || (intSensorTypeNumber == 103) || (intSensorTypeNumber == 106))
            {
                return 10;
            }
            if (intSensorTypeNumber >= 61 && intSensorTypeNumber <= 64)
            {
                return 3;
            }
            if (intSensorTypeNumber == 1)
            {
                return 4;
            }
            if (intSensorTypeNumber == 2)
            {
                return 40;
            }

            if (intSensorTypeNumber == 129)
            {
                return 2;
            }
            if (intSensorTypeNumber == 130)
            {
                return 20;
            }
            // 132 and 133 get 100 here, while 134 and 136 to 143 get 50 below.
            if ((intSensorTypeNumber >= 131 && intSensorTypeNumber <= 133) ||
                (intSensorTypeNumber == 139) || (intSensorTypeNumber == 140))
            {
                return 100;
            }
            if ((intSensorTypeNumber == 134) ||
                (intSensorTypeNumber >= 136 && intSensorTypeNumber <= 138) ||
                (intSensorTypeNumber >= 141 && intSensorTypeNumber <= 143))
            {
                return 50;
            }
            // The free-style span is the last Y minus the first Y, divided by 100, without
            // ordering the endpoints. Example: first 0 and last 500 give 5, and first 500 and last
            // 0 give -5. Converting a double with a format provider returns the same value.
            if ((intSensorTypeNumber >= 244) && (intSensorTypeNumber <= 248))
            {
                if (intSensorTypeNumber == 244)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE0_y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE0_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 245)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE1_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 246)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE2_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 247)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE3_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                else if (intSensorTypeNumber == 248)
                {
                    dblEndPoint1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE0_Y"), objCurrentCulture.NumberFormat);
                    dblEndPoint2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("FIXPOINT_TABLE4_VALUE31_Y"), objCurrentCulture.NumberFormat);
                }
                return Convert.ToDouble((dblEndPoint2 - dblEndPoint1) / 100, objCurrentCulture.NumberFormat);
            }

            // The fallback calls both limit methods, and each re-runs its own ordered checks for
            // the same code.
            dblRetVal = (fncGetSensorHighLimit(intSensorTypeNumber) - fncGetSensorLowLimit(intSensorTypeNumber)) / 100;
            return dblRetVal;
        }
        #endregion

        #region METHODS_FOR_SENSOR_BOUNDS
        /// <summary>
        /// Converts the primary range and the warning and alarm limits from intOldUnit to
        /// intNewUnit, treating each as an absolute temperature (TreatAsDiff is false). Example: a
        /// range of -200 to 850 moved from Celsius to Kelvin becomes 73.15 to 1123.15. When both
        /// units are equal, the method returns before reading or writing any item.
        /// </summary>
        private void fncRecalculateBounds(int intOldUnit, int intNewUnit)
        {
            float PriRangeLow, PriRangeHigh = 0, WarLowLimit, WarHighLimit, AlarmHighLimit, AlarmLowLimit;

            if (intOldUnit == intNewUnit)
            {
                return;
            }
            // Convert.ToSingle throws for a value that cannot be read as a number. Every read and
            // conversion happens before the first PutItemValue, so such a failure leaves all six
            // items unchanged.
            PriRangeLow = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), objCurrentCulture.NumberFormat);
            PriRangeHigh = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), objCurrentCulture.NumberFormat);
            WarLowLimit = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), objCurrentCulture.NumberFormat);
            WarHighLimit = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
            AlarmHighLimit = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), objCurrentCulture.NumberFormat);
            AlarmLowLimit = Convert.ToSingle(objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), objCurrentCulture.NumberFormat);

            // Each value is widened to double for the conversion and narrowed back to float, so
            // the stored results carry only float precision.
            PriRangeLow = (float)fncRecalculateValue(PriRangeLow, intOldUnit, intNewUnit, false);
            // The converted lower range value is clamped at zero on the absolute scales (Kelvin and
            // Rankine). Only this value is clamped; the warning and alarm limits keep negative results.
            if (PriRangeLow < 0 && (intNewUnit == (int)Constants.EnumPhyUnit.temp_k || intNewUnit == (int)Constants.EnumPhyUnit.temp_r))
            {
                PriRangeLow = 0;
            }
            // The high range value is never clamped, even on the absolute scales.
            PriRangeHigh = (float)fncRecalculateValue(PriRangeHigh, intOldUnit, intNewUnit, false);

            WarLowLimit = (float)fncRecalculateValue(WarLowLimit, intOldUnit, intNewUnit, false);
            WarHighLimit = (float)fncRecalculateValue(WarHighLimit, intOldUnit, intNewUnit, false);
            AlarmHighLimit = (float)fncRecalculateValue(AlarmHighLimit, intOldUnit, intNewUnit, false);
            AlarmLowLimit = (float)fncRecalculateValue(AlarmLowLimit, intOldUnit, intNewUnit, false);
            // The writes start only after all six values are converted.
            objDtgItems.PutItemValue("PRIMARY_RANGE_HIGH", PriRangeHigh);
            objDtgItems.PutItemValue("PRIMARY_RANGE_LOW", PriRangeLow);
            objDtgItems.PutItemValue("PRIMARY_ALARM_HIGH_LIMIT", AlarmHighLimit);
            objDtgItems.PutItemValue("PRIMARY_ALARM_LOW_LIMIT", AlarmLowLimit);
            objDtgItems.PutItemValue("PRIMARY_WARNING_HIGH_LIMIT", WarHighLimit);
            objDtgItems.PutItemValue("PRIMARY_WARNING_LOW_LIMIT", WarLowLimit);
        }
        /// <summary>
        /// Converts a temperature from one unit code to another. Equal codes return the value
        /// untouched. In absolute mode the value goes through Kelvin: the first switch converts to
        /// Kelvin and the second converts from Kelvin. A unit code in neither switch is taken as
        /// Kelvin on input and left in Kelvin on output. Example: 100 °C becomes 373.15 K, then 9 ×
        /// 373.15 / 5 - 459.67 = 212 °F.
        /// </summary>
        private static double fncRecalculateValue(double dblValue, int intOldUnit, int intNewUnit, bool TreatAsDiff)
        {
            if (intOldUnit == intNewUnit)
            {
                return dblValue;
            }
            // Difference mode scales without any offset. An old unit of °F or °R multiplies by
            // 1.8, and a new unit of °F or °R multiplies by 100/180. Celsius and Kelvin add no
            // scaling. fncRecalculateBounds always passes false, so it never reaches this branch.
            if (TreatAsDiff)
            {
                switch (intOldUnit)
                {
                    case ((int)Constants.EnumPhyUnit.temp_f):
                        dblValue = dblValue * 1.8;
                        break;
                    case ((int)Constants.EnumPhyUnit.temp_r):
                        dblValue = dblValue * 1.8;
                        break;
                    default:
                        break;
                }

                switch (intNewUnit)
                {
                    case ((int)Constants.EnumPhyUnit.temp_k):
                        break;
                    case ((int)Constants.EnumPhyUnit.temp_f):
                        dblValue = ((double)(100 - 0) / (212 - 32)) * dblValue;
                        break;
                    case ((int)Constants.EnumPhyUnit.temp_r):
                        dblValue = ((double)(100 - 0) / (212 - 32)) * dblValue;
                        break;
                }
            }
            else
            {
                switch (intOldUnit)
                {
                    case ((int)Constants.EnumPhyUnit.temp_c):
                        // Celsius to Kelvin adds 273.15, so 0 °C becomes 273.15 K.
                        dblValue = dblValue + 273.15;
                        break;
                    case ((int)Constants.EnumPhyUnit.temp_f):
                        // Fahrenheit to Kelvin removes the 32 offset first and then scales.
                        // Example: 212 gives 180, then 100, then 373.15.
                        dblValue = dblValue - 32;
                        dblValue = 5 * dblValue / 9 + 273.15;
                        break;
                    case ((int)Constants.EnumPhyUnit.temp_r):
                        // Rankine and Kelvin both start at absolute zero, so only the 5/9 factor
                        // applies. Example: 491.67 °R becomes 273.15 K.
                        dblValue = (5 * dblValue) / 9;
                        break;
                    default:
                        break;
                }

                switch (intNewUnit)
                {
                    case ((int)Constants.EnumPhyUnit.temp_c):
                        dblValue = dblValue - 273.15;
                        break;
                    case ((int)Constants.EnumPhyUnit.temp_f):
                        // Example: 273.15 K gives 491.67 - 459.67 = 32 °F.
                        dblValue = (9 * dblValue / 5) - 459.67;
                        break;
                    case ((int)Constants.EnumPhyUnit.temp_r):
                        dblValue = (9 * dblValue) / 5;
                        break;
                    default:
                        break;
                }
            }
            return dblValue;
        }
        #endregion
        #region HelperFunctions

        /// <summary>
        /// Tests a unit code for ohm by exact double equality with the enum value.
        /// </summary>
        private static bool isResUnit(double dblUnit)
        {
            if (dblUnit == (double)Constants.EnumPhyUnit.ohm)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the measurement type stored in the named item and treats both plain and custom
        /// resistors as resistance. The stored value must convert to a number, or Convert throws.
        /// </summary>
        private bool isResistor(String strObject)
        {
            double dblTemp = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName(strObject)),
                objCurrentCulture.NumberFormat);
            // The stored number is compared against values from two different enums: MTresistor
            // from EnumMeasurementType and MCCustomResistor from EnumMeasurementCategory. A match
            // in either numbering gives true.
            if (dblTemp == (double)Constants.EnumMeasurementType.MTresistor
                || dblTemp == (double)Constants.EnumMeasurementCategory.MCCustomResistor)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the named item the same way as isResistor and returns true only when its value
        /// equals MCvoltage. A value that is not a number throws from Convert.
        /// </summary>
        private bool isVoltage(String strObject)
        {
            double dblTemp = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName(strObject)),
                objCurrentCulture.NumberFormat);
            if (dblTemp == (double)Constants.EnumMeasurementCategory.MCvoltage)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns true only when the named item's value equals MCfree. It reads the item the same
        /// way as isVoltage and throws in the same cases.
        /// </summary>
        private bool isFreeStyle(String strObject)
        {
            double dblTemp = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName(strObject)),
                objCurrentCulture.NumberFormat);
            if (dblTemp == (double)Constants.EnumMeasurementCategory.MCfree)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tests a unit code for millivolts by exact double equality with the enum value.
        /// </summary>
        private static bool isVolUnit(double dblUnit)
        {
            if (dblUnit == (double)Constants.EnumPhyUnit.mV)
            {
                return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// The property has a setter only, so the setting lives only in the item store. True writes
        /// 1 to the combined item alone and leaves "DriftMonitoring" as it was. False writes 0 to
        /// both items.
        /// </summary>
        internal bool allowDriftDetection
        {
            set
            {
                if (value)
                {
                    this.objDtgItems.PutItemValue("&&CurrentLimitMax&&DriftMonitoring", 1);
                }
                else
                {
                    this.objDtgItems.PutItemValue("DriftMonitoring", 0);
                    this.objDtgItems.PutItemValue("&&CurrentLimitMax&&DriftMonitoring", 0);
                }
            }
        }


        #region REGISTER_SEQUENCES
        /// <summary>
        /// Registers each named upload, download, identify, trim, simulation, diagnosis and read
        /// sequence with objSequenceManager, passing 0 for every one. The names are literal
        /// strings, so their spelling and case here are exactly what the manager receives.
        /// </summary>
        private void RegisterSequences()
        {
            this.objSequenceManager.RegisterSequence("MAIN_UPLOAD", 0);
            this.objSequenceManager.RegisterSequence("UPLOAD", 0);
            this.objSequenceManager.RegisterSequence("DOWNLOAD", 0);
            this.objSequenceManager.RegisterSequence("UPLOAD_HART7", 0);
            this.objSequenceManager.RegisterSequence("DOWNLOAD_HART7", 0);
            this.objSequenceManager.RegisterSequence("upload_RO", 0);
            this.objSequenceManager.RegisterSequence("UPLOAD_RO_HART7", 0);
            this.objSequenceManager.RegisterSequence("PARAMETERIZE_UPLOAD", 0);
            this.objSequenceManager.RegisterSequence("PARAMETERIZE_DOWNLOAD", 0);
            this.objSequenceManager.RegisterSequence("PARAMETERIZE_UPLOAD_HART7", 0);
            this.objSequenceManager.RegisterSequence("PARAMETERIZE_DOWNLOAD_HART7", 0);
            this.objSequenceManager.RegisterSequence("IDENTIFY_UPLOAD", 0);
            this.objSequenceManager.RegisterSequence("IDENTIFY_DOWNLOAD", 0);
            this.objSequenceManager.RegisterSequence("UPLOAD_FIXPOINT_OBJECTS", 0);
            this.objSequenceManager.RegisterSequence("DOWNLOAD_FIXPOINT_OBJECTS", 0);
            this.objSequenceManager.RegisterSequence("WRITE_S1_TRIM_HIGH", 0);
            this.objSequenceManager.RegisterSequence("WRITE_S2_TRIM_HIGH", 0);
            this.objSequenceManager.RegisterSequence("WRITE_S1_TRIM_LOW", 0);
            this.objSequenceManager.RegisterSequence("WRITE_S2_TRIM_LOW", 0);
            this.objSequenceManager.RegisterSequence("TRIMPV_DACZERO", 0);
            this.objSequenceManager.RegisterSequence("TRIMPV_DACGAIN", 0);
            this.objSequenceManager.RegisterSequence("RESET_TRIM_S1", 0);
            this.objSequenceManager.RegisterSequence("RESET_TRIM_S2", 0);
            this.objSequenceManager.RegisterSequence("SIMULATE", 0);
            this.objSequenceManager.RegisterSequence("READ_SIMULATE", 0);
            this.objSequenceManager.RegisterSequence("WRITE_DIAGNOSIS_SIMULATION", 0);
            this.objSequenceManager.RegisterSequence("READ_DIAG_INFO", 0);
            this.objSequenceManager.RegisterSequence("SET_WRITE_PROTECTION", 0);
            this.objSequenceManager.RegisterSequence("ACKNOLEDGE_CFG_CHANGED", 0);
            this.objSequenceManager.RegisterSequence("OPERATE_READ",0);
            this.objSequenceManager.RegisterSequence("OPERATE_READ_HART7",0);
            this.objSequenceManager.RegisterSequence("READ_SENSOR2",0);
            this.objSequenceManager.RegisterSequence("READ_SENSOR2_HART7",0);
        }
        #endregion
        #region ABORT_SEQUENCE

        /// <summary>
        /// Cancels the sequence held in SeqCurrentSequence and does nothing when that field is
        /// null. The cancel request is logged at error level before it is sent.
        /// </summary>
        private void AbortSequence()
        {
            try
            {
                if (null != SeqCurrentSequence)
                {

                    DebugTrace.LogError(COMPONENT_NAME, "Abort is called for-" + SeqCurrentSequence.Identifier);

                    // The cancel is sent as a DTGSEQ_CANCEL action on the sequence itself.
                    SeqCurrentSequence.DOAction(Sequence.DTGSEQ_CANCEL);

                }                
            }
            catch (NullReferenceException NullExc)
            {
                // Only NullReferenceException is caught and logged here; any other exception from
                // the log call or DOAction reaches the caller.
                DebugTrace.LogError(COMPONENT_NAME, "Exception in aborSequence" + NullExc.Message);
            }
        }
        #endregion
        /// <summary>
        /// Checks one object by registering it as a PV item, reading its current value, writing
        /// that value back and inspecting the write status. If Register returns null, nothing is
        /// checked and the method returns true. On a failed write it fills StatusInfo[intCount] and
        /// returns false, so the array must have an element at intCount.
        /// </summary>
        private bool SingleDataAccessCheckValidity(DataTypeId dataTypeID, String strSVDObjectName, int intCount, ref StatusInformation[] StatusInfo)
        {
            bool fReturnFlag = true;
            object oReadBack = null;
            GeneralCodes objStatus;
            if (null != objDtgItems.Register(dataTypeID, strSVDObjectName, false, DTGSVItemType.DTG_PV_TYPE))
            {
                oReadBack = objDtgItems.GetItemCurrentValue(strSVDObjectName);
                // Writing back the value just read leaves the data as it was; the status code from
                // PutItemValue is the only verdict on validity.
                objStatus = objDtgItems.PutItemValue(strSVDObjectName, oReadBack);
                if (objStatus != GeneralCodes.DTG_NO_ERROR)
                {
                    fReturnFlag = false;
                    StatusInfo[intCount].description = "Value not valid for '" + strSVDObjectName + "'";
                    StatusInfo[intCount].name = strSVDObjectName;
                    StatusInfo[intCount].index = intCount;
                }
                // The item is unregistered after both a good and a failed write. An exception
                // thrown by the read or write skips this step.
                objDtgItems.UnRegister(objDtgItems.GetItemByName(strSVDObjectName));
            }
            return fReturnFlag;
        }
        /// <summary>
        /// Removes the null characters from the string and returns the remaining characters.
        /// </summary>
        /// <param name="strData">The string to clean.</param>
        /// <returns>The string without null characters; an empty string for null or empty input.</returns>
        private static String StripASCIIZeros(String strData)
        {
            // Encoding.ASCII turns each non-ASCII character into '?', so only a real null
            // character yields byte 0 and is dropped. The byte index i lines up with the character
            // index i. Example: "AB\0\0" becomes "AB".
            try
            {
                String strFinalASCIIString = String.Empty;
                StringBuilder sbASCIIString = new StringBuilder(strFinalASCIIString);
                if (!String.IsNullOrEmpty(strData))
                {
                    char[] achString = strData.ToCharArray();
                    byte[] abyASCIICodeString = Encoding.ASCII.GetBytes(strData);
                    for (int i = 0; i < achString.Length; i++)
                    {
                        if (abyASCIICodeString[i] != 0)
                        {
                            sbASCIIString.Append(achString[i]);
                        }
                    }
                    strFinalASCIIString = sbASCIIString.ToString();
                    // An empty array passed to TrimStart or TrimEnd trims white space, so leading
                    // and trailing spaces are removed as well. Example: " AB\0 " becomes "AB".
                    strFinalASCIIString = strFinalASCIIString.TrimStart(new Char[] { }).TrimEnd(new Char[] { });
                }
                return strFinalASCIIString;
            }
            catch (NullReferenceException)
            {
                // Either caught exception returns an empty string instead of any part already
                // built.
                return "";
            }
            catch (IndexOutOfRangeException)
            {
                return "";
            }
        }
    }
    #endregion
}
