using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;

namespace GALRENEX.Src
{
    public sealed partial class UserDefinedCurves : UserControl, IView, IResource
    {
        int ValidateGrid(DataGridView GridView)
        {
            int nErrorCode = VALIDATE_OK;
            int nIndex = 0;
            bool blnAscending = false;
            double dYn = 0.0d;
            double dYnn = 0.0d;
            double dXn = 0.0d;
            double dXnn = 0.0d;
            SortGrid(GridView);
            double.TryParse(GridView[0, 0].Value.ToString(), NumberStyles.Number, objOSCultureInfo.NumberFormat, out dXn);
            double.TryParse(GridView[0, 1].Value.ToString(), NumberStyles.Number, objOSCultureInfo.NumberFormat, out dXnn);

            if (dXn == dXnn)
            {
                nErrorCode = VALIDATE_DOUBLE_DEFINITION;
                return nErrorCode;
            }

            double.TryParse(GridView[1, 0].Value.ToString(), NumberStyles.Number, objOSCultureInfo.NumberFormat, out dYn);
            double.TryParse(GridView[1, 1].Value.ToString(), NumberStyles.Number, objOSCultureInfo.NumberFormat, out dYnn);

            if (dYn > dYnn)
            {
                blnAscending = false;
            }
            else if (dYnn > dYn)
            {
                blnAscending = true;
            }
            else
            {
                nErrorCode = VALIDATE_NOT_MONOTONE;
                return nErrorCode;
            }

            nIndex = 2;
            // first 2 points are validated above
            // remaining points are to be validated here 
            for (; nIndex < 32; nIndex++)
            {
                dXn = dXnn;
                double.TryParse(GridView[0, nIndex].Value.ToString(), NumberStyles.Number, objOSCultureInfo.NumberFormat, out dXnn);
                dYn = dYnn;
                double.TryParse(GridView[1, nIndex].Value.ToString(), NumberStyles.Number, objOSCultureInfo.NumberFormat, out dYnn);

                if (dXn == dXnn)
                {
                    nErrorCode = VALIDATE_DOUBLE_DEFINITION;
                    return nErrorCode;
                }

                if (blnAscending)
                {
                    if (dYn >= dYnn)
                    {
                        nErrorCode = VALIDATE_NOT_MONOTONE;
                        return nErrorCode;
                    }
                }
                else
                {
                    if (dYn <= dYnn)
                    {
                        nErrorCode = VALIDATE_NOT_MONOTONE;
                        return nErrorCode;
                    }
                }
            }

            nErrorCode = VALIDATE_OK;
            return nErrorCode;
        }

        //Validate Table button click event
        private void btnValidateTable_Click(object sender, System.EventArgs e)
        {
            Button objBtn = (Button)sender;
            int nErrorCode = VALIDATE_OK;
            int nIndex = GetIndex(objBtn.Name);

            nErrorCode = ValidateGrid(arrGrdView[nIndex]);
            for (int Row = 0; Row <= 31; Row++)
            {
                for (int Column = 0; Column <= 1; Column++)
                {
                    OnCellChanged(nIndex, Column, Row);
                }
            }
            switch (nErrorCode)
            {
                case VALIDATE_OK:
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("DTM_VALIDATION_SUCCEEDED"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwView.LoadResString("DTM_VALIDATION"), "", 0);
                    break;
                case VALIDATE_DOUBLE_DEFINITION:
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("DTM_DOUBLE_DEFINE"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwView.LoadResString("DTM_VALIDATION_FAILED"), "", 0);
                    break;
                case VALIDATE_NOT_MONOTONE:
                    objUserDlg.DTGMessageBox(objAlwView.LoadResString("DTM_VALUES_NOT_MONOTONE"), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, objAlwView.LoadResString("DTM_VALIDATION_FAILED"), "", 0);
                    break;
            }
        }

		//Write data to the device
		private void WriteDataToDevice()
		{
			objAlwView.StartSequence("DOWNLOAD_FIXPOINT_OBJECTS", true);
		}

		//Read data from the device
		private void ReadDataFromDevice()
		{
			objAlwView.StartSequence("UPLOAD_FIXPOINT_OBJECTS", true);
		}

        //To put the cell values of the DataGridView to the subvariables
        private void OnCellChanged(int Index, int Column, int Row)
        {
            string strObjectname;
            if (Column == 0)     //if the column selected is first column
            {
                strObjectname = "FIXPOINT_TABLE" + Index + "_VALUE" + Row + "_x";
                objDtgItems.PutItemValue(strObjectname, arrGrdView[Index][0, Row].Value);
            }
            else if (Column == 1) //if the column selected is second column
            {
                strObjectname = "FIXPOINT_TABLE" + Index + "_VALUE" + Row + "_y";
                objDtgItems.PutItemValue(strObjectname, arrGrdView[Index][1, Row].Value);
            }
        }

