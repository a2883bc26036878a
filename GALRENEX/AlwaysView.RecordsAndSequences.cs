/*
 * Registers this view's device sequences and records with their managers, reacts to their
 * state-change events, and narrows the choices users may pick for several device items by writing
 * arrays to "&&ObjectLimit&&" items. RegisterSequencesAndRecords runs once per instance. It
 * registers sequences and hooks SequenceStateChanged. It then registers records, unregisters a
 * fixed set of cyclic ones, and hooks RecordStateChanged on the records that remain.
 * DoRecordAction turns a record's response code bytes into an error code and a next record state,
 * and may abort the sequence or show a message. seq_SequenceStateChanged uses shared flags
 * (blnReadWriteActive, blnDoAdjust, blnAdjustActive, blnInvalidSelection) set on active-read/write
 * events to decide what follows a finished sequence.
 */
using System;
using System.Collections.Generic;
using DRAVEVIO.DTM500.Library;
using System.Windows.Forms;

namespace GALRENEX
{   
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        #region IView Members
        /// <summary>
        /// Explicit IView implementation that reports success at once and does no other work.
        /// </summary>
        ViewResult IView.Show()
        {
            return ViewResult.ViewSuccedd;
        }
        #endregion

        #region Register Sequences and Records
        /// <summary>
        /// Must run before any record or sequence events are expected, since it is what attaches
        /// the handlers below.
        /// </summary>
        private void RegisterSequencesAndRecords()
        {
            // Guards against a second call, which would subscribe the same handlers again and run
            // DoRecordAction or seq_SequenceStateChanged twice per state change.
            if (blnSeqRecRegistered)
            {
                return;
            }
            // A null manager just skips its half; the flag below is still set, so a later call
            // will not try to register it again.
            if (objSequenceManager != null)
            {
                // Register sequences
                this.RegisterSequences();
                // Register Events for sequences.
                RegisterSequenceEvents();
                // LogError is used here, as elsewhere in this class, for informational trace
                // output.
                DebugTrace.LogError("objSequenceManager","sequences are registered");
            }
            if (objRecordManager != null)
            {
                // Register records
                objRecordManager.RegisterAllRecords();
                // Runs after RegisterAllRecords and before RegisterRecordEvents, so the record
                // list fetched for event hookup is taken after these removals.
                UnRegisterCyclicRecords();
                // Register Events for records
                RegisterRecordEvents();
                DebugTrace.LogError("objRecordManager", "Records are registered");
            }
            blnSeqRecRegistered = true;
        }

        #region Unregister HART cyclic record for other driver.
        /// <summary>
        /// Removes eight record identifiers by name; it dereferences objRecordManager without a
        /// check and relies on the caller's null test.
        /// </summary>
        private void UnRegisterCyclicRecords()
        {
            objRecordManager.UnRegisterRecord("HART_COMMAND_048_Read");
            objRecordManager.UnRegisterRecord("HART_COMMAND_210_Read");
            objRecordManager.UnRegisterRecord("HART_COMMAND_212_Read_1");
            objRecordManager.UnRegisterRecord("HART_COMMAND_212_Read_2");
            objRecordManager.UnRegisterRecord("HART_COMMAND_159_Read");
            objRecordManager.UnRegisterRecord("HART_COMMAND_003_Read");
            objRecordManager.UnRegisterRecord("HART_COMMAND_013_Read");
            objRecordManager.UnRegisterRecord("HART_COMMAND_013_Read2");
        }
        #endregion

