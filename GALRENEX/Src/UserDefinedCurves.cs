/*
 * A user control that shows five editable two-column tables of 32 x/y fix points each, plus five
 * groups of coefficient fields, and keeps the tables in step with values held by an item store. A
 * host first passes an IAlwaysView through SetAlwaysViewObject, then calls SetAppletItemManagRef,
 * which registers the country code, the 320 table values, two unit codes and one more item, and
 * sets up the grids. After that, NotifyChanged receives each changed item and reformats it for the
 * current culture. It then writes the value into the matching grid cell, or relabels the column
 * headers when a unit code changes. The buttons sort, validate, load and save tables, and the Show
 * methods switch which panel and grid are visible.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using System.Globalization;

namespace GALRENEX.Src
{
    public sealed partial class UserDefinedCurves : UserControl, IView, IResource
    {
        /// <summary>
        /// Source name given to the LogError calls and the trace message written during
        /// registration.
        /// </summary>
        private const string COMPONENT_NAME = "JALLATEC HART Parameterize-User defined curves";

        /// <summary>
        /// Result codes compared with what ValidateGrid returns in btnSavetoDevice_Click; any value
        /// other than the two failure codes lets that loop go on to the next table.
        /// </summary>
        public const int VALIDATE_OK = 0;
        public const int VALIDATE_NOT_MONOTONE = 1;
        public const int VALIDATE_DOUBLE_DEFINITION = 2;

        /// <summary>
        /// Item store created in SetAppletItemManagRef and null until then; Destroy disposes it,
        /// and its item names are the keys NotifyChanged switches on.
        /// </summary>
        private DTGSVItems objDtgItems;
        /// <summary>
        /// Dialog service fetched in SetAppletItemManagRef; it supplies the OS culture and shows
        /// the validation messages on save.
        /// </summary>
        internal IDlg objUserDlg;
        /// <summary>
        /// Set only by SetAlwaysViewObject and used for resource strings, the country code and the
        /// read-only mode, so it must be set before SetAppletItemManagRef runs.
        /// </summary>
        private IAlwaysView objAlwView;
        /// <summary>
        /// Culture used to format table values; it starts from the host country code and is
        /// replaced whenever the country-code item changes.
        /// </summary>
        private CultureInfo objCurrentCultInfo;
        private DataGridView DgvTempGridView;
        private string strTemp;
        /// <summary>
        /// Decimal places for the value NotifyChanged is formatting; one shared field, overwritten
        /// for every table item.
        /// </summary>
        private int intPrecison;
        /// <summary>
        /// Enumeration text fetched from the item store and passed by ref to the helper that maps a
        /// numeric code to a string.
        /// </summary>
        private string enmStr;
        /// <summary>
        /// Written by IsFDTLocked and read by CheckFDTAccess to decide whether the buttons need to
        /// be restricted.
        /// </summary>
        private bool blnFDTlocked;
        private double dbltemp;

        private IContainer components;
        private Panel panelCvdCoeff;
        private GroupBox gbCvdCoeff;
        private GroupBox gbCalvanDusen4;
        private DTGLabelTextUnit dtgLTUCVD_R0_4;
        private DTGLabelTextUnit dtgLTUCVD_C_4;
        private DTGLabelTextUnit dtgLTUCVD_B_4;
        private DTGLabelTextUnit dtgLTUCVD_A_4;
        private GroupBox gbCalvanDusen3;
        private DTGLabelTextUnit dtgLTUCVD_R0_3;
        private DTGLabelTextUnit dtgLTUCVD_C_3;
        private DTGLabelTextUnit dtgLTUCVD_B_3;
        private DTGLabelTextUnit dtgLTUCVD_A_3;
        private GroupBox gbCalvanDusen2;
        private DTGLabelTextUnit dtgLTUCVD_R0_2;
        private DTGLabelTextUnit dtgLTUCVD_C_2;
        private DTGLabelTextUnit dtgLTUCVD_B_2;
        private DTGLabelTextUnit dtgLTUCVD_A_2;
        private GroupBox gbCalvanDusen1;
        private DTGLabelTextUnit dtgLTUCVD_R0_1;
        private DTGLabelTextUnit dtgLTUCVD_C_1;
        private DTGLabelTextUnit dtgLTUCVD_B_1;
        private DTGLabelTextUnit dtgLTUCVD_A_1;
        private GroupBox gbCalvanDusen5;
        private DTGLabelTextUnit dtgLTUCVD_R0_5;
        private DTGLabelTextUnit dtgLTUCVD_C_5;
        private DTGLabelTextUnit dtgLTUCVD_B_5;
        private DTGLabelTextUnit dtgLTUCVD_A_5;
        private Panel panelUserCurves;
        private GroupBox gbCustSpecCurve;
        private Button btnSavetoDevice;
        private DTGLblCmbUnit dtgLCUInputEngUnit;
        private Button btnLoadfromDevice;
        private DTGLblCmbUnit dtgLCUOutputEngUnit;
        private Panel panelCurve1;
        private Panel panelCurve2;
        private GroupBox gbCurve1;
        private Button btnValidateTable1;
        private Button btnSortRows1;
        private DataGridView grdUserCurve1;
        private GroupBox gbCurve2;
        private Button btnValidateTable2;
        private Button btnSortRows2;
        private Panel panelCurve3;
        private GroupBox gbCurve3;
        private Button btnValidateTable3;
        private Button btnSortRows3;
        private Panel panelCurve4;
        private Panel panelCurve5;
        private GroupBox gbCurve4;
        private Button btnValidateTable4;
        private Button btnSortRows4;
        private GroupBox gbCurve5;
        private Button btnValidateTable5;
        private Button btnSortRows5;
        private DataGridView grdUserCurve2;
        private DataGridView grdUserCurve3;
        private DataGridView grdUserCurve4;
        private DataGridView grdUserCurve5;
        private ToolTip toolTip1;

        private bool blnFirstGridKey = true;
        private bool blnFirstGridKeyPt = true;
        /// <summary>
        /// Trace helper used for the error messages in NotifyChanged and SetAppletItemManagRef.
        /// </summary>
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        private string strCellValue = "0";

        /// <summary>
        /// arrGrdView is filled before anything else uses it, because FillGrid, the caption setters
        /// and NotifyChanged all index the grids by table number 0–4; all five grids and their
        /// buttons share one handler per event.
        /// </summary>
        public UserDefinedCurves()
        {
            InitializeComponent();

            // Position i in arrGrdView is table i in the item names FIXPOINT_TABLEi_..., so
            // grdUserCurve1 holds table 0.
            arrGrdView[0] = grdUserCurve1;
            arrGrdView[1] = grdUserCurve2;
            arrGrdView[2] = grdUserCurve3;
            arrGrdView[3] = grdUserCurve4;
            arrGrdView[4] = grdUserCurve5;

            btnSortRows5.Click += btnSortRows_Click;
            btnValidateTable5.Click += btnValidateTable_Click;
            grdUserCurve5.KeyPress += grdUserCurve_KeyPress;
            grdUserCurve5.CellEnter += grdUserCurve_CellEnter;
            grdUserCurve5.CellEndEdit += grdUserCurve_CellEndEdit;

            btnSortRows4.Click += btnSortRows_Click;
            btnValidateTable4.Click += btnValidateTable_Click;
            grdUserCurve4.KeyPress += grdUserCurve_KeyPress;
            grdUserCurve4.CellEnter += grdUserCurve_CellEnter;
            grdUserCurve4.CellEndEdit += grdUserCurve_CellEndEdit;

            btnSortRows3.Click += btnSortRows_Click;
            btnValidateTable3.Click += btnValidateTable_Click;
            grdUserCurve3.KeyPress += grdUserCurve_KeyPress;
            grdUserCurve3.CellEnter += grdUserCurve_CellEnter;
            grdUserCurve3.CellEndEdit += grdUserCurve_CellEndEdit;

            btnSortRows2.Click += btnSortRows_Click;
            btnValidateTable2.Click += btnValidateTable_Click;
            grdUserCurve2.KeyPress += grdUserCurve_KeyPress;
            grdUserCurve2.CellEnter += grdUserCurve_CellEnter;
            grdUserCurve2.CellEndEdit += grdUserCurve_CellEndEdit;

            btnSortRows1.Click += btnSortRows_Click;
            btnValidateTable1.Click += btnValidateTable_Click;
            grdUserCurve1.KeyPress += grdUserCurve_KeyPress;
            grdUserCurve1.CellEnter += grdUserCurve_CellEnter;
            grdUserCurve1.CellEndEdit += grdUserCurve_CellEndEdit;

            dtgLTUCVD_R0_1.TextWidth = 89;
            dtgLTUCVD_R0_2.TextWidth = 89;
            dtgLTUCVD_R0_3.TextWidth = 89;
            dtgLTUCVD_R0_4.TextWidth = 89;
            dtgLTUCVD_R0_5.TextWidth = 89;
        }

        /// <summary>
        /// Read-only access to the item store; null until SetAppletItemManagRef has run.
        /// </summary>
        internal DTGSVItems DTGItems
        {
            get
            {
                return objDtgItems;
            }
        }

        /// <summary>
        /// Write-only: assigning a unit resource key relabels column 0, the x values, of all five
        /// grids. NotifyChanged assigns it when the input unit code changes, and objAlwView must be
        /// set.
        /// </summary>
        internal string GridColInputCaption
        {
            set
            {
                for (int i = 0; i < 5; i++)
                {
                    // The header text is "input label (unit label)"; arrGrdView must already be
                    // filled.
                    arrGrdView[i].Columns[0].HeaderText = objAlwView.LoadResString("DTM_INPUT") + " (" + objAlwView.LoadResString(value) + ")";
                }
            }
        }

        /// <summary>
        /// Same as the input caption, but for column 1, the y values, driven by the output unit
        /// code.
        /// </summary>
        internal string GridColOutputCaption
        {
            set
            {
                for (int i = 0; i < 5; i++)
                {
                    arrGrdView[i].Columns[1].HeaderText = objAlwView.LoadResString("DTM_OUTPUT") + " (" + objAlwView.LoadResString(value) + ")";
                }
            }
        }

        /// <summary>
        /// Releases the item store if one was created and returns OK even when
        /// SetAppletItemManagRef never ran.
        /// </summary>
        ViewResult IView.Destroy()
        {
            if (objDtgItems != null)
            {
                objDtgItems.Dispose();
            }
            return ViewResult.OK;
        }

        /// <summary>
        /// Hide and Show do nothing; which panel is visible is decided only by the ShowCurve and
        /// ShowCvdCoeff methods.
        /// </summary>
        ViewResult IView.Hide()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Called for each change to a registered item. Every path returns OK, including failures,
        /// which are only traced.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // If the DDM_STATE_IGNORE bit is set in lStateInfo, the change is skipped before
            // anything is read from the store.
            if ((lStateInfo & (int)DDMCONSTS.DDM_STATE_IGNORE) > 0)
            {
                return ViewResult.OK;
            }

            DTGSVItem objItem;
            try
            {
                double Value = 0.0;

                // Unknown handles and unnamed items are ignored rather than treated as errors.
                objItem = objDtgItems.GetItemByHandle(lAppletItemHandle);

                if (objItem == null || objItem.ItemName == null)
                {
                    return ViewResult.OK;
                }

                switch (objItem.ItemName)
                {
                    case "INPUT_ENG_UNIT_SENSOR1":
                        // The unit code is parsed with the current culture and converted to an
                        // int. The int is looked up in the FPEngUnitCodes enumeration, giving the
                        // resource key for the column header.
                        Value = Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCultInfo.NumberFormat);
                        enmStr = objDtgItems.FncEnumFromDdm2String("FPEngUnitCodes");
                        GridColInputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, Convert.ToInt32(Value));
                        break;

                    case "OUTPUT_ENG_UNIT_SENSOR1":
                        Value = Convert.ToDouble(objDtgItems.GetItemCurrentValue("OUTPUT_ENG_UNIT_SENSOR1"), objCurrentCultInfo.NumberFormat);
                        enmStr = objDtgItems.FncEnumFromDdm2String("FPEngUnitCodes");
                        GridColOutputCaption = DTGHelper.FncStringValFromEnmString(ref enmStr, Convert.ToInt32(Value));
                        break;

                    case "&&private&&CountryCode":
                        // The country code is parsed with the OS culture, because the current
                        // culture is the one being replaced. The integer becomes a culture id; an
                        // unknown id throws, which the catch below logs, and the previous culture
                        // stays in effect.
                        int intCC = Convert.ToInt32(objDtgItems.GetItemCurrentValue("&&private&&CountryCode"), objOSCultureInfo.NumberFormat);
                        objCurrentCultInfo = new CultureInfo(intCC);
                        break;

                    default:
                        // Any other name is compared with all 5 × 32 table item names. A match on
                        // _x fills column 0 and a match on _y fills column 1, in row j of grid i.
                        // A name that matches neither leaves the grids unchanged.
                        for (int i = 0; i < 5; i++)
                        {
                            for (int j = 0; j < 32; j++)
                            {
                                if (objItem.ItemName == "FIXPOINT_TABLE" + i + "_VALUE" + j + "_x")
                                {
                                    strTemp = Convert.ToString(objDtgItems.GetItemCurrentValue(("FIXPOINT_TABLE" + i) + ("_VALUE" + j) + "_x"), objCurrentCultInfo);

                                    // Decimal places are counted after the first '.', or else the
                                    // first ',', with a floor of 2. For example, "12.5" gives 4 −
                                    // 2 − 1 = 1, which is raised to 2; "3.14159" gives 5; and "7"
                                    // gives 2.
                                    if (strTemp.IndexOf(".") > -1)
                                    {
                                        intPrecison = (strTemp.Length - strTemp.IndexOf(".") - 1);

                                        if (intPrecison < 2)
                                        {
                                            intPrecison = 2;
                                        }
                                    }
                                    else if (strTemp.IndexOf(",") > -1)
                                    {
                                        intPrecison = (strTemp.Length - strTemp.IndexOf(",") - 1);

                                        if (intPrecison < 2)
                                        {
                                            intPrecison = 2;
                                        }
                                    }
                                    else
                                    {
                                        intPrecison = 2;
                                    }
                                    // The string is reformatted for the current culture with that
                                    // many places and stored in row j of the x column.
                                    strTemp = DTGHelper.ConvertToCultureSpecificNumericValue(objCurrentCultInfo, strTemp, intPrecison);
                                    arrGrdView[i][0, j].Value = strTemp;
                                }
                                else if (objItem.ItemName == "FIXPOINT_TABLE" + i + "_VALUE" + j + "_y")
                                {
                                    // Handled the same way as the x branch above, but the
                                    // formatted value goes to column 1.
                                    strTemp = Convert.ToString(objDtgItems.GetItemCurrentValue(("FIXPOINT_TABLE" + i) + ("_VALUE" + j) + "_y"), objCurrentCultInfo);

                                    if (strTemp.IndexOf(".") > -1)
                                    {
                                        intPrecison = (strTemp.Length - strTemp.IndexOf(".") - 1);

                                        if (intPrecison < 2)
                                        {
                                            intPrecison = 2;
                                        }
                                    }
                                    else if (strTemp.IndexOf(",") > -1)
                                    {
                                        intPrecison = (strTemp.Length - strTemp.IndexOf(",") - 1);

                                        if (intPrecison < 2)
                                        {
                                            intPrecison = 2;
                                        }
                                    }
                                    else
                                    {
                                        intPrecison = 2;
                                    }

                                    strTemp = DTGHelper.ConvertToCultureSpecificNumericValue(objCurrentCultInfo, strTemp, intPrecison);
                                    arrGrdView[i][1, j].Value = strTemp;
                                }
                            }
                        }

                        break;
                }

                return ViewResult.OK;
            }
            catch (Exception ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage("UserDefCurves", Severity.ERROR_, ex.Message + ex.StackTrace);
                return ViewResult.OK;
            }
        }

        /// <summary>
        /// Order matters: objAlwView must already be set, since the current culture is built from
        /// its country code. If it is null, the NullReferenceException is caught and ERROR_ is
        /// returned before any item is registered; other exception types are not caught here.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            bool b_RegFail;
            int i;
            int j;
            try
            {
                objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objUserDlg = Dlg.GetInstance;
                objOSCultureInfo = objUserDlg.GetOSCultureInfo;
                objCurrentCultInfo = new CultureInfo(objAlwView.GetCountryCode);

                // Registration failures are logged one by one and gathered in this flag. They do
                // not stop the remaining registrations, and the method still returns OK.
                b_RegFail = false;

                if (DTGItems.Register(DataTypeId.STRING_T, "&&private&&CountryCode") == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object country code");
                    b_RegFail = true;
                }

                // 5 tables × 32 points × 2 coordinates = 320 float items, named with zero-based
                // table and point numbers; these are the same names NotifyChanged matches.
                for (i = 0; i <= 4; i++)
                {
                    for (j = 0; j <= 31; j++)
                    {
                        if (DTGItems.Register(DataTypeId.FLOAT_T, "FIXPOINT_TABLE" + i + "_VALUE" + j + "_x") == null)
                        {
                            DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXPOINT_TABLE" + i + "_VALUE" + j + "_x");
                            b_RegFail = true;
                        }
                        if (DTGItems.Register(DataTypeId.FLOAT_T, "FIXPOINT_TABLE" + i + "_VALUE" + j + "_y") == null)
                        {
                            DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object FIXPOINT_TABLE" + i + "_VALUE" + j + "_y");
                            b_RegFail = true;
                        }
                    }
                }

                if (DTGItems.Register(DataTypeId.STRING_T, "INPUT_ENG_UNIT_SENSOR1") == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object INPUT_ENG_UNIT_SENSOR1");
                    b_RegFail = true;
                }

                if (DTGItems.Register(DataTypeId.STRING_T, "OUTPUT_ENG_UNIT_SENSOR1") == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object OUTPUT_ENG_UNIT_SENSOR1");
                    b_RegFail = true;
                }

                if (DTGItems.Register(DataTypeId.STRING_T, "DUMMY_1") == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object DUMMY_1");
                    b_RegFail = true;
                }

                //filling grid in UIThread to avoid cross-thread operation exception
                if (this.InvokeRequired)
                {
                    // When called from a non-UI thread, the grid setup is posted to the UI thread,
                    // and EndInvoke blocks until FillGrid has finished, so the grids have their
                    // rows before this method returns.
                    MethodInvoker method = delegate
                    {
                        FillGrid();
                    };

                    IAsyncResult ar = BeginInvoke(method);
                    EndInvoke(ar);
                }
                else
                {
                    FillGrid();
                }

                if (b_RegFail)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Objects in user defined curves");
                }
                return ViewResult.OK;
            }
            catch (NullReferenceException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.ERROR_, ex.Message + ex.StackTrace);
                return ViewResult.ERROR_;
            }
        }

        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        /// <summary>
        /// Each caption's current text is used as the resource key and replaced by the loaded
        /// string, so the controls must still hold their keys when this runs. The shared load, save
        /// and group captions are handled by each of the five curve methods, and a null view leaves
        /// every caption as it is.
        /// </summary>
        public void RefreshStringsCurve1(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                btnLoadfromDevice.Text = objAlwaysView.LoadResString(btnLoadfromDevice.Text);
                btnSavetoDevice.Text = objAlwaysView.LoadResString(btnSavetoDevice.Text);
                gbCurve1.Text = objAlwaysView.LoadResString(gbCurve1.Text);
                btnSortRows1.Text = objAlwaysView.LoadResString(btnSortRows1.Text);
                btnValidateTable1.Text = objAlwaysView.LoadResString(btnValidateTable1.Text);
                gbCustSpecCurve.Text = objAlwaysView.LoadResString(gbCustSpecCurve.Text);
            }
        }

        /// <summary>
        /// Same as RefreshStringsCurve1, but for the second table's group box and buttons, plus the
        /// shared captions.
        /// </summary>
        public void RefreshStringsCurve2(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                gbCustSpecCurve.Text = objAlwaysView.LoadResString(gbCustSpecCurve.Text);
                btnLoadfromDevice.Text = objAlwaysView.LoadResString(btnLoadfromDevice.Text);
                btnSavetoDevice.Text = objAlwaysView.LoadResString(btnSavetoDevice.Text);
                gbCurve2.Text = objAlwaysView.LoadResString(gbCurve2.Text);
                btnSortRows2.Text = objAlwaysView.LoadResString(btnSortRows2.Text);
                btnValidateTable2.Text = objAlwaysView.LoadResString(btnValidateTable2.Text);
            }
        }

        /// <summary>
        /// Same as RefreshStringsCurve1, but for the third table's controls, plus the shared
        /// captions.
        /// </summary>
        public void RefreshStringsCurve3(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                gbCustSpecCurve.Text = objAlwaysView.LoadResString(gbCustSpecCurve.Text);
                btnLoadfromDevice.Text = objAlwaysView.LoadResString(btnLoadfromDevice.Text);
                btnSavetoDevice.Text = objAlwaysView.LoadResString(btnSavetoDevice.Text);
                gbCurve3.Text = objAlwaysView.LoadResString(gbCurve3.Text);
                btnSortRows3.Text = objAlwaysView.LoadResString(btnSortRows3.Text);
                btnValidateTable3.Text = objAlwaysView.LoadResString(btnValidateTable3.Text);
            }
        }

        /// <summary>
        /// Same as RefreshStringsCurve1, but for the fourth table's controls, plus the shared
        /// captions.
        /// </summary>
        public void RefreshStringsCurve4(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                gbCustSpecCurve.Text = objAlwaysView.LoadResString(gbCustSpecCurve.Text);
                btnLoadfromDevice.Text = objAlwaysView.LoadResString(btnLoadfromDevice.Text);
                btnSavetoDevice.Text = objAlwaysView.LoadResString(btnSavetoDevice.Text);
                gbCurve4.Text = objAlwaysView.LoadResString(gbCurve4.Text);
                btnSortRows4.Text = objAlwaysView.LoadResString(btnSortRows4.Text);
                btnValidateTable4.Text = objAlwaysView.LoadResString(btnValidateTable4.Text);
            }
        }

        /// <summary>
        /// Same as RefreshStringsCurve1, but for the fifth table's controls, plus the shared
        /// captions.
        /// </summary>
        public void RefreshStringsCurve5(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                gbCustSpecCurve.Text = objAlwaysView.LoadResString(gbCustSpecCurve.Text);
                btnLoadfromDevice.Text = objAlwaysView.LoadResString(btnLoadfromDevice.Text);
                btnSavetoDevice.Text = objAlwaysView.LoadResString(btnSavetoDevice.Text);
                gbCurve5.Text = objAlwaysView.LoadResString(gbCurve5.Text);
                btnSortRows5.Text = objAlwaysView.LoadResString(btnSortRows5.Text);
                btnValidateTable5.Text = objAlwaysView.LoadResString(btnValidateTable5.Text);
            }
        }

        /// <summary>
        /// Group captions come from the ProbeTypes enumeration: each fixed probe code is mapped to
        /// a string, which is then used as a resource key. Unlike the curve refreshes, this reads
        /// the item store, so it must run after SetAppletItemManagRef.
        /// </summary>
        public void RefreshStringsCvdCoeff(IAlwaysView objAlwaysView)
        {
            if (objAlwaysView != null)
            {
                gbCvdCoeff.Text = objAlwaysView.LoadResString(gbCvdCoeff.Text);

                enmStr = objDtgItems.FncEnumFromDdm2String("ProbeTypes");
                gbCalvanDusen1.Text = objAlwaysView.LoadResString(DTGHelper.FncStringValFromEnmString(ref enmStr, 3));
                gbCalvanDusen2.Text = objAlwaysView.LoadResString(DTGHelper.FncStringValFromEnmString(ref enmStr, 240));
                gbCalvanDusen3.Text = objAlwaysView.LoadResString(DTGHelper.FncStringValFromEnmString(ref enmStr, 241));
                gbCalvanDusen4.Text = objAlwaysView.LoadResString(DTGHelper.FncStringValFromEnmString(ref enmStr, 242));
                gbCalvanDusen5.Text = objAlwaysView.LoadResString(DTGHelper.FncStringValFromEnmString(ref enmStr, 243));
            }
        }

        /// <summary>
        /// Must be called before SetAppletItemManagRef and before either caption setter is used.
        /// </summary>
        public void SetAlwaysViewObject(IAlwaysView objAlwaysView)
        {
            objAlwView = objAlwaysView;
        }

        /// <summary>
        /// Fixed culture for row-header numbers. objOSCultureInfo starts with the same id and is
        /// replaced by the OS culture in SetAppletItemManagRef.
        /// </summary>
        private CultureInfo objDefaultCultureInfo = new CultureInfo(1033);
        private CultureInfo objOSCultureInfo = new CultureInfo(1033);

        /// <summary>
        /// Hides the coefficient panel, shows the curve panel, shows only the first of the five
        /// table panels and moves focus to its grid.
        /// </summary>
        public void ShowCurve1()
        {
            panelUserCurves.BringToFront();
            panelCvdCoeff.Visible = false;
            panelUserCurves.Visible = true;
            panelCurve1.BringToFront();
            panelCurve1.Visible = true;
            panelCurve2.Visible = false;
            panelCurve3.Visible = false;
            panelCurve4.Visible = false;
            panelCurve5.Visible = false;

            grdUserCurve1.Focus();
        }

        /// <summary>
        /// Same as ShowCurve1, for the second table.
        /// </summary>
        public void ShowCurve2()
        {
            panelUserCurves.BringToFront();
            panelCvdCoeff.Visible = false;
            panelUserCurves.Visible = true;
            panelCurve2.BringToFront();
            panelCurve1.Visible = false;
            panelCurve2.Visible = true;
            panelCurve3.Visible = false;
            panelCurve4.Visible = false;
            panelCurve5.Visible = false;

            grdUserCurve2.Focus();
        }

        /// <summary>
        /// Same as ShowCurve1, for the third table.
        /// </summary>
        public void ShowCurve3()
        {
            panelUserCurves.BringToFront();
            panelCvdCoeff.Visible = false;
            panelUserCurves.Visible = true;
            panelCurve3.BringToFront();
            panelCurve1.Visible = false;
            panelCurve2.Visible = false;
            panelCurve3.Visible = true;
            panelCurve4.Visible = false;
            panelCurve5.Visible = false;

            grdUserCurve3.Focus();
        }

        /// <summary>
        /// Same as ShowCurve1, for the fourth table.
        /// </summary>
        public void ShowCurve4()
        {
            panelUserCurves.BringToFront();
            panelCvdCoeff.Visible = false;
            panelUserCurves.Visible = true;
            panelCurve4.BringToFront();
            panelCurve1.Visible = false;
            panelCurve2.Visible = false;
            panelCurve3.Visible = false;
            panelCurve4.Visible = true;
            panelCurve5.Visible = false;

            grdUserCurve4.Focus();
        }

        /// <summary>
        /// Same as ShowCurve1, for the fifth table.
        /// </summary>
        public void ShowCurve5()
        {
            panelUserCurves.BringToFront();
            panelCvdCoeff.Visible = false;
            panelUserCurves.Visible = true;
            panelCurve5.BringToFront();
            panelCurve1.Visible = false;
            panelCurve2.Visible = false;
            panelCurve3.Visible = false;
            panelCurve4.Visible = false;
            panelCurve5.Visible = true;

            grdUserCurve5.Focus();
        }

        /// <summary>
        /// Switches to the coefficient panel; the five table panels are left as they are, hidden
        /// along with their parent.
        /// </summary>
        public void ShowCvdCoeff()
        {
            panelCvdCoeff.BringToFront();
            panelUserCurves.SendToBack();
            panelCvdCoeff.Visible = true;
            panelUserCurves.Visible = false;
        }

        /// <summary>
        /// Acts only while locked, and then Save is always disabled. Load is enabled only when
        /// connected and the view reports READ_WRITE mode; it is disabled when connected in any
        /// other mode and left unchanged when not connected. When unlocked, nothing is touched and
        /// both buttons keep their current state.
        /// </summary>
        private void CheckFDTAccess(bool Connected)
        {
            if (blnFDTlocked == true)
            {
                if (Connected == true)
                {
                    if (objAlwView != null && objAlwView.GetHARTReadOnlyMode == ReadOnlyMode.READ_WRITE)
                    {
                        btnLoadfromDevice.Enabled = true;
                    }
                    else
                    {
                        btnLoadfromDevice.Enabled = false;
                    }
                }

                btnSavetoDevice.Enabled = false;
            }
        }

        /// <summary>
        /// The flag is stored first so that CheckFDTAccess sees it. From another thread, the check
        /// is only posted with BeginInvoke and runs later on the UI thread, without waiting.
        /// </summary>
        public void IsFDTLocked(bool value, bool connected)
        {
            blnFDTlocked = value;

            if (this.InvokeRequired)
            {
                MethodInvoker method = delegate
                {
                    CheckFDTAccess(connected);
                };
                this.BeginInvoke(method);
            }
            else
            {
                CheckFDTAccess(connected);
            }

        }


        /// <summary>
        /// One grid per table number 0–4, filled in the constructor.
        /// </summary>
        private DataGridView[] arrGrdView = new DataGridView[5];

        /// <summary>
        /// Gives each grid two columns, x then y, that share the width, and exactly 32 rows to
        /// match point indices 0–31. It is called from SetAppletItemManagRef on the UI thread.
        /// </summary>
        public void FillGrid()
        {
            for (int i = 0; i < 5; i++)
            {
                arrGrdView[i].ColumnCount = 2;
                arrGrdView[i].Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                //Fixes CQ 12411, set the header of the grid to not sortable.
                arrGrdView[i].Columns[0].SortMode = DataGridViewColumnSortMode.Programmatic;

                arrGrdView[i].Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                //Fixes CQ 12411, set the header of the grid to not sortable.
                arrGrdView[i].Columns[1].SortMode = DataGridViewColumnSortMode.Programmatic;

                arrGrdView[i].RowCount = 32;

                int j = 1;
                foreach (DataGridViewRow row in arrGrdView[i].Rows)
                {
                    // Row headers are one-based while point numbers in item names are zero-based,
                    // so header 1 shows point 0.
                    row.HeaderCell.Value = j.ToString(objDefaultCultureInfo.NumberFormat);
                    j++;
                }
            }
        }

        /// <summary>
        /// Writes the one-based row numbers again, formatted with the fixed culture, so the headers
        /// look the same whatever the current culture is.
        /// </summary>
        private void SetHeaderIndex()
        {
            // Every grid is renumbered.
            for (int i = 0; i < 5; i++)
            {
                int j = 1;
                foreach (DataGridViewRow row in arrGrdView[i].Rows)
                {
                    row.HeaderCell.Value = j.ToString(objDefaultCultureInfo);
                    j++;
                }
            }
        }

        /// <summary>
        /// Loading is handed entirely to ReadDataFromDevice.
        /// </summary>
        private void btnLoadfromDevice_Click(object sender, EventArgs e)
        {
            ReadDataFromDevice();
        }

        /// <summary>
        /// Checks tables 1 to 5 in order and writes only when no table fails. The message names the
        /// failing table by its one-based number l, so index 2 is shown as curve 3.
        /// </summary>
        private void btnSavetoDevice_Click(object sender, EventArgs e)
        {
            int ReturnValue = 0;
            int i = 0;
            int j = 0;
            int k = 0;
            int l = 0;

            for (i = 0; i <= 4; i++ )
            {
                // Every cell of this table is passed to OnCellChanged as (table, column, row),
                // whatever the validation result, before the result is examined.
                ReturnValue = ValidateGrid(arrGrdView[i]);
                l = i + 1;
                for (j = 0; j <= 1; j++)
                {
                    for (k = 0; k <= 31; k++)
                    {
                        OnCellChanged(i, j, k);
                    }
                }
                // The first failing table stops the loop, so later tables are not checked or
                // passed on, and nothing is written to the device.
                if (ReturnValue == VALIDATE_DOUBLE_DEFINITION)
                {
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("DTM_CURVE") + " " + l+":"+objAlwView.LoadResString("DTM_DOUBLE_DEFINE"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwView.LoadResString("DTM_VALIDATION_FAILED"), "", 0);
                    return;
                }
                else if (ReturnValue == VALIDATE_NOT_MONOTONE)
                {
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("DTM_CURVE") + " " + l + ":" + objAlwView.LoadResString("DTM_VALUES_NOT_MONOTONE"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwView.LoadResString("DTM_VALIDATION_FAILED"), "", 0);
                    return;
                }
            }
            WriteDataToDevice();
        }

        /// <summary>
        /// Sort handler shared by all five sort buttons. GetIndex finds the grid from the button's
        /// name, the grid is sorted, and then every cell is passed to OnCellChanged in (table,
        /// column, row) order, as on save.
        /// </summary>
        private void btnSortRows_Click(object sender, EventArgs e)
        {
            Button btnSort = (Button)sender;

            int igrdIndex = GetIndex(btnSort.Name);

            SortGrid(arrGrdView[igrdIndex]);
            for (int j = 0; j < 32; j++)
            {
                for (int k = 0; k < 2; k++)
                {
                    OnCellChanged(igrdIndex, k, j);
                }
            }
        }
    }
}
