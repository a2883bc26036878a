/*
 * Shows or hides the per-sensor input fields (connection, wire resistance, cold junction mode and
 * external cold junction temperature), the secondary limit fields and the drift monitoring group,
 * based on device parameter values. The host first calls SetAppletItemManagRef, which builds the
 * item collection, registers the parameters this page watches and reports the drift group's
 * visibility through OnDriftChanged. After that, each parameter change arrives in NotifyChanged,
 * which finds the item by its handle, re-reads related values through the private Is... and
 * CjcModeIsFixed helpers, and sets control visibility. Updates requested from a non-UI thread are
 * queued with BeginInvoke. The drift checkbox handler writes its state back to the ACTIVE_CHECK
 * item, resource requests are forwarded to the parent control, and Destroy disposes the item
 * collection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using DRAVEVIO.DTM500.Library;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Globalization;

using System.Xml.Serialization;
using GALRENEX.Resources;

namespace GALRENEX.Src
{
    public sealed partial class SensorConfiguration : UserControl, IView, IResource
    {
        // Declarations
        #region Private Variables
        private const string COMPONENT_NAME = "ABBDTMTTX300 HART Parameterize-Sensor configuration";
        /// <summary>
        /// Item collection created in SetAppletItemManagRef and read by every helper and
        /// NotifyChanged case; until that call it is null, and only the checkbox handler and
        /// Destroy check for that.
        /// </summary>
        private DTGSVItems objDtgItems;
        #endregion
        /// <summary>
        /// Raised by ShowHideDrift with the drift group's current Visible value; ShowHideDrift
        /// calls it without a null check, so a handler has to be attached before the first call.
        /// </summary>
        internal event EventHandler<ShowHideEventArgs> OnDriftChanged;
        /// <summary>
        /// Every Convert call on an item value passes this culture's NumberFormat, so a text value
        /// such as "2.0" parses the same way whatever the machine's regional settings are.
        /// </summary>
        internal CultureInfo objCurrentCulture = new CultureInfo(1033);//1033 is general construct for english languague

        /// <summary>
        /// Shared tracer from GetInstance; both catch blocks in this control log the exception
        /// message and stack trace through it.
        /// </summary>
        DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        /// <summary>
        /// The control holds no item state until the host calls SetAppletItemManagRef; the
        /// constructor only builds the designer controls.
        /// </summary>
        public SensorConfiguration()
        {
            // Any CheckedChanged event that fires here reaches the checkbox handler while
            // objDtgItems is still null, which is why that handler tests it before writing.
            InitializeComponent();
        }

        #region IView Members

        /// <summary>
        /// In get event handles all the read events for the parameterise-Sensor configuration window
        /// </summary>
        /// <param name="lAppletItemHandle">Handle for the item</param>
        /// <param name="bShadowValue">Value to be read</param>
        /// <param name="lStateInfo">Data state of the input data</param>
        /// <param name="lUserlong">User long</param>
        /// <returns></returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Values of CFG_PV_SELECT for which the drift monitoring group may be shown; both
            // drift-related cases below compare against them.
            const short CfgPVSelect_Differential = 4;
            const short CfgPVSelect_SensorDrift = 7;

            // External Cause - Guard time
            if ((lStateInfo & (int)DataState.ExternalCause) > 0)
                return ViewResult.eOK;

            // One try covers every case, so a failed lookup or conversion, including an
            // OverflowException from Convert.ToInt16, is logged in the catch below instead of
            // reaching the host.
            try
            {
                // Start - Get Item info
                DTGSVItem objDtgItem = objDtgItems.GetItemByHandle(lAppletItemHandle);

                // Shared by the first four cases. Each case sets them before reading them, so
                // values never carry over from an earlier notification.
                bool blnIsResistor = false;
                bool blnIsVoltage = false;
                // Sensor slot: 0 selects the first set of controls and items, and 1 selects the
                // second.
                int intIndex = 0;

                // A handle that is not in the collection, or an item with no name, is ignored and
                // reported as success.
                if (objDtgItem == null || objDtgItem.ItemName == null)
                    return ViewResult.eOK;

                // Each case re-reads the other parameters it needs from the item collection
                // instead of trusting the changed value alone, so the result is the same whichever
                // related item changed last.
                switch (objDtgItem.ItemName)
                {
                    #region MEASTYPE_RUI

                    // A change of measurement type for one sensor recomputes that sensor's
                    // connection, cold junction and wire resistance fields, and for sensor 2 also
                    // the secondary limit fields.
                    case "MEASTYPE_RUI1":
                    case "MEASTYPE_RUI2":
                        // Only the two names listed on this case reach here, so anything other
                        // than MEASTYPE_RUI1 is sensor 2.
                        if (objDtgItem.ItemName == "MEASTYPE_RUI1")
                            intIndex = 0;
                        else
                            intIndex = 1;

                        // For a freestyle measurement type the kind of input comes from the
                        // engineering unit items instead of the MEASTYPE value.
                        if (IsFreestyle(intIndex))
                        {
                            // Both sensors read the SENSOR1 unit items here; no separate unit
                            // items are registered for a second sensor.
                            double sensInUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                            double sensOutUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                            // Convert.ToInt16 rounds the double to the nearest whole number before
                            // it is widened to Int32 for the unit test.
                            blnIsResistor = IsResUnit(Convert.ToInt16(sensInUnit, objCurrentCulture.NumberFormat));
                            // Freestyle counts as voltage only when the input unit passes
                            // IsVolUnit and the output unit lies in IsTempUnit's range. A voltage
                            // input whose output unit falls outside that range leaves both cold
                            // junction fields hidden.
                            blnIsVoltage = IsVolUnit(Convert.ToInt16(sensInUnit, objCurrentCulture.NumberFormat)) && IsTempUnit(Convert.ToInt16(sensOutUnit, objCurrentCulture.NumberFormat));
                        }
                        else
                        {
                            // Fixed measurement types are classified directly from MEASTYPE_RUI1
                            // or MEASTYPE_RUI2, whichever matches intIndex.
                            blnIsResistor = isResistor(intIndex);
                            blnIsVoltage = IsVoltage(intIndex);
                        }

                        // Control properties may only be changed on the thread that created the
                        // control, so calls from another thread are queued on it.
                        if (this.InvokeRequired)
                        {
                            // BeginInvoke returns without waiting, and the three delegates run
                            // later on the UI thread in the order they were posted. They capture
                            // intIndex and the two flags, which this case does not change after
                            // this point.
                            this.BeginInvoke((MethodInvoker)delegate()
                            {
                                WireNumber_Visible(intIndex, blnIsResistor);
                            });

                            this.BeginInvoke((MethodInvoker)delegate()
                            {
                                ColdJunctionMode_Visible(intIndex, blnIsVoltage);
                            });

                            this.BeginInvoke((MethodInvoker)delegate()
                            {
                                // CjcModeIsFixed runs inside the delegate, so it reads the cold
                                // junction mode as it stands when the UI thread executes the
                                // update.
                                ColdJunctionExternal_Visible(intIndex, blnIsVoltage && CjcModeIsFixed(intIndex));
                            });
                        }
                        else
                        {
                            WireNumber_Visible(intIndex, blnIsResistor);
                            ColdJunctionMode_Visible(intIndex, blnIsVoltage);
                            ColdJunctionExternal_Visible(intIndex, blnIsVoltage && CjcModeIsFixed(intIndex));
                        }

                        // For a resistance input, the wire resistance field depends on the
                        // connection item: it is shown only for a 2-wire connection. Any other
                        // input hides it.
                        if (blnIsResistor)
                        {
                            if (intIndex == 0)
                            {
                                // The connection value is read as a double and compared to 2
                                // exactly, so a value of 3 or 4 hides the field.
                                double intWireNo = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat);

                                // Example: sensor 1 set to RUIResistance2W with WIRE_NUMBER1 = 2
                                // shows dtgLTUwireResistance1; changing WIRE_NUMBER1 to 3 later
                                // hides it again.
                                if (intWireNo == 2)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate()
                                        {
                                            WireResistance_Visible(intIndex, true);
                                        });
                                    }
                                    else
                                        WireResistance_Visible(intIndex, true);
                                }
                                else
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate()
                                        {
                                            WireResistance_Visible(intIndex, false);
                                        });
                                    }
                                    else
                                        WireResistance_Visible(intIndex, false);
                                }
                            }
                            else
                            {
                                // Same rule for sensor 2, using WIRE_NUMBER2.
                                double intWireNo = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), objCurrentCulture.NumberFormat);

                                if (intWireNo == 2)
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate()
                                        {
                                            WireResistance_Visible(intIndex, true);
                                        });
                                    }
                                    else
                                        WireResistance_Visible(intIndex, true);

                                }
                                else
                                {
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate()
                                        {
                                            WireResistance_Visible(intIndex, false);
                                        });
                                    }
                                    else
                                        WireResistance_Visible(intIndex, false);
                                }
                            }
                        }
                        else
                        {
                            // Voltage and other non-resistance inputs have no lead resistance
                            // entry, so the field is hidden.
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate()
                                {
                                    WireResistance_Visible(intIndex, false);
                                });
                            }
                            else
                                WireResistance_Visible(intIndex, false);
                        }

                        // Only sensor 2's measurement type controls the secondary limit fields; a
                        // change to MEASTYPE_RUI1 leaves them alone.
                        if (intIndex == 1)
                        {
                            double rui2 = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_RUI2"), objCurrentCulture.NumberFormat);
                            // A MEASTYPE_RUI2 value of exactly 5 hides the secondary high limit,
                            // low limit, minimum span and the separator above them; any other
                            // value shows them.
                            if (rui2 == 5)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        SecondaryLimits_Visible(false);
                                    });
                                }
                                else
                                    SecondaryLimits_Visible(false);
                            }
                            else
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        SecondaryLimits_Visible(true);
                                    });
                                }
                                else
                                    SecondaryLimits_Visible(true);
                            }
                        }
                        // Ends the measurement type case; the remaining cases follow the same
                        // find-item, re-read and update pattern.
                        break;
                    #endregion

                    #region MEASTYPE_SENSORx

                    // The unit items are read for both sensors whenever either sensor is
                    // freestyle, so a unit change re-evaluates sensor 1 and sensor 2 in turn.
                    case "INPUT_ENG_UNIT_SENSOR1":
                    case "OUTPUT_ENG_UNIT_SENSOR1":
                        for (int loopIndex = 0; loopIndex <= 1; loopIndex++)
                        {
                            // A copy made inside the loop body gives each iteration its own
                            // variable. Delegates queued with BeginInvoke then see 0 or 1, not the
                            // loop counter's final value.
                            int sensorIndex = loopIndex;

                            if (IsFreestyle(sensorIndex))
                            {
                                double sensInUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                                double sensOutUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                                blnIsResistor = IsResUnit(Convert.ToInt16(sensInUnit, objCurrentCulture.NumberFormat));
                                blnIsVoltage = IsVolUnit(Convert.ToInt16(sensInUnit, objCurrentCulture.NumberFormat)) && IsTempUnit(Convert.ToInt16(sensOutUnit, objCurrentCulture.NumberFormat));
                            }
                            else
                            {
                                blnIsResistor = isResistor(sensorIndex);
                                blnIsVoltage = IsVoltage(sensorIndex);
                            }

                            // blnIsResistor and blnIsVoltage are reassigned in the next iteration
                            // before the queued delegates run, so the delegates capture these
                            // per-iteration copies instead.
                            bool sensorIsResistor = blnIsResistor;
                            bool sensorIsVoltage = blnIsVoltage;

                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate()
                                {
                                    WireNumber_Visible(sensorIndex, sensorIsResistor);
                                });

                                this.BeginInvoke((MethodInvoker)delegate()
                                {
                                    ColdJunctionMode_Visible(sensorIndex, sensorIsVoltage);
                                });

                                this.BeginInvoke((MethodInvoker)delegate()
                                {
                                    ColdJunctionExternal_Visible(sensorIndex, sensorIsVoltage && CjcModeIsFixed(sensorIndex));
                                });
                            }
                            else
                            {
                                // On the UI thread the calls run at once, so the shared flags can
                                // be used directly.
                                WireNumber_Visible(sensorIndex, blnIsResistor);
                                ColdJunctionMode_Visible(sensorIndex, blnIsVoltage);
                                ColdJunctionExternal_Visible(sensorIndex, blnIsVoltage && CjcModeIsFixed(sensorIndex));
                            }

                            // Same wire resistance rule as the measurement type case, applied to
                            // the sensor of this iteration.
                            if (blnIsResistor)
                            {
                                if (sensorIndex == 0)
                                {
                                    double intWireNo = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat);

                                    if (intWireNo == 2)
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, true);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, true);
                                    }
                                    else
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, false);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, false);
                                    }
                                }
                                else
                                {
                                    double intWireNo = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), objCurrentCulture.NumberFormat);

                                    if (intWireNo == 2)
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, true);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, true);
                                    }
                                    else
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, false);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, false);
                                    }
                                }

                            }
                            else
                            {
                                // A non-resistance input on this sensor hides its wire resistance
                                // field.
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        WireResistance_Visible(sensorIndex, false);
                                    });
                                }
                                else
                                    WireResistance_Visible(sensorIndex, false);
                            }
                        }
                        // Ends the unit case after both sensors are processed.
                        break;
                    #endregion

                    #region WIRE_NUMBERx

                    // A connection change only affects the wire resistance field of the same
                    // sensor; the connection and cold junction fields are left as they are.
                    case "WIRE_NUMBER1":
                    case "WIRE_NUMBER2":
                        {
                            int sensorIndex;

                            // Only WIRE_NUMBER1 maps to sensor 1; WIRE_NUMBER2 is the only other
                            // name that reaches this block.
                            if (objDtgItem.ItemName == "WIRE_NUMBER1")
                                sensorIndex = 0;
                            else
                                sensorIndex = 1;

                            // A fixed resistance type (2-wire or 3-wire) is checked first.
                            // Freestyle is handled in the else branch, because isResistor returns
                            // false for it.
                            if (isResistor(sensorIndex))
                            {
                                if (sensorIndex == 0)
                                {
                                    double intWireNo = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat);
                                    if (intWireNo == 2)
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, true);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, true);
                                    }
                                    else
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, false);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, false);
                                    }
                                }
                                else
                                {
                                    double intWireNo = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), objCurrentCulture.NumberFormat);
                                    if (intWireNo == 2)
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, true);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, true);
                                    }
                                    else
                                    {
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, false);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, false);
                                    }
                                }
                            }
                            else
                            {
                                // For freestyle only the input unit is tested here. A resistance
                                // input unit follows the same 2-wire rule, whatever the output
                                // unit.
                                if (IsFreestyle(sensorIndex))
                                {
                                    double sensInUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);

                                    // Example: freestyle sensor 2 with a resistance input unit and
                                    // WIRE_NUMBER2 = 2 shows dtgLTUwireResistance2.
                                    if (IsResUnit(Convert.ToInt16(sensInUnit)))
                                    {
                                        if (sensorIndex == 0)
                                        {
                                            double intWireNo = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), objCurrentCulture.NumberFormat);
                                            if (intWireNo == 2)
                                            {
                                                if (this.InvokeRequired)
                                                {
                                                    this.BeginInvoke((MethodInvoker)delegate()
                                                    {
                                                        WireResistance_Visible(sensorIndex, true);
                                                    });
                                                }
                                                else
                                                    WireResistance_Visible(sensorIndex, true);
                                            }
                                            else
                                            {
                                                if (this.InvokeRequired)
                                                {
                                                    this.BeginInvoke((MethodInvoker)delegate()
                                                    {
                                                        WireResistance_Visible(sensorIndex, false);
                                                    });
                                                }
                                                else
                                                    WireResistance_Visible(sensorIndex, false);
                                            }
                                        }
                                        else
                                        {
                                            double intWireNo = Convert.ToDouble(objDtgItems.GetItemCurrentValue("WIRE_NUMBER2"), objCurrentCulture.NumberFormat);
                                            if (intWireNo == 2)
                                            {
                                                if (this.InvokeRequired)
                                                {
                                                    this.BeginInvoke((MethodInvoker)delegate()
                                                    {
                                                        WireResistance_Visible(sensorIndex, true);
                                                    });
                                                }
                                                else
                                                    WireResistance_Visible(sensorIndex, true);
                                            }
                                            else
                                            {
                                                if (this.InvokeRequired)
                                                {
                                                    this.BeginInvoke((MethodInvoker)delegate()
                                                    {
                                                        WireResistance_Visible(sensorIndex, false);
                                                    });
                                                }
                                                else
                                                    WireResistance_Visible(sensorIndex, false);
                                            }
                                        }

                                    }
                                    else
                                    {
                                        // Freestyle with a non-resistance input unit hides the
                                        // field.
                                        if (this.InvokeRequired)
                                        {
                                            this.BeginInvoke((MethodInvoker)delegate()
                                            {
                                                WireResistance_Visible(sensorIndex, false);
                                            });
                                        }
                                        else
                                            WireResistance_Visible(sensorIndex, false);
                                    }
                                }
                                else
                                {
                                    // Neither a resistance type nor freestyle, so no wire
                                    // resistance entry applies.
                                    if (this.InvokeRequired)
                                    {
                                        this.BeginInvoke((MethodInvoker)delegate()
                                        {
                                            WireResistance_Visible(sensorIndex, false);
                                        });
                                    }
                                    else
                                        WireResistance_Visible(sensorIndex, false);
                                }
                            }
                            break;
                        }
                    #endregion

                    #region MEASTYPE_CJMODE

                    // A cold junction mode change only decides whether the external temperature
                    // field is shown; the mode selector's own visibility is set by the measurement
                    // type and unit cases.
                    case "MEASTYPE_CJMODE1":
                    case "MEASTYPE_CJMODE2":
                        {
                            int sensorIndex;

                            if (objDtgItem.ItemName == "MEASTYPE_CJMODE1")
                                sensorIndex = 0;
                            else
                                sensorIndex = 1;

                            // Voltage detection matches the other cases: freestyle uses the
                            // SENSOR1 unit items, and other types use the MEASTYPE item.
                            if (IsFreestyle(sensorIndex))
                            {
                                double sensInUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                                double sensOutUnit = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat);
                                blnIsVoltage = IsVolUnit(Convert.ToInt16(sensInUnit, objCurrentCulture.NumberFormat)) && IsTempUnit(Convert.ToInt16(sensOutUnit, objCurrentCulture.NumberFormat));
                            }
                            else
                                blnIsVoltage = IsVoltage(sensorIndex);


                            // The external temperature field needs both a voltage input and a
                            // fixed cold junction mode; either one failing hides it.
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate()
                                {
                                    ColdJunctionExternal_Visible(sensorIndex, blnIsVoltage && CjcModeIsFixed(sensorIndex));
                                });
                            }
                            else
                                ColdJunctionExternal_Visible(sensorIndex, blnIsVoltage && CjcModeIsFixed(sensorIndex));

                            break;
                        }

                    #endregion

                    #region CurrentLimitMax&&DriftMonitoring

                    // Checks whether Drift Monitoring is allowed and the required selection is done.
                    case "&&CurrentLimitMax&&DriftMonitoring":
                        // The item value is read as a number and compared with the Checked state
                        // of CheckBoxStates.
                        double CurrentLimitMax = Convert.ToDouble(objDtgItems.GetItemCurrentValue("&&CurrentLimitMax&&DriftMonitoring"), objCurrentCulture.NumberFormat);
                        // When checked, the group is shown only if CFG_PV_SELECT is one of the two
                        // allowed values. With any other selection, nothing is called and the
                        // group keeps its current visibility.
                        if (CurrentLimitMax == (float)CheckBoxStates.Checked)
                        {
                            double CfgPVSelect = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);

                            // Example: checked with CFG_PV_SELECT = 7 shows the group; checked
                            // with CFG_PV_SELECT = 2 changes nothing.
                            if (CfgPVSelect == CfgPVSelect_Differential || CfgPVSelect == CfgPVSelect_SensorDrift)
                            {
                                if (this.InvokeRequired)
                                {
                                    this.BeginInvoke((MethodInvoker)delegate()
                                    {
                                        AllowDriftMointoring(true);
                                    });
                                }
                                else
                                    AllowDriftMointoring(true);
                            }
                        }
                        else
                        {
                            // Unchecked always hides the group, and AllowDriftMointoring also
                            // writes 0 to the DriftMonitoring item.
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate()
                                {
                                    AllowDriftMointoring(false);
                                });
                            }
                            else
                                AllowDriftMointoring(false);
                        }
                        break;
                    #endregion

                    #region CfgPvSelect

                    // Checks whether Allow Drift Monitoring is allowed and the required selection is done.
                    case "CFG_PV_SELECT":
                        // This case looks only at the selection itself. Value 4 or 7 shows the
                        // drift group whatever the checkbox item holds; any other value hides it
                        // and clears DriftMonitoring.
                        double intCfgPVSelect = Convert.ToDouble(objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), objCurrentCulture.NumberFormat);
                        if (intCfgPVSelect == CfgPVSelect_Differential || intCfgPVSelect == CfgPVSelect_SensorDrift)
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate()
                                {
                                    AllowDriftMointoring(true);
                                });
                            }
                            else
                                AllowDriftMointoring(true);
                        }
                        else
                        {
                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke((MethodInvoker)delegate()
                                {
                                    AllowDriftMointoring(false);
                                });
                            }
                            else
                                AllowDriftMointoring(false);
                        }
                        break;
                        #endregion
                }
                // Names with no case, such as DriftMonitoring or ACTIVE_CHECK, fall through to
                // here and change nothing.
                return ViewResult.eOK;

                #endregion
            }
            catch (Exception ex)
            {
                // The error is logged and still reported as eOK. Delegates already queued with
                // BeginInvoke still run, and any exception inside them is raised later on the UI
                // thread, outside this try.
                objDTGDebuggerHelper.DTGTraceMessage("SensorConfig", Severity.sError, ex.Message + ex.StackTrace);
                return ViewResult.eOK;
            }
        }

        /// <summary>
        /// This method shows or hides the drift monitoring group
        /// </summary>
        /// <param name="value">Setting for the drift monitoring group</param>
        void AllowDriftMointoring(bool value)
        {
            // Setting the property shows or hides the group, raises OnDriftChanged and syncs the
            // drift limit controls with the checkbox.
            this.DriftMointoringAllowed = value;
            if (value == false)
            {
                // this item need to be set as 0, so the DM "Active" checkbox will come unchecked
                objDtgItems.PutItemValue("DriftMonitoring", 0);
            }
        }

        /// <summary>
        /// This member function is defined inside IViewInterface. It is used for get the handle of all
        /// objects that are used in this parameter window.This function logs an error when any
        /// of the object registration is failed for collecting data
        /// </summary>
        /// <param name="lViewHandle">
        /// Holds the value of the number of the window container
        /// </param>
        /// <param name="clsAppletItemManager">
        /// Reference of the AppletItemManager object which is passed from the container object
        /// through the Init function of the IPlugIn object 
        /// </param>
        /// <returns></returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // The host must call this before any NotifyChanged, because every case reads through
            // objDtgItems.
            try
            {

                //for holding SVD objects
                objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);

                // Stays true only if all twelve registrations below return an item. A failed one
                // is logged and registration continues with the next, so one bad name does not
                // stop the rest.
                bool blnAllRegistered = true;

                // Start - Register the DTGSVItems
                if (DTGItems.Register(DataTypeId.VT_INT, "WIRE_NUMBER1", false, DTGSVItemType.Normal) == null)
                {
                    // Register goes through the DTGItems property, which returns the collection
                    // created just above.
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WIRE_NUMBER1");
                    blnAllRegistered = false;
                }
                if (DTGItems.Register(DataTypeId.VT_INT, "WIRE_NUMBER2", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object WIRE_NUMBER2");
                    blnAllRegistered = false;
                }
                if (DTGItems.Register(DataTypeId.VT_INT, "MEASTYPE_CJMODE1", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_CJMODE1");
                    blnAllRegistered = false;
                }
                if (DTGItems.Register(DataTypeId.VT_INT, "MEASTYPE_CJMODE2", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_CJMODE2");
                    blnAllRegistered = false;
                }
                if (DTGItems.Register(DataTypeId.VT_INT, "MEASTYPE_RUI1", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_RUI1");
                    blnAllRegistered = false;
                }
                if (DTGItems.Register(DataTypeId.VT_INT, "MEASTYPE_RUI2", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object MEASTYPE_RUI2");
                    blnAllRegistered = false;
                }
                // The unit items are registered once; both sensors' freestyle checks read them.
                if (DTGItems.Register(DataTypeId.VT_INT, "INPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR1");
                    blnAllRegistered = false;
                }
                if (DTGItems.Register(DataTypeId.VT_INT, "OUTPUT_ENG_UNIT_SENSOR1", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object OUTPUT_ENG_UNIT_SENSOR1");
                    blnAllRegistered = false;
                }
                // Start - Drift monitoring
                if (DTGItems.Register(DataTypeId.VT_INT, "DriftMonitoring", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DriftMonitoring");
                    blnAllRegistered = false;
                }

                // The item name contains the && characters and must match the NotifyChanged case
                // label character for character.
                if (DTGItems.Register(DataTypeId.VT_INT, "&&CurrentLimitMax&&DriftMonitoring", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object CURRENTLIMIT_MAX_DRIFTMONITORING");
                    blnAllRegistered = false;
                }
                if (DTGItems.Register(DataTypeId.VT_INT, "CFG_PV_SELECT", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object SVD_CFG_PV_SELECT");
                    blnAllRegistered = false;
                }
                // Registered as VT_I2, unlike the VT_INT items above; the checkbox handler writes
                // its state here.
                if (DTGItems.Register(DataTypeId.VT_I2, "ACTIVE_CHECK", false, DTGSVItemType.Normal) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object ACTIVE_CHECK");
                    blnAllRegistered = false;
                }

                // The drift group's initial visibility is reported to listeners once the items are
                // registered.
                if (this.InvokeRequired)
                {
                    IAsyncResult result = this.BeginInvoke((MethodInvoker)delegate()
                    {
                        ShowHideDrift();
                    });
                    // EndInvoke blocks until the UI thread has run ShowHideDrift, so the
                    // notification has completed before this method returns.
                    this.EndInvoke(result);
                }
                else
                    ShowHideDrift();

                // Stop - Drift monitoring
                // Stop - Register the DTGSVItems

                if (blnAllRegistered == false)
                { DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Objects in Parameter-setup"); }

                return ViewResult.eOK;
            }
            catch (NullReferenceException ex)
            {
                // Only a NullReferenceException is turned into eError. Any other exception type
                // propagates to the caller.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.sError, ex.Message + ex.StackTrace);
                return ViewResult.eError;
            }

        }

        /// <summary>
        /// This method notifies the listeners whether the drift monitoring is shown
        /// </summary>
        internal void ShowHideDrift()
        {
            // WinForms' Visible getter returns false when any parent is hidden, so listeners get
            // the group's effective visibility, not just its own flag.
            bool driftmonitor = gbDriftMonitoring.Visible;

            ShowHideEventArgs objdrift = new ShowHideEventArgs(driftmonitor);
            // Called directly on the event field, so at least one handler must be attached;
            // otherwise this throws a NullReferenceException.
            OnDriftChanged(this, objdrift);
        }

        /// <summary>
        /// This member function is defined inside IViewInterface. It is used for setting
        /// the caption of the objects based on the language. This function is used for
        /// hadling multi language support features
        /// </summary>
        /// <param name="objAlwaysView">
        /// Reference of the View which holds all the functions that are available in the
        /// main container .Here it is used to get the loadresource
        /// </param>
        public void RefreshStrings(IAlwaysView objAlwaysView)
        {
            // A null view leaves every caption unchanged.
            if (objAlwaysView != null)
            {
                // Each group box's current Text is used as the resource key and replaced by the
                // result, so a second call would look up the already translated text.
                gbSensor1.Text = objAlwaysView.LoadResString(gbSensor1.Text);
                gbSensor2.Text = objAlwaysView.LoadResString(gbSensor2.Text);
                gbDriftMonitoring.Text = objAlwaysView.LoadResString(gbDriftMonitoring.Text);

                // Unit captions use fixed resource keys instead of the current text, so repeated
                // calls give the same result.
                dtgLTUwireResistance1.CaptionUnit = objAlwaysView.LoadResString("DTM_UNIT_OHM");
                dtgLTUwireResistance2.CaptionUnit = objAlwaysView.LoadResString("DTM_UNIT_OHM");

                dtgLTUColdJuncTemp1.CaptionUnit = objAlwaysView.LoadResString("DTM_UNIT_C");
                dtgLTUColdJuncTemp2.CaptionUnit = objAlwaysView.LoadResString("DTM_UNIT_C");

                //setting the combo box width to 90 pixels
                dtgLCUdriftTimeLimit.ComboWidth = 90;
            }
        }

        /// <summary>
        /// Gives access to the items registered for this view
        /// </summary>
        internal DTGSVItems DTGItems
        {
            // Read-only access to the same collection the NotifyChanged cases use; it is null
            // until SetAppletItemManagRef runs.
            get
            {
                return objDtgItems;
            }
        }

        /// <summary>
        /// Shows or hides the four secondary-limit controls together; driven only by sensor 2's
        /// measurement type.
        /// </summary>
        internal void SecondaryLimits_Visible(bool value)
        {
            dtgLTUSecondarySensorHighLimit.Visible = value;
            dtgLTUSecondarySensorLowLimit.Visible = value;
            dtgLTUSecondarySensorMinSpan.Visible = value;
            lblSeparator2.Visible = value;
        }

        /// <summary>
        /// Write-only: there is no getter, and callers read the group's state through
        /// gbDriftMonitoring.Visible instead.
        /// </summary>
        internal bool DriftMointoringAllowed
        {
            set
            {
                gbDriftMonitoring.Visible = value;
                // Listeners are notified on every assignment, even when visibility does not
                // change.
                ShowHideDrift();
                // Reapplying the checkbox rule here keeps the drift limit and time limit inputs
                // consistent when the group reappears, even if the checkbox did not change
                // meanwhile.
                if (dtgDriftEnable.CheckState == CheckState.Checked)
                {
                    this.dtgLTUdriftLimit.Enabled = true;
                    this.dtgLCUdriftTimeLimit.Enabled = true;
                }
                else
                {
                    this.dtgLTUdriftLimit.Enabled = false;
                    this.dtgLCUdriftTimeLimit.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Index 0 targets sensor 1's control; any other value targets sensor 2's. The same mapping
        /// applies to the three helpers below.
        /// </summary>
        private void WireNumber_Visible(int Index, bool value)
        {
            if (Index == 0)
            {
                this.dtgLCUconnection1.Visible = value;
            }
            else
            {
                this.dtgLCUconnection2.Visible = value;
            }
        }

        /// <summary>
        /// Shows or hides the temperature entry used with a fixed cold junction mode.
        /// </summary>
        private void ColdJunctionExternal_Visible(int Index, bool value)
        {
            if (Index == 0)
            {
                this.dtgLTUColdJuncTemp1.Visible = value;
            }
            else
            {
                this.dtgLTUColdJuncTemp2.Visible = value;
            }
        }

        private void ColdJunctionMode_Visible(int Index, bool value)
        {
            if (Index == 0)
            {
                this.dtgLCUcoldJunction1.Visible = value;
            }
            else
            {
                this.dtgLCUcoldJunction2.Visible = value;
            }
        }

        /// <summary>
        /// Toggles the lead resistance entry; callers pass true only for a 2-wire connection.
        /// </summary>
        private void WireResistance_Visible(int Index, bool value)
        {
            if (Index == 0)
            {
                this.dtgLTUwireResistance1.Visible = value;
            }
            else
            {
                this.dtgLTUwireResistance2.Visible = value;
            }
        }
        /// <summary>
        /// Matches a single unit code; callers pass a value converted with Convert.ToInt16, which
        /// widens to Int32 here.
        /// </summary>
        private static bool IsResUnit(Int32 UnitCode)
        {
            const Int32 UnitResistance = 37;
            bool value;
            if (UnitCode == UnitResistance)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Matches only the UnitVoltage code; the freestyle voltage test also requires IsTempUnit
        /// to accept the output unit.
        /// </summary>
        private static bool IsVolUnit(Int32 UnitCode)
        {
            const Int32 UnitVoltage = 36;
            bool value;
            if (UnitCode == UnitVoltage)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Both bounds are inclusive: 32, 33, 34 and 35 return true, and 31 or 36 return false.
        /// </summary>
        private static bool IsTempUnit(Int32 UnitCode)
        {
            const Int32 UnitTempMin = 32;
            const Int32 UnitTempMax = 35;
            bool value;
            if (UnitCode >= UnitTempMin && UnitCode <= UnitTempMax)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Reads the sensor's measurement type on every call instead of caching it. Only the 2-wire
        /// and 3-wire resistance types count, so freestyle returns false here.
        /// </summary>
        private bool isResistor(int Index)
        {
            bool value = false;
            double typeMeas = 0;
            if (Index == 0)
            {
                typeMeas = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_RUI1"), objCurrentCulture.NumberFormat);
            }
            else
            {
                typeMeas = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_RUI2"), objCurrentCulture.NumberFormat);
            }

            if ((typeMeas == (double)MeasType.RUIResistance3W) || (typeMeas == (double)MeasType.RUIResistance2W))
            {
                value = true;
            }
            else
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// True only for the RUIVoltage measurement type; freestyle voltage is detected separately
        /// from the unit items.
        /// </summary>
        private bool IsVoltage(int Index)
        {
            bool value = false;
            double typeMeas = 0;
            if (Index == 0)
            {
                typeMeas = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_RUI1"), objCurrentCulture.NumberFormat);
            }
            else
            {
                typeMeas = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_RUI2"), objCurrentCulture.NumberFormat);
            }

            if (typeMeas == (double)MeasType.RUIVoltage)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Decides whether the callers use the engineering unit items instead of the MEASTYPE
        /// value.
        /// </summary>
        private bool IsFreestyle(int Index)
        {
            bool value = false;
            double typeMeas = 0;
            if (Index == 0)
            {
                typeMeas = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_RUI1"), objCurrentCulture.NumberFormat);
            }
            else
            {
                typeMeas = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_RUI2"), objCurrentCulture.NumberFormat);
            }

            if (typeMeas == (double)MeasType.RUIFreestyle)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            return value;
        }

        /// <summary>
        /// Reads MEASTYPE_CJMODE1 or MEASTYPE_CJMODE2 at call time; only CJC_Fixed returns true.
        /// </summary>
        private bool CjcModeIsFixed(int Index)
        {
            bool value = false;
            double TypeMeasCjMode = 0;
            
            if (Index == 0)
            {
                TypeMeasCjMode = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), objCurrentCulture.NumberFormat);
            }
            else
            {
                TypeMeasCjMode = Convert.ToDouble(objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE2"), objCurrentCulture.NumberFormat);
            }

            if (TypeMeasCjMode == (double)ColdJunctionComp.CJC_Fixed)
            {
                value = true;
            }
            else
            {
                value = false;
            }
            return value;
        }

        #region IResource Members

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // All three lookups forward to the parent, which must implement IResource; a parent
            // that does not fails the cast with InvalidCastException.
            return ((IResource)Parent).GetIconFromResource(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return ((IResource)Parent).GetImageFromResource(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            return ((IResource)Parent).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// The remaining IResource members have empty bodies, and calling them has no effect on
        /// this control.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        /// <summary>
        /// The assigned value is discarded.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set {  }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion

        /// <summary>
        /// Keeps the drift limit and time limit inputs enabled only while the checkbox is checked,
        /// and mirrors that state into ACTIVE_CHECK.
        /// </summary>
        private void dtgDriftEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The indeterminate state matches neither branch, so the controls and the item keep
            // their previous values.
            if (dtgDriftEnable.CheckState == CheckState.Checked)
            {
                this.dtgLTUdriftLimit.Enabled = true;
                this.dtgLCUdriftTimeLimit.Enabled = true;
                // Before SetAppletItemManagRef the collection is null, so a state change at that
                // point only updates the controls.
                if (objDtgItems != null)
                {
                    objDtgItems.PutItemValue("ACTIVE_CHECK", (int)CheckBoxStates.Checked);
                }
            }
            else if (dtgDriftEnable.CheckState == CheckState.Unchecked)
            {
                this.dtgLTUdriftLimit.Enabled = false;
                this.dtgLCUdriftTimeLimit.Enabled = false;
                if (objDtgItems != null)
                {
                    // The unchecked state is written the same way as the checked one, using the
                    // CheckBoxStates value.
                    objDtgItems.PutItemValue("ACTIVE_CHECK", (int)CheckBoxStates.Unchecked);
                }
            }
        }

        /// <summary>
        /// Disposing the collection releases the items registered in SetAppletItemManagRef; nothing
        /// is done if registration never ran.
        /// </summary>
        ViewResult IView.Destroy()
        {
            // Here we need to remove all the SVD's registered in this Form
            if (objDtgItems != null)
            {
                objDtgItems.Dispose();
            }

            return ViewResult.eOK;
        }

        /// <summary>
        /// Hide and Show do nothing beyond reporting success; visibility is driven only by
        /// NotifyChanged and the drift property.
        /// </summary>
        ViewResult IView.Hide()
        {
            return ViewResult.eOK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.eOK;
        }
    }
}