        #region Register Record Event
        /// <summary>
        /// Hooks rec_RecordStateChanged on every record the manager returns, logging each
        /// identifier; a null list is logged and nothing is hooked.
        /// </summary>
        private void RegisterRecordEvents()
        {
            List<DTGRecord> RecordList = objRecordManager.FetchAllRegisteredRecords();
            if (RecordList == null)
            {
                DebugTrace.LogError("RecordManager","No Record is Registered");
                return;
            }
            foreach (DTGRecord objRecord in RecordList)
            {
                DebugTrace.LogError("RecordManager", objRecord.Identifier);
                objRecord.RecordStateChanged += new EventHandler<RecordStateEventArgs>(rec_RecordStateChanged);
            }
        }
        /// <summary>
        /// Counterpart of RegisterRecordEvents; unsubscribing with a newly built delegate still
        /// works because delegates compare equal by target and method.
        /// </summary>
        private void UnRegisterRecordEvents()
        {
            List<DTGRecord> RecordList = objRecordManager.FetchAllRegisteredRecords();
            if (RecordList == null)
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
                return;
            }
            foreach (DTGRecord objRecord in RecordList)
            {
                DebugTrace.LogError("RecordManager", objRecord.Identifier);
                objRecord.RecordStateChanged -= new EventHandler<RecordStateEventArgs>(rec_RecordStateChanged);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException for a sender that is not a DTGRecord, before
        /// DoRecordAction's try block can catch it; the event arguments are not used.
        /// </summary>
        private void rec_RecordStateChanged(object sender, RecordStateEventArgs e)
        {
            DoRecordAction((DTGRecord)sender);
        }
        #endregion // Register Record Event

        #region "Do Record Action for all recordstates"
        /// <summary>
        /// Reads the record's state and response bytes, chooses a follow-up RecordState, and always
        /// ends by calling DoAction on the record, from the matching case or from the catch block.
        /// Byte 1 of the response selects the branch; byte 0 refines some cases and feeds the
        /// message text.
        /// </summary>
        private void DoRecordAction(DTGRecord objRecord)
        {
            if (objRecord == null)
            {
                return;
            }
            // This array is replaced by the one GetRecordResponseCode returns; a returned array
            // shorter than three elements makes the indexing below throw, which the catch turns
            // into RECSTATE_OK.
            int[] RecResp = new int[256];
            try
            {
                RecordState enmState = (RecordState)objRecord.FetchRecordState();
                long lngErrorCode = 0;
                RecordState enmNewState = RecordState.RECSTATE_OK;
                RecResp = objRecord.GetRecordResponseCode();
                // strRecordName is a shared field, reused below as the fallback message text.
                strRecordName = objRecord.Identifier;

                switch (enmState)
                {
                    // "Not available" states abort right away without looking at the response
                    // bytes.
                    case RecordState.RECSTATE_COMMERROR_NOTAVAILABLE:
                    case RecordState.RECSTATE_COMMERROR_DOWNLOAD_NOTAVAILABLE:
                        DebugTrace.LogError(COMPONENT_NAME, strRecordName + "Read/Write request fail-Aborting sequence");
                        AbortSequence();
                        objRecord.DoAction(RecordState.RECSTATE_ABORTSEQUENCE);
                        break;

                    case RecordState.RECSTATE_COMMERROR:
                    case RecordState.RECSTATE_COMMERROR_DOWNLOAD:
                        // && binds tighter than ||, so this reads (byte1 == 0 and byte2 == 0) or
                        // byte1 == 255. Example: [x,0,0] aborts here, while [x,0,5] goes to the
                        // else branch and is treated as success. Because 255 is caught here, the
                        // 128..255 branch below only ever sees 128..254.
                        if (RecResp[1] == 0 && RecResp[2] == 0 || RecResp[1] == 255)
                        {
                            //Communication error
                            AbortSequence();
                            objRecord.DoAction(RecordState.RECSTATE_ABORTSEQUENCE);
                            return;
                        }
                        else
                        {
                            // Byte 1 value 7 gives error code 30007, which is one of the codes
                            // shown in a warning dialog further down, and it also aborts the
                            // running sequence.
                            if (RecResp[1] == 7)
                            {
                                lngErrorCode = 30000 + RecResp[1];
                                blnSeqAbort = true;
                                enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;
                            }
                            else if (RecResp[1] == 64)
                            {
                                lngErrorCode = 30000 + RecResp[1];
                                // With byte 1 equal to 64, byte 0 values 185, 230 and 238 are
                                // accepted as OK. lngErrorCode stays 30064, but the message block
                                // is skipped because the new state is OK.
                                if (RecResp[0] == 185 || RecResp[0] == 230 || RecResp[0] == 238)
                                {
                                    enmNewState = RecordState.RECSTATE_OK;
                                }
                                else if (RecResp[0] == 231)
                                {
                                    // Byte 0 values 231 and 239 map to 50003 and 50004. The record
                                    // gets ABORTSEQUENCE, but AbortSequence is not called because
                                    // blnSeqAbort stays false.
                                    lngErrorCode = 50003;
                                    enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;
                                }
                                else if (RecResp[0] == 239)
                                {
                                    lngErrorCode = 50004;
                                    enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;
                                }
                                else
                                {
                                    blnSeqAbort = true;
                                    enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;
                                }
                            }
                            else if (RecResp[1] >= 128 && RecResp[1] <= 255 || RecResp[1] == 32)
                            {
                                if (lRepeatCounter > 10)
                                {
                                    lngErrorCode = 40010;
                                    lRepeatCounter = 0;
                                    blnSeqAbort = true;
                                    enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;
                                }
                                else
                                {
                                    lRepeatCounter++;
                                    enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;//Retry for 10 time
                                }
                            }
                            else if (RecResp[1] == 0)
                            {
                                // Reached only when byte 1 is 0 and byte 2 is not, because [x,0,0]
                                // was handled above. It also resets the retry counter.
                                lngErrorCode = 30000;  // no error
                                lRepeatCounter = 0;
                                enmNewState = RecordState.RECSTATE_OK;
                            }
                            else if (RecResp[1] >= 1 && RecResp[1] <= 6 || RecResp[1] >= 16 && RecResp[1] <= 23 || RecResp[1] >= 33 && RecResp[1] <= 63)
                            {
                                lngErrorCode = 30000 + RecResp[1];
                                enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;
                            }
                            else if (RecResp[1] >= 24 && RecResp[1] <= 27 || RecResp[1] >= 96 && RecResp[1] <= 111)
                            {   //warning errors
                                // Warnings keep RECSTATE_OK, so the message block is skipped and
                                // nothing is shown or logged.
                                lngErrorCode = 30000 + RecResp[1];
                                enmNewState = RecordState.RECSTATE_OK;
                            }
                            else if (RecResp[1] >= 8 && RecResp[1] <= 15 || RecResp[1] >= 28 && RecResp[1] <= 31 || RecResp[1] >= 65 && RecResp[1] <= 95)
                            {
                                // For these ranges the code combines both bytes. Example: byte 0 =
                                // 12 and byte 1 = 9 give 12*100+9 = 1209, which is not in the
                                // dialog list and is therefore only logged.
                                lngErrorCode = (RecResp[0] * 100) + RecResp[1];
                                enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;
                            }
                            else
                            {   //undefined error
                                // Byte 1 values left over after every range above are 112..127,
                                // plus anything negative; these map to 50000.
                                lngErrorCode = 50000;
                                enmNewState = RecordState.RECSTATE_ABORTSEQUENCE;
                            }
                        }
                        // Message handling runs only for an abort outcome; a pending blnSeqAbort
                        // aborts the sequence once and is cleared so the next response starts
                        // fresh.
                        if (enmNewState == RecordState.RECSTATE_ABORTSEQUENCE || blnSeqAbort)
                        {
                            if (blnSeqAbort)
                            {
                                AbortSequence();
                                blnSeqAbort = false;
                            }
                            // Six-digit code built from both bytes. Example: bytes 12 and 9 give
                            // 12*1000+9 = 12009, formatted as "012009".
                            this.strMsg1 = string.Format(objCurrentCulture, "{0:000000}", RecResp[0] * 1000 + RecResp[1]);
                            int Msg2 = RecResp[0] * 100;
                            // Looks up a resource keyed by byte 0 times 100, for example "1200".
                            // If the lookup returns the key text itself, the next check falls back
                            // to the record identifier.
                            this.strMsg2 = LoadResString(Msg2.ToString(objCurrentCulture));
                            if (this.strMsg2 == Msg2.ToString(objCurrentCulture))
                            {
                                this.strMsg2 = strRecordName;
                            }
                            // Write protection overrides whatever text was chosen for strMsg2.
                            if (blnWriteProtected)
                            {
                                this.strMsg2 = LoadResString("DTM_AM_TTH300_TTF300_TSPXXX_TSA101");
                            }
                            // Codes 0, 30000 and 30016 produce neither a dialog nor a log entry.
                            if (lngErrorCode != 0 && lngErrorCode != 30000 && lngErrorCode != 30016)
                            {
                                // Only these four codes reach the user as a warning message box,
                                // with the resource text for the code as the message; every other
                                // code is written to the trace log.
                                if (lngErrorCode == 30007 || lngErrorCode == 30003 || lngErrorCode == 30004 || lngErrorCode == 30002)
                                {
                                    objDlg.DTGMessageBox(LoadResString(lngErrorCode.ToString(objCurrentCulture)), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, LoadResString(strMsg2), "", 0);
                                    // Invalid selection 
                                    if (lngErrorCode == 30002)
                                    {
                                        // Kept until the sequence finishes; it blocks the
                                        // OnTrimDone event for trim-write sequences and is cleared
                                        // after each OK sequence event.
                                        blnInvalidSelection = true;
                                    }
                                }
                                else
                                {
                                    DebugTrace.LogError(COMPONENT_NAME, this.strMsg1 + "_" + this.strMsg2 + ": " + LoadResString(lngErrorCode.ToString(objCurrentCulture)));
                                }
                            }
                        }
                        objRecord.DoAction(enmNewState);
                        RecResp = null;
                        break;

                    // Any other record state is answered with RECSTATE_OK unchanged.
                    default:
                        objRecord.DoAction(RecordState.RECSTATE_OK);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with its stack trace, and the record is still answered
                // with RECSTATE_OK.
                DebugTrace.LogError(COMPONENT_NAME, ex.Message + ex.StackTrace);
                objRecord.DoAction(RecordState.RECSTATE_OK);
            }
        }
        #endregion

        #region "SequenceEvents"

        /// <summary>
        /// Hooks seq_SequenceStateChanged on every registered sequence and logs each identifier; a
        /// null list is logged and nothing is hooked.
        /// </summary>
        private void RegisterSequenceEvents()
        {
            List<DTGSequence> SequenceList = objSequenceManager.FetchAllRegisteredSequences();
            if (SequenceList == null)
            {
                DebugTrace.LogError("SequenceManager", "No Sequence is Registered");
                return;
            }
            string sName;
            foreach (DTGSequence objSeq in SequenceList)
            {
                sName = objSeq.Identifier;
                DebugTrace.LogError("SequenceName--", sName);
                objSeq.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(seq_SequenceStateChanged);
            }

        }

        /// <summary>
        /// Acts on SeqCurrentSequence rather than on the sender, so events arrive while no current
        /// sequence is set are ignored. The sequence name used by every branch comes from that
        /// field, not from the event's source.
        /// </summary>
        private void seq_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            Sequence objEventState = e.SeqState;

            if (SeqCurrentSequence == null)
                return;

            strSequenceName = SeqCurrentSequence.Identifier;

            string sTimestamp = string.Empty;
            DebugTrace.LogError(SeqCurrentSequence.Identifier, "seq_SequenceStateChanged  " + objEventState.ToString());
            try
            {
                switch (objEventState)
                {
                    // Completion handling runs only if an ACTIVE_READ or ACTIVE_WRITE event set
                    // blnReadWriteActive first; otherwise the event returns without any action.
                    case Sequence.SEQSTATE_OK:
                        if (blnReadWriteActive == false)
                            return;

                        // When an active read set blnDoAdjust, the first OK event starts
                        // adjustment instead of the follow-up work. blnReadWriteActive is left
                        // true, so a later OK event passes the guard above and runs the branch
                        // below.
                        if (blnDoAdjust)
                        {
                            blnDoAdjust = false;
                            objDtgItems.StartAdjust(SeqCurrentSequence.Identifier);
                            DebugTrace.LogError(SeqCurrentSequence.Identifier, "StartAdjust");
                        }
                        else
                        {
                            #region UPLOAD and Mapping
                            // MAIN_UPLOAD chains into a second upload chosen by HART revision and
                            // read-only mode: revision 7 selects UPLOAD_RO_HART7 or UPLOAD_HART7,
                            // and any other revision selects upload_RO or UPLOAD.
                            if (strSequenceName.Equals("MAIN_UPLOAD"))
                            {
                                if (HARTRevision == 7)
                                {
                                    if (enmHARTReadOnlyMode == ReadOnlyMode.READONLY_MODE_ON)
                                    {
                                        StartSequence("UPLOAD_RO_HART7", false);
                                    }
                                    else
                                    {
                                        StartSequence("UPLOAD_HART7", false);
                                    }
                                }
                                else
                                {
                                    if (enmHARTReadOnlyMode == ReadOnlyMode.READONLY_MODE_ON)
                                    {
                                        StartSequence("upload_RO", false);
                                    }
                                    else
                                    {
                                        StartSequence("UPLOAD", false);
                                    }
                                }
                            }
                            #endregion

                            #region Download and Parameterize download
                            // After any of the four download sequences, listeners are told to
                            // reload and then to read sensor 2; the null checks skip an event with
                            // no subscribers.
                            if (strSequenceName.Equals("DOWNLOAD") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD") || strSequenceName.Equals("DOWNLOAD_HART7") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD_HART7"))
                            {
                                if (OnDoReload != null)
                                {
                                    this.OnDoReload(this, null);
                                }
                                if (OnReadSensor2 != null)
                                {
                                    this.OnReadSensor2(this, null);
                                }
                            }
                            #endregion

                            #region Read Sensor2 (uplad in part)
                            if (strSequenceName.Equals("READ_SENSOR2") || strSequenceName.Equals("READ_SENSOR2_HART7"))
                            {
                                if (OnReadSensor2 != null)
                                {
                                    this.OnReadSensor2(this, null);
                                }
                            }
                            #endregion

                            #region Read Simulate
                            //Enable Simulate Variable mapping
                            if (strSequenceName.Equals("READ_SIMULATE"))
                            {
                                if (OnSimlnRead != null)
                                {
                                    this.OnSimlnRead(this, null);
                                }
                            }
                            #endregion

                            #region Parameterize Download
                            // Parameterize downloads also raise OnSimlnOff, after the reload and
                            // sensor-2 events raised above for the same names.
                            if (strSequenceName.Equals("PARAMETERIZE_DOWNLOAD") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD_HART7"))
                            {
                                if (OnSimlnOff != null)
                                {
                                    OnSimlnOff(this, null);
                                }
                            }
                            #endregion

                            #region Read Diag Info
                            //Enable Extended Device Status
                            if (strSequenceName.Equals("READ_DIAG_INFO"))
                            {
                                if (OnDiagSimulate != null)
                                {
                                    this.OnDiagSimulate(this, null);
                                }
                            }
                            #endregion

                            #region Read Trimmed
                            // Trim writes report completion only when no 30002 response marked an
                            // invalid selection while the sequence ran.
                            if (strSequenceName.Equals("WRITE_S1_TRIM_HIGH") || strSequenceName.Equals("WRITE_S2_TRIM_HIGH") || strSequenceName.Equals("WRITE_S1_TRIM_LOW") || strSequenceName.Equals("WRITE_S2_TRIM_LOW"))
                            {
                                if (blnInvalidSelection == false)
                                {
                                    if (OnTrimDone != null)
                                    {
                                        this.OnTrimDone(this, null);
                                    }
                                }
                            }
                            #endregion
                            #region Read Reset
                            //Enable HART7 functionality
                            if (strSequenceName.Equals("UPLOAD") || strSequenceName.Equals("PARAMETERIZE_UPLOAD") 
                                || strSequenceName.Equals("UPLOAD_HART7") || strSequenceName.Equals("PARAMETERIZE_UPLOAD_HART7") 
                                || strSequenceName.Equals("SIMULATE") || strSequenceName.Equals("DOWNLOAD") 
                                || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD") || strSequenceName.Equals("DOWNLOAD_HART7") || strSequenceName.Equals("PARAMETERIZE_DOWNLOAD_HART7"))
                            {
                                // Raised after uploads, downloads, their parameterize and HART7
                                // variants, and SIMULATE.
                                if (OnSupressPencilIcon != null)
                                {
                                    this.OnSupressPencilIcon(this, null);
                                }
                            }
                            #endregion
                            #region SendCallback
                            // Send Call back for upload/download
                            if ((strSequenceName.Equals("UPLOAD") || strSequenceName.Equals("UPLOAD_HART7")) || 
                                (strSequenceName.Equals("DOWNLOAD") || strSequenceName.Equals("DOWNLOAD_HART7")) ||
                                (strSequenceName.Equals("upload_RO") || strSequenceName.Equals("UPLOAD_RO_HART7")))
                            {
                                // Only the plain and read-only upload sequences and the two
                                // download sequences send the callback; parameterize variants do
                                // not.
                                SendCallBack();
                            }
                            #endregion
                            #region Adjust
                            // blnAdjustActive comes from an ACTIVE_ADJUST event; its completion
                            // clears the name and the flag.
                            if (blnAdjustActive)
                            {
                                DebugTrace.LogError(SeqCurrentSequence.Identifier, "Adjust Complete...");
                                strSequenceName = string.Empty;
                                blnAdjustActive = false;
                            }
                            #endregion
                            // Resets the invalid-selection mark once per completed sequence, after
                            // the trim check above has used it.
                            blnInvalidSelection = false;
                            // For MAIN_UPLOAD and these upload identifiers blnReadWriteActive
                            // stays true, so the next OK event passes the guard without a new
                            // active event. Every other sequence clears it here.
                            if (!SeqCurrentSequence.Identifier.Equals("MAIN_UPLOAD") && (!SeqCurrentSequence.Identifier.Equals("UPLOAD_HART7")) && (!SeqCurrentSequence.Identifier.Equals("UPLOAD")) && !SeqCurrentSequence.Identifier.Equals("UPLOAD_RO_HART7") && !SeqCurrentSequence.Identifier.Equals("UPLOAD_RO"))
                            {
                                blnReadWriteActive = false;
                            }
                        }
                        break;
                    // Marks a read/write in progress; downloads also store the current local time
                    // in year-month-day 24-hour form as the download timestamp item.
                    case Sequence.SEQSTATE_ACTIVE_WRITE:
                        blnReadWriteActive = true;
                        if (strSequenceName.Equals("DOWNLOAD") || strSequenceName.Equals("DOWNLOAD_HART7"))
                        {
                            DateTime date = DateTime.Now;
                            sTimestamp = date.ToString("yyyy-MM-dd HH:mm:ss", objCurrentCulture);//2014-03-20 17:05:28
                            objDtgItems.PutItemValue("TIMESTAMP_DOWNLOAD", sTimestamp);
                        }
                        DebugTrace.LogError(SeqCurrentSequence.Identifier, "WriteActive");
                        break;

                    // Chooses whether the coming OK event starts adjustment. Operate, simulate and
                    // sensor-2 reads clear blnDoAdjust; every other read, UPLOAD for example, sets
                    // it, so its first OK event calls StartAdjust.
                    case Sequence.SEQSTATE_ACTIVE_READ:
                        //DoAdjust must be true when Parameterize upload is finished,but DoAdjust may change to false when Simulate read or Act Read Finished
                        if (strSequenceName.Equals("OPERATE_READ") || strSequenceName.Equals("OPERATE_READ_HART7") || strSequenceName.Equals("READ_SIMULATE") || strSequenceName.Equals("READ_SENSOR2") || strSequenceName.Equals("READ_SENSOR2_HART7"))
                        {
                            blnDoAdjust = false;
                        }
                        else
                        {
                            blnDoAdjust = true;
                        }

                        blnReadWriteActive = true;

                        // Upload reads store the current local time in the same format as the
                        // upload timestamp item.
                        if (strSequenceName.Equals("UPLOAD") || strSequenceName.Equals("UPLOAD_HART7"))
                        {
                            sTimestamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", objCurrentCulture);
                            objDtgItems.PutItemValue("TIMESTAMP_UPLOAD", sTimestamp);//2014-03-20 17:30:49
                        }
                        DebugTrace.LogError(SeqCurrentSequence.Identifier, "ReadActive");
                        break;

                    // Only records that adjustment is running; the next completion handling clears
                    // it.
                    case Sequence.SEQSTATE_ACTIVE_ADJUST:
                        blnAdjustActive = true;
                        break;
                }//Switch

                // Every state other than OK is acknowledged with SEQACTION_NONE, both on normal
                // exit and after an exception.
                if (objEventState != Sequence.SEQSTATE_OK)
                {
                    SeqCurrentSequence.DOAction(Sequence.SEQACTION_NONE);
                }
            }
            catch (Exception)
            {
                if (objEventState != Sequence.SEQSTATE_OK)
                {
                    SeqCurrentSequence.DOAction(Sequence.SEQACTION_NONE);
                }
            }//try...catch
        }
        #endregion

        #endregion

        #region Register Menus

        /// <summary>
        /// Adds seventeen named menu entries: one at the connect position, nine at the disconnect
        /// position and seven at the main position.
        /// </summary>
        private void RegisterMenus()
        {
            objMenuManager.AddMenu("Connect", MenuType.MENUPOS_CONNECT);
            objMenuManager.AddMenu("Disconnect", MenuType.MENUPOS_DISCONNECT);
            objMenuManager.AddMenu("Identification", MenuType.MENUPOS_MAIN);
            objMenuManager.AddMenu("MainOperation", MenuType.MENUPOS_MAIN);
            objMenuManager.AddMenu("About", MenuType.MENUPOS_MAIN);
            objMenuManager.AddMenu("LoadFromDataBase", MenuType.MENUPOS_MAIN);
            objMenuManager.AddMenu("SaveToDataBase", MenuType.MENUPOS_MAIN);
            objMenuManager.AddMenu("Print", MenuType.MENUPOS_MAIN);
            objMenuManager.AddMenu("Parameterize", MenuType.MENUPOS_MAIN);
            objMenuManager.AddMenu("MenuSetSlaveAddr", MenuType.MENUPOS_DISCONNECT);
            objMenuManager.AddMenu("LoadFromDevice", MenuType.MENUPOS_DISCONNECT);
            objMenuManager.AddMenu("SaveToDevice", MenuType.MENUPOS_DISCONNECT);
            objMenuManager.AddMenu("calibration", MenuType.MENUPOS_DISCONNECT);
            objMenuManager.AddMenu("Simulation", MenuType.MENUPOS_DISCONNECT);
            objMenuManager.AddMenu("Diagnosis", MenuType.MENUPOS_DISCONNECT);
            objMenuManager.AddMenu("Operate", MenuType.MENUPOS_DISCONNECT);
            objMenuManager.AddMenu("Resets", MenuType.MENUPOS_DISCONNECT);
        }

        #region MENU Handling during connection status
        /// <summary>
        /// Reads the private Connect item, converts it to ConnectState and lets the menu manager
        /// enable or disable menus for that state. A non-numeric item value throws from
        /// Convert.ToInt16.
        /// </summary>
        private void SetConnectionStateMenus()
        {
            ConnectState enmConnectionState = ConnectState.CONNECTSTATE_DISCONNECT;

            enmConnectionState = (ConnectState)Convert.ToInt16(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture);

            // blnIsConnected is only ever set to true here; a disconnected state leaves its
            // earlier value in place.
            if (enmConnectionState == ConnectState.CONNECTSTATE_CONNECT)
            {
                blnIsConnected = true;
            }

            objMenuManager.EnableDisableMenus(enmConnectionState);
        }
        #endregion

        #region HART Read Only Access
        /// <summary>
        /// Raises OnHARTReadOnlyModeChanged with empty EventArgs when it has subscribers.
        /// </summary>
        private void HARTReadOnlyModeChanged()
        {
            if (OnHARTReadOnlyModeChanged != null)
            {
                OnHARTReadOnlyModeChanged(this, new System.EventArgs());
            }
        }
        #endregion

        #endregion

        #region Item Limit Handling

        #region Sensor 2 Wiring

        /// <summary>
        /// Limit arrays hold one entry per selectable position, 255 to allow it and 0 to forbid it.
        /// Despite the name, this one allows positions 0 and 1 of sensor 2's wire number and
        /// forbids position 2.
        /// </summary>
        private void AllowSensor2WireAll()
        {
            int[] intValueArray = new int[3];
            intValueArray[0] = 255;
            intValueArray[1] = 255;
            intValueArray[2] = 0;
            objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER2", intValueArray);
        }
        #endregion

        /// <summary>
        /// Allows all three wire-number positions for sensor 1.
        /// </summary>
        private void AllowSensor1WireAll()
        {
            int[] intValueArray = new int[3];
            intValueArray[0] = 255;
            intValueArray[1] = 255;
            intValueArray[2] = 255;
            objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER1", intValueArray);
        }

        /// <summary>
        /// Allows only position 2 of sensor 1's wire number.
        /// </summary>
        private void AllowSensor1Wire4()
        {
            int[] intValueArray = new int[3];
            intValueArray[0] = 0;
            intValueArray[1] = 0;
            intValueArray[2] = 255;
            objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER1", intValueArray);
        }

        /// <summary>
        /// Allows only position 0 of sensor 2's wire number.
        /// </summary>
        private void AllowSensor2Wire2()
        {
            int[] intValueArray = new int[3];
            intValueArray[0] = 255;
            intValueArray[1] = 0;
            intValueArray[2] = 0;
            objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER2", intValueArray);
        }

        /// <summary>
        /// Allows only position 1 of sensor 2's wire number.
        /// </summary>
        private void AllowSensor2Wire3()
        {
            int[] intValueArray = new int[3];
            intValueArray[0] = 0;
            intValueArray[1] = 255;
            intValueArray[2] = 0;
            objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER2", intValueArray);
        }
        #region Sensor 2 CJC

        /// <summary>
        /// Forbids position 1 of sensor 2's cold-junction mode and allows positions 0, 2 and 3;
        /// AllowSensor2ExternalCJC below allows all four again.
        /// </summary>
        private void ForbidSensor2ExternalCJC()
        {
            int[] intValueArray = new int[4];
            intValueArray[0] = 255;
            intValueArray[1] = 0;
            intValueArray[2] = 255;
            intValueArray[3] = 255;
            objDtgItems.PutItemValue("&&ObjectLimit&&MEASTYPE_CJMODE2", intValueArray);
        }

        private void AllowSensor2ExternalCJC()
        {
            int[] intValueArray = new int[4];
            intValueArray[0] = 255;
            intValueArray[1] = 255;
            intValueArray[2] = 255;
            intValueArray[3] = 255;
            objDtgItems.PutItemValue("&&ObjectLimit&&MEASTYPE_CJMODE2", intValueArray);
        }
        #endregion


        #region "For Sensor 2"

        #region "Forbid"
        /// <summary>
        /// Reads the current SENSORTYPE2 limit array and maps each index to a probe type through
        /// FncEnumValFromPos("ProbeTypes", i). It clears only the positions whose measurement type
        /// is free and keeps the rest. The new int[5] is discarded, so the loop covers the stored
        /// array's length.
        /// </summary>
        private void ForbidFreeStyleForSensor2()
        {
            int[] arrBit = new int[5];
            int iMeaType;

            // get the list of possible measurement types (bits)
            arrBit = (int[])objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName("&&ObjectLimit&&SENSORTYPE2"));

            // Set bits for measurement types that are not possible:
            for (int i = 0; i < arrBit.Length; i++)
            {
                iMeaType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTfree)
                {
                    arrBit[i] = 0;
                }
            }

            // Write list of possible bits back
            objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", arrBit);
        }