        //For getting the index of the View
        private int GetIndex(string ctrlName)
        {
            int nIndex = 0;
            int nLength = ctrlName.Length;
            string strDgvIndex = ctrlName.Remove(0, nLength - 1);
            nIndex = int.Parse(strDgvIndex, objOSCultureInfo.NumberFormat) - 1;
            return nIndex;
        }

        private void grdUserCurve_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            blnFirstGridKey = true;
            blnFirstGridKeyPt = true;
        }

        //sorting function for grid
        private void SortGrid(DataGridView gridView)
        {
            try
            {
                int nrow, ncol;
                for (nrow = 0; nrow <= 31; nrow++)
                {
                    for (ncol = 0; ncol <= 1; ncol++)
                    {
                        gridView[ncol, nrow].Value = Convert.ToDouble(gridView[ncol, nrow].Value.ToString(), objCurrentCultInfo.NumberFormat);
                    }
                }

                DataGridViewColumn col = gridView.Columns[0];
                gridView.Sort(col, System.ComponentModel.ListSortDirection.Ascending);
                SetHeaderIndex();
            }
            catch (NullReferenceException nullEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullEx.Message + nullEx.StackTrace);
            }
        }

        //Method for storing the edited cell value
        private void grdUserCurve_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView grid = (DataGridView)sender;
                int nIndex = GetIndex(grid.Name);
                double dbvalue;
                if (string.IsNullOrEmpty(arrGrdView[nIndex][e.ColumnIndex, e.RowIndex].Value.ToString()) == false)
                {
                    string strData = arrGrdView[nIndex][e.ColumnIndex, e.RowIndex].Value.ToString();
                    if (double.TryParse(arrGrdView[nIndex][e.ColumnIndex, e.RowIndex].Value.ToString(), NumberStyles.Number, objCurrentCultInfo.NumberFormat, out dbvalue))
                    {
                        arrGrdView[nIndex].CurrentCell.Value = Convert.ToDouble(strData, objCurrentCultInfo.NumberFormat);
                        //put the value of the row & column in the subvariable
                        OnCellChanged(nIndex, e.ColumnIndex, e.RowIndex);
                    }
                    else
                    {
                        arrGrdView[nIndex][e.ColumnIndex, e.RowIndex].Value = strCellValue;
                    }
                }
                else
                {
                    arrGrdView[nIndex][e.ColumnIndex, e.RowIndex].Value = 0;
                }
            }
            catch (NullReferenceException nullEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullEx.Message + nullEx.StackTrace);
            }
        }

        private void grdUserCurve1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            SetSender(grid);
            grdUserCurve1.EditingControl.KeyPress -= grdUserCurve_KeyPress;
            grdUserCurve1.EditingControl.KeyPress += grdUserCurve_KeyPress;
        }

        private void grdUserCurve2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            SetSender(grid);
            grdUserCurve2.EditingControl.KeyPress -= grdUserCurve_KeyPress;
            grdUserCurve2.EditingControl.KeyPress += grdUserCurve_KeyPress;
        }

        private void grdUserCurve3_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            SetSender(grid);
            grdUserCurve3.EditingControl.KeyPress -= grdUserCurve_KeyPress;
            grdUserCurve3.EditingControl.KeyPress += grdUserCurve_KeyPress;
        }

        private void grdUserCurve4_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            SetSender(grid);
            grdUserCurve4.EditingControl.KeyPress -= grdUserCurve_KeyPress;
            grdUserCurve4.EditingControl.KeyPress += grdUserCurve_KeyPress;
        }

        private void grdUserCurve5_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridView grid = sender as DataGridView;
            SetSender(grid);
            grdUserCurve5.EditingControl.KeyPress -= grdUserCurve_KeyPress;
            grdUserCurve5.EditingControl.KeyPress += grdUserCurve_KeyPress;
        }

        private void SetSender(DataGridView gridview)
        {
            DgvTempGridView = gridview;
        }

        //Method for restricting the entered characters to a double value
        private void grdUserCurve_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (DgvTempGridView != null)
                {
                    int nIndex = GetIndex(DgvTempGridView.Name);

                    if (string.IsNullOrEmpty(arrGrdView[nIndex].CurrentCell.EditedFormattedValue.ToString()))
                    {
                        blnFirstGridKey = true;
                        blnFirstGridKeyPt = true;
                    }

                    if (e.KeyChar < 48 || e.KeyChar > 57) //If the key is not a number
                    {
                        e.Handled = true; //setting the event to be false
                    }

                    switch (Convert.ToInt32(e.KeyChar)) //for checking whether the key is valid or not
                    {
                        case 8:
                            {
                                e.Handled = false;
                                break;
                            }

                        case 44:
                        case 46:
                            {
                                if (e.KeyChar.ToString() != objCurrentCultInfo.NumberFormat.NumberDecimalSeparator)
                                {
                                    e.Handled = true;
                                    break;
                                }
                                if (!(arrGrdView[nIndex].CurrentCell.EditedFormattedValue.ToString().Contains(",")) && !(arrGrdView[nIndex].CurrentCell.EditedFormattedValue.ToString().Contains(".")))
                                    blnFirstGridKeyPt = true;

                                if (blnFirstGridKeyPt)
                                {
                                    e.Handled = false;
                                    blnFirstGridKeyPt = false;
                                }
                                else
                                    e.Handled = true;
                                break;
                            }

                        case 45:
                            {
                                if (blnFirstGridKey)
                                {
                                    e.Handled = false;
                                    blnFirstGridKey = false;
                                }
                                else
                                    e.Handled = true;
                                break;
                            }
                    }

                    if (Convert.ToInt32(e.KeyChar) >= 48 && Convert.ToInt32(e.KeyChar) <= 57)
                    {
                        blnFirstGridKey = false;
                    }
                }
            }
            catch (NullReferenceException nullEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullEx.Message + nullEx.StackTrace);
            }
        }

        //Tool tip functions for the buttons
        private void btnSortRows1_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_SORTROWS"));
        }

        private void btnValidateTable1_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_VALIDATETABLE"));
        }
        
        private void btnLoadfromDevice_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_LOADFROMDEVICE"));
        }

        private void btnSavetoDevice_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_SAVETODEVICE"));
        }
        private void btnSortRows2_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_SORTROWS"));
        }

        private void btnSortRows3_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_SORTROWS"));
        }

        private void btnSortRows4_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_SORTROWS"));
        }

        private void btnSortRows5_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_SORTROWS"));
        }
        private void btnValidateTable2_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_VALIDATETABLE"));
        }

        private void btnValidateTable3_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_VALIDATETABLE"));
        }

        private void btnValidateTable4_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_VALIDATETABLE"));
        }

        private void btnValidateTable5_MouseHover(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(((Control)sender), objAlwView.LoadResString("DTM_VALIDATETABLE"));
        }

        //Method for ctrl + c, ctrl+ v key press activity
        private void grdUserCurve_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)sender;
                int nIndex = GetIndex(dgv.Name);
                if (e.Control && e.KeyCode == Keys.C)
                {
                    DataObject objDta = dgv.GetClipboardContent();
                    Clipboard.SetDataObject(objDta);
                    e.Handled = true;
                }

                if (e.Control && e.KeyCode == Keys.V)
                {
                    string data = Clipboard.GetText();
                    string[] dataLines = data.Split('\n');
                    int nLastRow;
                    int cellscount = dgv.SelectedCells.Count;
                    nLastRow = dgv.SelectedCells[cellscount - 1].RowIndex;
                    //Get the first cell selected to copy to
                    DataGridViewCell firstCell = dgv.SelectedCells[cellscount - 1];

                    int clipCol = firstCell.ColumnIndex;
                    foreach (string dataLine in dataLines)
                    {
                        if (nLastRow >= dgv.RowCount)
                        {
                            break;
                        }

                        if (dataLine.Length <= 0) //if no data then break
                        {
                            break;
                        }

                        string[] dataVal = dataLine.Split('\t');
                        for (int nCol = 0; nCol < dataVal.GetLength(0); nCol++)
                        {
                            if (clipCol + nCol >= dgv.ColumnCount)
                            {
                                break;
                            }
                            dbltemp = Convert.ToDouble(dataVal[nCol], objCurrentCultInfo.NumberFormat);
                            dataVal[nCol] = DTGHelper.ConvertToCultureSpecificNumericValue(objOSCultureInfo, dbltemp.ToString(objOSCultureInfo.NumberFormat), 2);
                            dgv[clipCol + nCol, nLastRow].Value = (object)dataVal[nCol];
                            OnCellChanged(nIndex, clipCol + nCol, nLastRow);
                        }
                        nLastRow++; //Keeping track of the row
                    }
                }
            }
            catch (NullReferenceException nullEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullEx.Message + nullEx.StackTrace);
            }
            catch (FormatException formatEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, formatEx.Message + formatEx.StackTrace);
            }
            catch (IndexOutOfRangeException indexEx)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, indexEx.Message + indexEx.StackTrace);
            }
        }

        //Implements IResource methods
        //Gets the icon from the resource
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            IResource objResource = Parent as IResource;
            return objResource.GetIconFromResource(ResourceId);
        }

        //Gets the image fromthe resource
        Image IResource.GetImageFromResource(string ResourceId)
        {
            IResource objResource = Parent as IResource;
            return objResource.GetImageFromResource(ResourceId);
        }

        //Gets the text from the resource
        string IResource.GetTextFromResource(string ResourceId)
        {
            IResource objResource = Parent as IResource;
            return objResource.GetTextFromResource(ResourceId);
        }

        //Checks whether the view is launched from easy setup
        void IResource.IsLaunchedFromEasySetUp()
        {
            
        }
        
        //Gets or Sets the Launched from MDI flag
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                
            }
        }

        //Performs the Audit trial Entries
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            
        }

        //Updates the ParameterData State
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
            
        }

        //Brings the next control in navigation order
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref Boolean IsLastControl, ref Boolean IsError)
        {
            
        }

        //To store the value when the cell is edit
        private void grdUserCurve_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            int nIndex = GetIndex(dgv.Name);
            strCellValue = arrGrdView[nIndex][e.ColumnIndex, e.RowIndex].Value.ToString();
        }

        //Access Control Check
        internal void CheckAcess(bool connected)
        {
            if (objAlwView != null && objAlwView.GetHARTReadOnlyMode == ReadOnlyMode.CompleteReadOnly)
            {
                btnSortRows1.Enabled = false;
                btnValidateTable1.Enabled = false;
                grdUserCurve1.Enabled = false;
                btnSortRows2.Enabled = false;
                btnValidateTable2.Enabled = false;
                grdUserCurve2.Enabled = false;
                btnSortRows3.Enabled = false;
                btnValidateTable3.Enabled = false;
                grdUserCurve3.Enabled = false;
                btnSortRows4.Enabled = false;
                btnValidateTable4.Enabled = false;
                grdUserCurve4.Enabled = false;
                btnSortRows5.Enabled = false;
                btnValidateTable5.Enabled = false;
                grdUserCurve5.Enabled = false;
                btnLoadfromDevice.Enabled = false;
                btnSavetoDevice.Enabled = false;
                return;
            }
            if (objAlwView != null && objAlwView.UserLevel != SV4USER.Level3Service && objAlwView.UserLevel != SV4USER.Level2Specialist)
            {
                btnLoadfromDevice.Enabled = false;
                btnSavetoDevice.Enabled = false;
                btnSortRows1.Enabled = false;
                btnSortRows2.Enabled = false;
                btnSortRows3.Enabled = false;
                btnSortRows4.Enabled = false;
                btnSortRows5.Enabled = false;
                btnValidateTable1.Enabled = false;
                btnValidateTable2.Enabled = false;
                btnValidateTable3.Enabled = false;
                btnValidateTable4.Enabled = false;
                btnValidateTable5.Enabled = false;
                grdUserCurve1.ReadOnly = true;
                grdUserCurve2.ReadOnly = true;
                grdUserCurve3.ReadOnly = true;
                grdUserCurve4.ReadOnly = true;
                grdUserCurve5.ReadOnly = true;

                if (objAlwView.UserLevel == SV4USER.Level1Operator)
                {
                    if (connected)
                    {
                        if (objAlwView != null && objAlwView.GetHARTReadOnlyMode == ReadOnlyMode.NotReadOnly)
                        {
                            btnLoadfromDevice.Enabled = true;
                        }
                        else
                        {
                            btnLoadfromDevice.Enabled = false;
                        }
                    }
                }
            }
            else
            {
                if (connected)
                {
                    if (objAlwView != null && objAlwView.GetHARTReadOnlyMode == ReadOnlyMode.NotReadOnly)
                    {
                        btnLoadfromDevice.Enabled = true;
                        btnSavetoDevice.Enabled = true;
                    }
                    else
                    {
                        btnLoadfromDevice.Enabled = false;
                        btnSavetoDevice.Enabled = false;
                    }
                }
                else
                {
                    btnLoadfromDevice.Enabled = false;
                    btnSavetoDevice.Enabled = false;
                }
                
                btnSortRows1.Enabled = true;
                btnSortRows2.Enabled = true;
                btnSortRows3.Enabled = true;
                btnSortRows4.Enabled = true;
                btnSortRows5.Enabled = true;
                btnValidateTable1.Enabled = true;
                btnValidateTable2.Enabled = true;
                btnValidateTable3.Enabled = true;
                btnValidateTable4.Enabled = true;
                btnValidateTable5.Enabled = true;
                grdUserCurve1.ReadOnly = false;
                grdUserCurve2.ReadOnly = false;
                grdUserCurve3.ReadOnly = false;
                grdUserCurve4.ReadOnly = false;
                grdUserCurve5.ReadOnly = false;
            }
      }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
