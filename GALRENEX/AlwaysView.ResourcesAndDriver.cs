namespace GALRENEX
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DRAVEVIO.DTM500.Library;

    /// <summary>
    /// Class AlwaysView
    /// </summary>
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        #region IDTMStartAlwaysCallback Members

        bool IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type)
        {
            if (this.objDtgItems == null)
            {
                DebugTrace.LogError(COMPONENT_NAME, "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }
            else
            {
                bool blnResult = true;
                bool blnLocalResult;
                int intDatasetCount = 0;
                StatusInfo = new StatusInformation[114];
                string strParameter = string.Empty;
                foreach (DatasetItem item in Dataset)
                {
                    #region SENSOR Reading Block

                    if (item.Parameter == "SENSORTYPE1")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "WIRE_NUMBER1")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "MEASTYPE_CJMODE1")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "SENSORTYPE2")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "WIRE_NUMBER2")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "MEASTYPE_CJMODE2")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }

                    #endregion

                    #region Drift Block

                    else if (item.Parameter == "Drift_limit_2")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "DriftTimeLimit")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }

                    #endregion

                    #region PV Block

                    else if (item.Parameter == "CFG_PV_SELECT")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "PRIMARY_UNITS")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "PRIMARY_DAMP")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "AO_REACTION")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "PRIMARY_RANGE_LOW")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "PRIMARY_RANGE_HIGH")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "PRIMARY_ALARM_LOW_LIMIT")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "PRIMARY_ALARM_HIGH_LIMIT")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "PRIMARY_WARNING_LOW_LIMIT")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "PRIMARY_WARNING_HIGH_LIMIT")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }

                    #endregion

                    #region SV-TV-QV Block

                    else if (item.Parameter == "CFG_SV_SELECT")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "CFG_QV_SELECT")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "CFG_TV_SELECT")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }

                    #endregion

                    #region Engineering Unit Block

                    else if (item.Parameter == "INPUT_ENG_UNIT_SENSOR1")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "OUTPUT_ENG_UNIT_SENSOR1")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }

                    #endregion

                    #region FIXPOINT_TABLE Block

                    else if (item.Parameter.Contains("FIXPOINT_TABLE"))
                    {
                        for (int intTableNo = 0; intTableNo <= 4; intTableNo++)
                        {
                            for (int intPointNo = 0; intPointNo <= 31; intPointNo++)
                            {
                                strParameter = "FIXPOINT_TABLE" + intTableNo + "_VALUE" + intPointNo + "_x";
                                if (item.Parameter == strParameter)
                                {
                                    blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, strParameter, intDatasetCount, ref StatusInfo);
                                    if (!blnLocalResult)
                                    {
                                        blnResult = (blnResult == false) ? false : blnLocalResult;
                                        intDatasetCount = intDatasetCount + 1;
                                    }

                                    break;
                                }

                                strParameter = "FIXPOINT_TABLE" + intTableNo + "_VALUE" + intPointNo + "_y";
                                if (item.Parameter == strParameter)
                                {
                                    blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.Double, strParameter, intDatasetCount, ref StatusInfo);
                                    if (!blnLocalResult)
                                    {
                                        blnResult = (blnResult == false) ? false : blnLocalResult;
                                        intDatasetCount = intDatasetCount + 1;
                                    }

                                    break;
                                }
                            }
                        }
                    }

                    #endregion

                    #region DeviceID Block

                    else if (item.Parameter == "MFR_ID")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "MFR_DEVICE_TYPE")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "DEVICE_ID")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }
                    else if (item.Parameter == "FINAL_ASSEMBLY_NUMBER")
                    {
                        blnLocalResult = SingleDataAccessCheckValidity(DataTypeId.UnsignedChar, item.Parameter, intDatasetCount, ref StatusInfo);
                        if (!blnLocalResult)
                        {
                            blnResult = (blnResult == false) ? false : blnLocalResult;
                            intDatasetCount = intDatasetCount + 1;
                        }
                    }

                    #endregion
                }

                if (Type == SingleDataAccessType.SingleDataWriteToDevice || Type == SingleDataAccessType.SelectedSetsWriteToDevice)
                {
                    enumType = ItemListtype.MasterListitems;
                }
                else if (Type == SingleDataAccessType.SingleDataReadFromDevice || Type == SingleDataAccessType.SelectedSetsReadFromDevice)
                {
                    enumType = ItemListtype.MirrorListitems;
                }

                DebugTrace.LogError(COMPONENT_NAME, "Finished VerifyDatasetandUpdateforSingleDataAccessResult--" + blnResult);
                return blnResult;
            }
        }

        #endregion

        #region IAlwaysView Members

        /// <summary>
        /// Get the String from Resource Server
        /// </summary>
        /// <param name="strResourceName">Resource Name in String format</param>
        /// <returns>Return string from Resource Server</returns>
        string IAlwaysView.LoadResString(string strResourceName)
        {
            string strResouseString = objResourseServer.GetString(strResourceName);
            if (strResouseString != null && strResouseString.Equals(strResourceName))
            {
                return this.LoadResString(strResourceName);
            }
            else if (strResouseString == null)
            {
                return strResourceName;
            }
            else
            {
                return strResouseString;
            }
        }

        /// <summary>
        /// Function to Get Menu from Menu Manager
        /// </summary>
        /// <param name="menuIdentifier">Menu Identifier in string format</param>
        /// <returns>Returns DTGMenu object</returns>
        public DTGMenu GetMenu(string menuIdentifier)
        {
            return this.objMenuManager.GetMenu(menuIdentifier);
        }

        /// <summary>
        /// Get the Icon from Resource Server
        /// </summary>
        /// <param name="resourceId">Resource Id in string format</param>
        /// <returns>Return icon from Resource Server</returns>
        public object LoadResIcon(string resourceId)
        {
            return this.objResourseServer.GetIconFromFile(resourceId, "JALLATEC-HART");
        }

        /// <summary>
        /// Get the Image from Resource Server
        /// </summary>
        /// <param name="resourceId">Resource Id in string format</param>
        /// <returns>Return image from Resource Server</returns>
        public object LoadResImage(string resourceId)
        {
            return this.objResourseServer.GetImageFromFile(resourceId, "JALLATEC-HART");
        }

        /// <summary>
        /// Getting Text from Resource file
        /// </summary>
        /// <param name="strResourceName">Resource Name in String format</param>
        /// <returns>Returns the string from Resource</returns>
        public string LoadResString(string strResourceName)
        {
            if (blnPVchanged && strResourceName == "DTM_TREND_PV")
            {
                strResourceName = strPVlabel;
            }

            if (blnSVchanged && strResourceName == "DTM_TREND_SV")
            {
                strResourceName = strSVlabel;
            }

            if (blnTVchanged && strResourceName == "DTM_TREND_TV")
            {
                strResourceName = strTVlabel;
            }

            if (blnQVchanged && strResourceName == "DTM_TREND_QV")
            {
                strResourceName = strQVlabel;
            }

            string strResString = objResourseServer.GetString(strResourceName);
            if (strResString != null && strResString.Equals(strResourceName))
            {
                return objResourseServer.GetStringFromFile(strResourceName, "JALLATEC-HART");
            }
            else if (strResString == null)
            {
                return strResourceName;
            }
            else
            {
                return strResString;
            }
        }

        /// <summary>
        /// Gets the country code.
        /// </summary>
        public int GetCountryCode
        {
            get
            {
                return this.intCountrycode;
            }
        }

        /// <summary>
        /// Determines whether [is communication set].
        /// </summary>
        public bool IsCommunicationSet()
        {
            double menuState = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("&&Menu_State&&Connect"), objCurrentCulture.NumberFormat);

            if (((int)menuState & 2) != 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region IResource Members

        /// <summary>
        /// Gets the Icon from Resource Server
        /// </summary>
        /// <param name="resourceId">Resource Id in string format</param>
        /// <returns>Returns the Icon from Resource</returns>
        Icon IResource.GetIconFromResource(string resourceId)
        {
            Icon objIcon = this.objResourseServer.GetIcon(resourceId);

            if (objIcon == null)
            {
                objIcon = (Icon)this.LoadResIcon(resourceId);
            }

            return objIcon;
        }

        /// <summary>
        /// Gets the Image from Resource Server
        /// </summary>
        /// <param name="resourceId">Resource Id in string format</param>
        /// <returns>Returns the Image from Resource</returns>
        Image IResource.GetImageFromResource(string resourceId)
        {
            return (Image)this.LoadResImage(resourceId);
        }

        /// <summary>
        /// Gets the text from Resource Server
        /// </summary>
        /// <param name="resourceId">Resource Id in string format</param>
        /// <returns>Returns the text from Resource</returns>
        string IResource.GetTextFromResource(string resourceId)
        {
            string resourceString = "";

            resourceString = this.objResourseServer.GetString(resourceId);

            if (resourceString == resourceId)
            {
                resourceString = this.LoadResString(resourceId);
            }

            return resourceString;
        }

        /// <summary>
        /// Sets the Launched from MDI property
        /// </summary>
        /// <param name="IsLaunched">indicates whether the view has been launched
        /// from MDI parent</param>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // Do nothing if called
            }
        }

        /// <summary>
        /// raise an audit trail event.
        /// <param name="ParameterName">Audit trail variables name</param>
        /// <param name="ChangedFrom">old value for the file variable to be logged</param>
        /// <param name="ChangedTo">new value for the file variable to be logged</param>
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, String ChangedTo)
        {
            return;
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
            // Do nothing if called
        }

        /// <summary>
        /// Indicates the DTM Launched from Easy Set Up.
        /// This method is called by container when the DTM launches View from Easy Set Up UI.
        /// DTM should reinitialize views to fetch the latest engineering data available.
        /// </summary>
        public void IsLaunchedFromEasySetUp()
        {
            // Do nothing if called
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
            // Do nothing if called
        }
        #endregion

        /// <summary>
        /// dispose the ressources of dtm view
        /// </summary>
        public void Dispose()
        {
            DisposeObjects();

            // Spec : Layer 1 FDT Tools Communication Protocol Binding Specification
            // Version 1.2.3 Chapter 4.4.2.1.5
            GC.SuppressFinalize(this);
        }

        private void UnRegisterSequenceEvents()
        {
            List<DTGSequence> allSequence = objSequenceManager.FetchAllRegisteredSequences();
            if (allSequence == null)
            {
                DebugTrace.LogError("SequenceManager", "No Sequence is Registered");
                return; // No sequencess registered, so no need to raise events
            }

            foreach (DTGSequence sequence in allSequence)
            {
                sequence.SequenceStateChanged -= new EventHandler<SequenceStateEventArgs>(seq_SequenceStateChanged);
            }
        }

        /// <summary>
        /// dispose the ressources of dtm view
        /// </summary>
        private void DisposeObjects()
        {
            if (!blnDisposed)
            {
                this.UnRegisterRecordEvents();
                this.UnRegisterSequenceEvents();

                if (objAppletItemManager != null)
                {
                    this.objAppletItemManager.fncUnRegisterView(this);
                }

                // tell the process to release the all other views and move this view to Included state.
                if (objFDTManagerCallback != null)
                {
                    this.objFDTManagerCallback.ReleaseStartAlwaysViewRef();
                }

                this.objResourseServer = null;
                this.objRecordManager = null;
                this.objSequenceManager = null;
                this.objMenuManager = null;
                this.objFDTManagerCallback = null;
                this.objAppletItemManager = null;

                this.objDlg.CleanUp();
                this.objDtgItems.Dispose();

                this.blnDisposed = true;
            }
        }

        /// <summary>
        /// Copies strBase1 to strBase2.
        /// </summary>
        /// <param name="item1">source string</param>
        /// <param name="item2">destination string</param>
        /// <param name="bSync">whether to sync strings to the first string</param>
        // Check whether Tags need to be copied
        private void CopyStringsBetweenAppletItems(int item1, int item2, bool bSync, bool bTag)
        {
            try
            {
                string tempStr = string.Empty;
                string strBase1 = string.Empty;
                string strBase2 = string.Empty;

                // Clear out the destination string
                this.objAppletItemManager.fncGetAsString(item2, ref tempStr, false);
                if (!string.IsNullOrEmpty(tempStr))
                {
                    strBase2 = StripASCIIZeros(tempStr);
                }

                // Copy Strings
                this.objAppletItemManager.fncGetAsString(item1, ref tempStr, false);
                if (!string.IsNullOrEmpty(tempStr))
                {
                    strBase1 = StripASCIIZeros(tempStr);
                }

                if (strBase1.Trim() != strBase2.Trim())
                {
                    if (bSync)
                    {
                        strBase1 = this.ChopString(strBase1, bTag);
                    }

                    GeneralCodes result;

                    // Not tags, they are always copied (set the field to all zeros if nothing there in the first string)
                    if (!bTag)
                    {
                        result = this.objAppletItemManager.fncPutValueAsString(item2, strBase1);
                        if (result != GeneralCodes.Success)
                        {
                            DebugTrace.LogError(COMPONENT_NAME, "fncPutValueAsString returned error");
                        }
                    }
                    else
                    {
                        // Tags:
                        // For the tag, don't copy the tag in 
                        // the first time as it will wipe out the real tag
                        if (!this.blnCheckEmpty)
                        {
                            // If tag with STRAP is not empty
                            // tag without STRAP is empty
                            // then copy over the tag
                            if (string.IsNullOrEmpty(strBase2))
                            {
                                result = this.objAppletItemManager.fncPutValueAsString(item2, strBase1);
                                if (result != GeneralCodes.Success)
                                {
                                    DebugTrace.LogError(COMPONENT_NAME, "fncPutValueAsString returned error");
                                }
                            }

                            this.blnCheckEmpty = true;
                        }
                        else
                        {
                            result = this.objAppletItemManager.fncPutValueAsString(item2, strBase1);
                            if (result != GeneralCodes.Success)
                            {
                                DebugTrace.LogError(COMPONENT_NAME, "fncPutValueAsString returned error");
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException objNullReferenceEx)
            {
                this.objDTGDebuggerHelper.DTGTraceMessage(
                    COMPONENT_NAME,
                    Severity.Error,
                    objNullReferenceEx.Message + objNullReferenceEx.StackTrace);
            }
            catch (IndexOutOfRangeException objIndexOutOfRangeEx)
            {
                this.objDTGDebuggerHelper.DTGTraceMessage(
                    COMPONENT_NAME,
                    Severity.Error,
                    objIndexOutOfRangeEx.Message + objIndexOutOfRangeEx.StackTrace);
            }
        }

        /// <summary>
        /// Chops a string down to size and sets it to uppercase.
        /// </summary>
        /// <param name="strBase">string to cut</param>
        /// <param name="bTag">Is the string being cut a tag?</param>
        /// <returns>chopped string</returns>
        private string ChopString(string strBase, bool bTag)
        {
            try
            {
                if (bTag)
                {
                    strBase = strBase.Substring(0, 8);
                }
                else
                {
                    strBase = strBase.Substring(0, 16);
                }
            }
            catch (ArgumentOutOfRangeException) // convert to upper shenanigans
            {
            }

            return strBase.ToUpper(this.objCurrentCulture);
        }

        #region Download Implementation

        #region IUploadDownloadHandlingByDriver Members

        public UploadDownloadCompletionCallBack _callback { get; set; }

        public GeneralCodes Do(OnlineParameterizeRequest fdtRequest, UploadDownloadCompletionCallBack callBack, IFrameProgress progress)
        {
            // Record the callback
            this._callback = callBack;

            // Perform the requested action
            switch (fdtRequest)
            {
                case OnlineParameterizeRequest.OnlineReceive:
#if DEBUG
                    DebugTrace.LogError(COMPONENT_NAME, "Starting Main Upload Sequence");
#endif
                    this.StartSequence("MAIN_UPLOAD", false);

                    return GeneralCodes.Success;

                case OnlineParameterizeRequest.OnlineSend:
#if DEBUG
                    DebugTrace.LogError(COMPONENT_NAME, "Starting Main Download Sequence");
#endif
                    // if we are in read-only mode
                    if (this.enmHARTReadOnlyMode == ReadOnlyMode.ReadOnly)
                    {
                        this.objDlg.DTGMessageBox(
                        this.LoadResString("HART_READ_ONLY_MODE_NO_DOWNLOAD_MESSAGE"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1,
                        0,
                        string.Empty,
                        string.Empty,
                        0);

                        // Performing Download is pointless, so send a failure back immediately
                        this.SendCallBack();
                    }
                    // if we are a revision 7 device
                    else if (this.intHARTRevision == 7)
                    {
                        this.StartSequence("DOWNLOAD_HART7", true);
                    }
                    // if we are a revision 5 (or earlier) device
                    else
                    {
                        this.StartSequence("DOWNLOAD", true);
                    }

                    return GeneralCodes.Success;

                case OnlineParameterizeRequest.Upload_AbortDomainDownload:
                    {
                        #region Close Device Connection in Case of Upload Abort

                        this.SendCallBack();    // Spec : Layer 1 FDT Tools Communication Protocol Binding Specification Version 1.2.3 Chapter Timing Conditions

                        if (this.objSequenceManager != null)
                        {
                            DTGSequence sequence = this.objSequenceManager.GetSequenceByIdentifier(this.SeqCurrentSequence.Identifier);

                            if (sequence != null)
                            {
                                sequence.DOAction(Sequence.CloseDevice);
                            }
                        }

                        #endregion
                    }

                    break;
            }

            return GeneralCodes.Success;
        }

        private void SendCallBack()
        {
            if (this._callback != null)
            {
                this._callback(true);
                this._callback = null;  // Use it only once
            }
        }

        public IDictionary<OnlineParameterizeRequest, OnlineParameterizeResponsibilities> GetUploadDownloadResponsibilities
        {
            get
            {
                var responsibilities = new Dictionary<OnlineParameterizeRequest, OnlineParameterizeResponsibilities>();

                responsibilities.Add(OnlineParameterizeRequest.OnlineReceive, new OnlineParameterizeResponsibilities() { UploadDownloadHandlingBy = ResponsibleForUploadDownload.Driver });
                responsibilities.Add(OnlineParameterizeRequest.OnlineSend, new OnlineParameterizeResponsibilities() { UploadDownloadHandlingBy = ResponsibleForUploadDownload.Driver });

                return responsibilities;
            }
        }

        #endregion

        #endregion

        #region Enumerations

        /// <summary>
        /// Used to determines which options are enabled and visible in the &&Menu_State&&JobManagement menu state.
        /// </summary>
        internal enum MenuStatusMasks : int
        {
            /// <summary>
            /// Indicates whether a menu is visible or not.
            /// </summary>
            IsVisible = 1,

            /// <summary>
            /// Indicates whether a menu is active or not.
            /// </summary>
            IsActive = 2,

            /// <summary>
            /// Indicates whether a menu is checked (usually for radio box
            /// options) or not.
            /// </summary>
            IsChecked = 4,
        }

        #endregion
    }
}