        /// <summary>
        /// Clears resistor probe positions, and clears free-type positions when sensor 1's input
        /// unit counts as a resistance unit, then writes the array back; all other positions keep
        /// their current value.
        /// </summary>
        private void ForbidResistorsForSensor2()
        {
            int[] arrBit = new int[10];
            double dblPrimaryUnitSensor1;

            // get the list of possible measurement types (bits)
            arrBit = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
            // Sensor 1's unit code is read as a number and rounded with Math.Round's default
            // to-even rule before isResUnit checks it.
            dblPrimaryUnitSensor1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));

            // Set bits for measurement types that are not possible:
            for (int i = 0; i < arrBit.Length; i++)
            {
                int iMeaType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTresistor ||
                    (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTfree && isResUnit(dblPrimaryUnitSensor1)))
                {
                    arrBit[i] = 0;
                }
            }

            // Write list of possible bits back
            objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", arrBit);
        }

        /// <summary>
        /// Clears voltage and linear probe positions, and clears free-type positions when sensor
        /// 1's rounded input unit counts as a voltage unit; other positions are untouched.
        /// </summary>
        private void ForbidVoltageForSensor2()
        {
            int[] arrBit = new int[10];
            int iMeaType;
            double dblPrimaryUnitSensor1 = 0;

            // get the list of possible measurement types (bits)
            arrBit = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
            dblPrimaryUnitSensor1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));

            // Set bits for measurement types that are not possible:
            for (int i = 0; i < arrBit.Length; i++)
            {
                iMeaType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTvoltage ||
                    fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTlinear ||
                    (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTfree && isVolUnit(dblPrimaryUnitSensor1)))
                {
                    arrBit[i] = 0;
                }
            }

            // Write list of possible bits back
            objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", arrBit);
        }

        #endregion
        #region "Allow"
        /// <summary>
        /// Mirror of ForbidVoltageForSensor2. It sets the same positions to 255 and leaves all
        /// others as stored, so a forbid followed by this allow returns those positions to the
        /// allowed state.
        /// </summary>
        private void AllowVoltageForSensor2()
        {
            int[] arrBit = new int[10];
            int iMeaType;
            double dblPrimaryUnitSensor1 = 0;

            // get the list of possible measurement types (bits)
            arrBit = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
            dblPrimaryUnitSensor1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));

            // Set bits for measurement types that are possible:
            for (int i = 0; i < arrBit.Length; i++)
            {
                iMeaType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTvoltage ||
                    fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTlinear ||
                    (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTfree && isVolUnit(dblPrimaryUnitSensor1)))
                {
                    arrBit[i] = 255;
                }
            }

            // Write list of possible bits back
            objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", arrBit);
        }

        /// <summary>
        /// Sets free-type probe positions of SENSORTYPE2 to 255 and leaves every other position
        /// unchanged.
        /// </summary>
        private void AllowFreeStyleForSensor2()
        {
            int[] arrBit = new int[10];
            int iMeaType=0;

            // get the list of possible measurement types (bits)
            arrBit = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");

            // Set bits for measurement types that are possible:
            for (int i = 0; i < arrBit.Length; i++)
            {
                iMeaType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTfree)
                {
                    arrBit[i] = 255;
                }
            }

            // Write list of possible bits back
            objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", arrBit);
        }

        /// <summary>
        /// Mirror of ForbidResistorsForSensor2. It sets resistor positions, and free-type positions
        /// when sensor 1's unit is a resistance unit, to 255.
        /// </summary>
        private void AllowResistorForSensor2()
        {
            int[] arrBit = new int[10];
            int iMeaType;
            double dblPrimaryUnitSensor1 = 0;

            // get the list of possible measurement types (bits)
            arrBit = (int[])objDtgItems.GetItemCurrentValue("&&ObjectLimit&&SENSORTYPE2");
            dblPrimaryUnitSensor1 = Math.Round(Convert.ToDouble(objDtgItems.GetItemCurrentValue("INPUT_ENG_UNIT_SENSOR1"), objCurrentCulture.NumberFormat));

            // Set bits for measurement types that are possible:
            for (int i = 0; i < arrBit.Length; i++)
            {
                iMeaType = objDtgItems.FncEnumValFromPos("ProbeTypes", i);
                if (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTresistor ||
                    (fncGetMeasurementType(iMeaType) == Constants.EnumMeasurementType.MTfree && isResUnit(dblPrimaryUnitSensor1)))
                {
                    arrBit[i] = 255;
                }
            }

            // Write list of possible bits back
            objDtgItems.PutItemValue("&&ObjectLimit&&SENSORTYPE2", arrBit);
        }
        #endregion
        #endregion // "For Sensor 2"

        #region Device Variable
        // Allow all device variables for pv, qv, sv, tv
        private void AllowAllDevVars()
        {
            // Allows all nine positions for the PV, QV, SV and TV selection limits. blnRecProt and
            // blnRecProt1 are toggled opposite each other, so QV is set to "6" once per switch
            // into this mode. Example: AllowAllDevVars writes "6", AllowOnlySingleVars then skips
            // the write, and AllowOnlySensor1Vars writes "5" and clears blnRecProt for the next
            // switch.
            int[] intValueArray = new int[9];
            for (int i = 0; i < 9; i++)
            {
                intValueArray[i] = 255;
            }
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_PV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_QV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_SV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_TV_SELECT", intValueArray);
            if (!blnRecProt)
            {
                objDtgItems.PutItemValue("CFG_QV_SELECT", "6");
                blnRecProt = true;
                blnRecProt1 = false;
            }
        }

        private void AllowOnlySingleVars()
        {
            // Allows positions 0, 1, 5, 6 and 8; new int arrays start at zero, so positions 2, 3,
            // 4 and 7 are forbidden. It shares the "6" QV write and its guard with
            // AllowAllDevVars.
            int[] intValueArray = new int[9];
            intValueArray[0] = 255;
            intValueArray[1] = 255;
            intValueArray[5] = 255;
            intValueArray[6] = 255;
            intValueArray[8] = 255;
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_PV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_QV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_SV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_TV_SELECT", intValueArray);
            if (!blnRecProt)
            {
                objDtgItems.PutItemValue("CFG_QV_SELECT", "6");
                blnRecProt = true;
                blnRecProt1 = false;
            }
        }

        private void AllowOnlySensor1Vars()
        {
            // Allows positions 0, 5 and 8 only, and writes "5" to QV once per switch into this
            // mode, guarded by blnRecProt1.
            int[] intValueArray = new int[9];
            intValueArray[0] = 255;
            intValueArray[5] = 255;
            intValueArray[8] = 255;
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_PV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_QV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_SV_SELECT", intValueArray);
            objDtgItems.PutItemValue("&&ObjectLimit&&CFG_TV_SELECT", intValueArray);
            if (!blnRecProt1)
            {
                objDtgItems.PutItemValue("CFG_QV_SELECT", "5");
                blnRecProt1 = true;
                blnRecProt = false;
            }
        }
        #endregion

        #region Primary Units

        // Allow primary unit according to measurement category
        private void fncAllowPrimaryUnits(Constants.EnumMeasurementCategory unitCategory)
        {
            // Builds the PRIMARY_UNITS limit from scratch, with every position forbidden unless
            // set. Temperature allows positions 0 to 3 and 8, resistance 5, voltage 4 and 6, user
            // 10; off and any unlisted category allow all eleven.
            int[] intUnitArray = new int[11];
            int i = 0;
            double dblPrimaryUnitSensor1 = 0;

            switch (unitCategory)
            {
                case Constants.EnumMeasurementCategory.MCtemperature:
                    for (i = 0; i <= 3; i++)
                    {
                        intUnitArray[i] = 255;
                    }

                    intUnitArray[8] = 255;
                    break;

                case Constants.EnumMeasurementCategory.MCresistance:
                    intUnitArray[5] = 255;
                    break;

                case Constants.EnumMeasurementCategory.MCvoltage:
                    intUnitArray[4] = 255;
                    intUnitArray[6] = 255;
                    break;

                case Constants.EnumMeasurementCategory.MCoff:
                    for (i = 0; i <= 10; i++)
                    {
                        intUnitArray[i] = 255;
                    }
                    break;

                case Constants.EnumMeasurementCategory.MCfree:
                    // For the free category, the allowed units follow sensor 1's output unit code:
                    // 32 gives the temperature set, 36 the voltage set, 37 the resistance set and
                    // 253 position 10. Other codes, for example 33, 58 or 168, which
                    // fncGetMeasurmentCategoryFromSensorFromUnit still classifies, leave every
                    // position forbidden.
                    dblPrimaryUnitSensor1 = Convert.ToDouble(objDtgItems.GetItemCurrentValue(objDtgItems.GetItemByName("OUTPUT_ENG_UNIT_SENSOR1")), objCurrentCulture.NumberFormat);
                    // Convert.ToInt32 on a double rounds to the nearest integer, ties to even, so
                    // 36.0 selects case 36.
                    switch (Convert.ToInt32(dblPrimaryUnitSensor1, objCurrentCulture.NumberFormat))
                    {
                        case 32:
                            intUnitArray[0] = 255;
                            intUnitArray[1] = 255;
                            intUnitArray[2] = 255;
                            intUnitArray[3] = 255;
                            intUnitArray[8] = 255;
                            break;

                        case 36:
                            intUnitArray[4] = 255;
                            intUnitArray[6] = 255;
                            break;

                        case 37:
                            intUnitArray[5] = 255;
                            break;

                        case 253:
                            intUnitArray[10] = 255;
                            break;
                        default:
                            // other category
                            break;
                    }

                    break;

                case Constants.EnumMeasurementCategory.MCuser:
                    intUnitArray[10] = 255;
                    break;

                default:
                    for (i = 0; i <= 10; i++)
                    {
                        intUnitArray[i] = 255;
                    }
                    break;
            }
            objDtgItems.PutItemValue("&&ObjectLimit&&PRIMARY_UNITS", intUnitArray);
        }

        /// <summary>
        /// Maps a unit code to a measurement category: 32 to 35 are temperature, 36 and 58 voltage,
        /// 37 and 168 resistance, 251 off, 253 user, and any other code MCother. It is static and
        /// reads no instance state.
        /// </summary>
        private static Constants.EnumMeasurementCategory fncGetMeasurmentCategoryFromSensorFromUnit(int intUnitNumber)
        {
            switch (intUnitNumber)
            {
                case 32:
                case 33:
                case 34:
                case 35:
                    return Constants.EnumMeasurementCategory.MCtemperature;

                case 36:
                case 58:
                    return Constants.EnumMeasurementCategory.MCvoltage;

                case 37:
                case 168:
                    return Constants.EnumMeasurementCategory.MCresistance;

                case 251:
                    return Constants.EnumMeasurementCategory.MCoff;

                case 253:
                    return Constants.EnumMeasurementCategory.MCuser;

                default:
                    return Constants.EnumMeasurementCategory.MCother;
            }
        }
        #endregion
        #endregion

    }
}
