namespace PELVITO
{
    using DRAVEVIO.DTM500.Library;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// View that always runs while the component is loaded: it registers the device parameters and
    /// the private state items, switches menus with the connection state, keeps units and sensor
    /// limits consistent, and answers the host frame's dataset and status requests.
    /// </summary>
    public sealed class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable
    {
        /// <summary>
        /// Component tag for logging. The DebugTrace calls in this class pass the same text as a
        /// literal, so changing this constant alone does not change what is logged.
        /// </summary>
        private const string COMPONENT_NAME = "ABBDTMTTX200 HART StartAlways View";
        /// <summary>
        /// Starts as the 0x409 culture so that numbers are parsed and formatted the same way until
        /// the host sends a country code; the CountryCode notification replaces it.
        /// </summary>
        private CultureInfo objCurrentCulture = new CultureInfo(0x409);
        /// <summary>
        /// Group handle compared in NotifyChanged; only changes to items in this group are reported
        /// to the frame as a changed item list.
        /// </summary>
        private const int intGrouphandle = 4;
        /// <summary>
        /// Created in SetAppletItemManagRef, but its records are registered only in
        /// RegisterSequencesAndRecords once communication is set. DisposeObjects sets it to null,
        /// so the record paths in NotifyChanged test it before use.
        /// </summary>
        private DTGRecordManager objRecordManager;
        /// <summary>
        /// Holds the sequences registered in RegisterSequences plus any sequence that StartSequence
        /// registers on demand; NotifyChanged finds SeqCurrentSequence through it.
        /// </summary>
        private DTGSequenceManager objSequenceManager;
        /// <summary>
        /// Wrapper through which every item is registered, read and written. It is null until
        /// SetAppletItemManagRef runs, which is why NotifyChanged and the frame callbacks test it
        /// first and return early.
        /// </summary>
        private DTGSVItems objDtgItems;
        /// <summary>
        /// Created in the constructor and switched on each country code change; string and icon
        /// lookups ask it first and fall back to the component's own resource file.
        /// </summary>
        private IResourceServer objResourseServer;
        /// <summary>
        /// Identifier of SeqCurrentSequence, copied at every sequence state change. The DONE,
        /// SEQREAD and SEQWRITE branches compare it by name, and it is emptied once an adjust
        /// completes.
        /// </summary>
        private string strSequenceName = string.Empty;
        /// <summary>
        /// Builds the menu list in RegisterMenus and enables or disables entries from the
        /// connection state in SetConnectionStateMenus.
        /// </summary>
        private DTGMenuManager objMenuManager;
        /// <summary>
        /// Starts at 0, so the first notified country code other than 0 counts as a change and
        /// switches the culture; a notified code of 0 leaves the en-US setting in place.
        /// </summary>
        private int intCountrycode;
        /// <summary>
        /// Raw manager handed in by the host. It is used directly for the string reads and writes
        /// in CopyStringsBetweenAppletItems and to unregister the view in Destroy and
        /// DisposeObjects.
        /// </summary>
        private IAppletItemManager objAppletItemManager;
        /// <summary>
        /// Set only by Initialize. Until then StartSequenceInQueue has nothing to forward to, while
        /// NotifyChanged, Destroy and DisposeObjects skip their frame calls because they test it
        /// for null.
        /// </summary>
        private IFDTManagerCallback objFDTManagerCallback;
        /// <summary>
        /// Receives the DTMVersion text from the general section just before it is written to the
        /// Version item.
        /// </summary>
        private string sTempValue = string.Empty;
        /// <summary>
        /// Receives the private tag text read back after a tag is mirrored in NotifyChanged.
        /// </summary>
        private string strTag = string.Empty;
        /// <summary>
        /// Receives the private descriptor text read back after a descriptor is mirrored in
        /// NotifyChanged.
        /// </summary>
        private string strDesc = string.Empty;
        /// <summary>
        /// Rounded SENSORTYPE1 from the latest sensor notification; the measurement type chosen
        /// from it sets MEASTYPE_RUI1 and the wire mask.
        /// </summary>
        private double dblSensorTypeTmp;
        /// <summary>
        /// Rounded previous SENSORTYPE1 value, taken from the item's old value in the same
        /// notification.
        /// </summary>
        private double dblOldSensorType;
        /// <summary>
        /// Counts consecutive busy or delayed responses in DoRecordAction; it is reset to zero on a
        /// clean response or when the retry limit is reached.
        /// </summary>
        private long lRepeatCounter;
        /// <summary>
        /// Set only in the SENSORTYPE1 branch and compared there with the PV selection.
        /// </summary>
        private int intIndex;
        /// <summary>
        /// lTemp1, lTemp2 and lResult are scratch fields for GetWord; as instance fields they are
        /// shared by every GetWord call on this object.
        /// </summary>
        private long lTemp1;
        private long lTemp2;
        private long lResult;
        /// <summary>
        /// Becomes true when the private Connect item reports CONNECTED; StartSequence refuses to
        /// start anything while it is false.
        /// </summary>
        private bool blnIsConnected;
        /// <summary>
        /// Set to true by the first AllowOnlySensor1Vars call and stays true afterwards.
        /// </summary>
        private bool blnRecProt;
        /// <summary>
        /// Last user level received through the private UserLevel item; it keeps the enum's default
        /// value until the first such notification.
        /// </summary>
        private SV4USER userLevel;
        /// <summary>
        /// Makes DisposeObjects run its body only once per instance.
        /// </summary>
        private bool blnDisposed;
        /// <summary>
        /// Sequence whose notification NotifyChanged handled last. seq_SequenceStateChanged and
        /// AbortSequence act on this field, not on the event sender, so a later sequence
        /// notification redirects both of them.
        /// </summary>
        private DTGSequence SeqCurrentSequence;
        /// <summary>
        /// Message box helper from Dlg.GetInstance; DoRecordAction shows device errors through it
        /// and DisposeObjects calls its CleanUp.
        /// </summary>
        private IDlg objDlg;
        /// <summary>
        /// Set by SEQREAD and SEQWRITE. The DONE branch does nothing unless it is set, and clears
        /// it after raising the completion events.
        /// </summary>
        private bool blnReadWriteActive;
        /// <summary>
        /// Set after the first tag copy in CopyStringsBetweenAppletItems; before that, a tag is
        /// written only into an empty target.
        /// </summary>
        private bool blnCheckEmpty;
        /// <summary>
        /// Backing flag for CommunicationActive; each change is mirrored into the private
        /// CommunicationActive item.
        /// </summary>
        private bool blnCommunicationActive;
        /// <summary>
        /// Sent with every OnItemListChanged call from NotifyChanged, so the last single data
        /// access type decides which list the frame refreshes.
        /// </summary>
        private ItemListtype enumType;
        /// <summary>
        /// Set by SEQREAD for reads that need an adjust; the next DONE consumes it by starting the
        /// adjust instead of finishing the sequence.
        /// </summary>
        private bool blnDoAdjust;
        /// <summary>
        /// Set by SEQADJUST; the DONE after the adjust logs completion, clears the sequence name
        /// and resets this flag.
        /// </summary>
        private bool blnAdjustActive;
        /// <summary>
        /// Mirrors the shadow value of WRITE_PROTECTION_SOFTWARE. While it is set, DoRecordAction
        /// replaces the message heading with the write-protection text.
        /// </summary>
        private bool blnWriteProtected;
        /// <summary>
        /// Guards RegisterSequencesAndRecords so that the managers register their sequences and
        /// records, and the event handlers attach, only once per instance.
        /// </summary>
        private bool blnSeqRecRegistered;
        /// <summary>
        /// Six-digit message id built in DoRecordAction from the first two response bytes.
        /// </summary>
        private string strMsg1;
        /// <summary>
        /// Message heading: the resource text for the first response byte times 100, the record
        /// name when no text exists, or the write-protection text.
        /// </summary>
        private string strMsg2;
        /// <summary>
        /// Identifier of the record being evaluated in DoRecordAction; used in log entries and as
        /// the fallback message heading.
        /// </summary>
        private string strRecordName;
        /// <summary>
        /// Set while a record response is evaluated when the running sequence has to be aborted; it
        /// is cleared again right after AbortSequence runs.
        /// </summary>
        private bool blnSeqAbort;
        /// <summary>
        /// Set when the device answers with the 30002 code; it suppresses OnTrimDone for the next
        /// trim-low sequence and is cleared whenever a read/write sequence completes.
        /// </summary>
        private bool blnInvalidSelection;
        /// <summary>
        /// Raised with the new country code after the resource server and objCurrentCulture have
        /// been switched.
        /// </summary>
        public event EventHandler<CultureArgs> OnCultureChanged;

        /// <summary>
        /// Raised after READ_DIAG_INFO completes its read/write cycle. This and the other
        /// completion events are raised with null event arguments, so handlers must not read them.
        /// </summary>
        public event EventHandler<EventArgs> OnDiagSimulate;

        /// <summary>
        /// Raised after DOWNLOAD or PARAMETERIZE_DOWNLOAD completes.
        /// </summary>
        public event EventHandler<EventArgs> OnDoReload;

        /// <summary>
        /// Raised after PARAMETERIZE_DOWNLOAD completes, right after OnDoReload.
        /// </summary>
        public event EventHandler<EventArgs> OnSimlnOff;

        /// <summary>
        /// Raised after READ_SIMULATE completes; that read skips the adjust step, so it fires on
        /// the first DONE.
        /// </summary>
        public event EventHandler<EventArgs> OnSimlnRead;

        /// <summary>
        /// Raised after WRITE_S1_TRIM_LOW completes, unless the device answered with the 30002 code
        /// while it ran.
        /// </summary>
        public event EventHandler<EventArgs> OnTrimDone;

        /// <summary>
        /// Only the resource server is prepared here; the item wrapper, managers and dialog stay
        /// null until SetAppletItemManagRef.
        /// </summary>
        public AlwaysView()
        {
            // The item list type defaults to the data-set items; the single data access calls
            // switch it between device items and data-set items.
            this.enumType = ItemListtype.fdtitSDDItems;
            // The resource server starts with en-US and keeps it until a country code is notified.
            this.objResourseServer = new ResourceServer();
            this.objResourseServer.SetCulture("en-US");
        }

        /// <summary>
        /// Replacing the wrapper makes every later read and write in this class, including the one
        /// in the CommunicationActive setter, go through the new object.
        /// </summary>
        public DTGSVItems DTGItems
        {
            get
            {
                return this.objDtgItems;
            }
            set
            {
                this.objDtgItems = value;
            }
        }

        public SV4USER UserLevel
        {
            get
            {
                return this.userLevel;
            }
        }

        public bool IsConnected
        {
            get
            {
                return this.blnIsConnected;
            }
        }

        /// <summary>
        /// Setting a changed value needs objDtgItems, because the new value is written to the
        /// private item at once.
        /// </summary>
        public bool CommunicationActive
        {
            get
            {
                return this.blnCommunicationActive;
            }
            set
            {
                // Writes the private item only on a real change, so the item-change notifications
                // are not raised again for an unchanged value.
                if (this.blnCommunicationActive != value)
                {
                    this.blnCommunicationActive = value;
                    this.objDtgItems.PutItemValue("&&private&&CommunicationActive", value, new int[0]);
                }
            }
        }

        /// <summary>
        /// Reflects the last WRITE_PROTECTION_SOFTWARE notification; false until one arrives.
        /// </summary>
        public bool IsWriteProtcted
        {
            get
            {
                return this.blnWriteProtected;
            }
        }

        /// <summary>
        /// Needs Initialize first, because the request goes straight to the frame callback without
        /// a null check.
        /// </summary>
        bool IAlwaysView.StartSequenceInQueue(string sIdentifier)
        {
            // A fresh GUID is created for each request, so two requests with the same identifier
            // are never treated as the same request.
            return this.objFDTManagerCallback.NormalSequenceRequest(Guid.NewGuid().ToString(), sIdentifier);
        }

        /// <summary>
        /// Starts a sequence by identifier and registers it first if it is unknown. With force set,
        /// the sequence object's Force is called instead of the normal start. Returns ERROR when
        /// not connected, otherwise the start result.
        /// </summary>
        public GeneralCodes StartSequence(string sequenceName, bool force)
        {
            // ERROR is the default result, so the not-connected path returns it unchanged.
            GeneralCodes result = GeneralCodes.ERROR;
            if (!this.blnIsConnected)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Can't Start Sequence : Device State is not connected");
                return result;
            }
            // A sequence registered here, after RegisterSequenceEvents has run, gets no
            // SequenceStateChanged handler from this class, so seq_SequenceStateChanged does not
            // see its states.
            DTGSequence sequenceByIdentifier = this.objSequenceManager.GetSequenceByIdentifier(sequenceName);
            if (sequenceByIdentifier == null)
            {
                this.objSequenceManager.RegisterSequence(sequenceName, 0);
                sequenceByIdentifier = this.objSequenceManager.GetSequenceByIdentifier(sequenceName);
            }
            // Force needs the sequence object found above; the normal start goes by name through
            // the item wrapper.
            if (force)
            {
                result = sequenceByIdentifier.Force();
            }
            else
            {
                result = this.objDtgItems.StartSequence(sequenceName);
            }
            // Any result other than READY is returned to the caller after it is logged.
            if (result != GeneralCodes.READY)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Error in Starting Sequence " + sequenceName);
                return result;
            }
            // Success is written through the same error log call as failures.
            DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Sequence " + sequenceName + " started Successfully");
            return result;
        }

        /// <summary>
        /// Unregisters the view and releases the frame's reference; events, managers and the item
        /// wrapper stay in place until Dispose runs.
        /// </summary>
        ViewResult IView.Destroy()
        {
            this.objAppletItemManager.fncUnRegisterView(this);
            if (this.objFDTManagerCallback != null)
            {
                // The frame reference is released only when Initialize supplied a callback.
                this.objFDTManagerCallback.ReleaseStartAlwaysViewRef();
            }
            return ViewResult.Presented;
        }

        /// <summary>
        /// Hide and Show change nothing and report Presented.
        /// </summary>
        ViewResult IView.Hide()
        {
            return ViewResult.Presented;
        }

        /// <summary>
        /// Central change handler for all registered applet items. It keeps the derived items
        /// consistent: revision strings, tag and descriptor mirrors, sensor limits, unit limits and
        /// the measurement type. Exceptions are logged and swallowed, so the host always gets
        /// Presented.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Every step runs inside the try, so a failure in one case leaves the rest of that
            // notification unprocessed but still returns Presented.
            try
            {
                // State bit 0x10 drops the notification entirely; no derived item is updated for
                // it.
                if ((lStateInfo & 0x10) > 0)
                {
                    return ViewResult.Presented;
                }
                // Notifications that arrive before SetAppletItemManagRef are ignored.
                if (this.objDtgItems == null)
                {
                    return ViewResult.Presented;
                }
                // Unknown handles and unnamed items are ignored.
                DTGSVItem itemByHandle = this.objDtgItems.GetItemByHandle(lAppletItemHandle);
                if ((itemByHandle == null) || (itemByHandle.ItemName == null))
                {
                    return ViewResult.Presented;
                }
                // Value of the notified item itself, used by the UserLevel, CountryCode,
                // PRIMARY_SENSOR_UNITS and forwarding cases; the other cases read their items
                // again by name.
                object itemCurrentValue = this.objDtgItems.GetItemCurrentValue(itemByHandle.ItemName);
                // Scratch values shared by the cases. Each notification starts them at 0.0, which
                // PV selections 1 and 6 depend on when they skip reading the sensor type.
                double num6 = 0.0;
                double num7 = 0.0;
                double num8 = 0.0;
                double num11 = 0.0;
                double num17 = 0.0;
                string name = itemByHandle.ItemName;
                switch (name)
                {
                    case "&&Menu_State&&Connect":
                        // Bit 1 (value 2) of the menu state marks communication as set; the same
                        // test is used in IsCommunicationSet.
                        if ((((int) Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("&&Menu_State&&Connect"), this.objCurrentCulture)) & 2) != 0)
                        {
                            // RegisterSequencesAndRecords has its own guard, so later menu-state
                            // notifications with bit 2 set register nothing more.
                            this.RegisterSequencesAndRecords();
                        }
                        break;

                    // Every change of the private Connect item refreshes the connection flag and
                    // the menus.
                    case "&&private&&Connect":
                        this.SetConnectionStateMenus();
                        break;

                    // Read with the shadow flag, matching the shadow registration of this item in
                    // SetAppletItemManagRef.
                    case "WRITE_PROTECTION_SOFTWARE":
                        this.blnWriteProtected = Convert.ToBoolean(this.objDtgItems.GetItemCurrentValue("WRITE_PROTECTION_SOFTWARE", true), this.objCurrentCulture);
                        break;

                    case "&&private&&UserLevel":
                        // The number is cast to SV4USER as it is; for example 2.0 becomes the
                        // member with value 2.
                        num11 = Convert.ToDouble(itemCurrentValue, this.objCurrentCulture);
                        this.userLevel = (SV4USER) num11;
                        // The new level is logged at each change through the error log call.
                        DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Userlevel " + this.userLevel.ToString());
                        break;

                    case "&&private&&CountryCode":
                    {
                        // The code is parsed with the culture still in effect, before it is
                        // replaced below.
                        double num14 = Convert.ToDouble(itemCurrentValue, this.objCurrentCulture.NumberFormat);
                        int num15 = Convert.ToInt32(num14, this.objCurrentCulture.NumberFormat);
                        if (this.intCountrycode != num15)
                        {
                            this.intCountrycode = num15;
                            // Every later Convert and ToString call in this class uses
                            // objCurrentCulture, so the resource server and the culture are both
                            // switched before subscribers are told.
                            this.objResourseServer.SetCulture(this.intCountrycode);
                            this.objCurrentCulture = new CultureInfo(this.intCountrycode);
                            if (this.OnCultureChanged != null)
                            {
                                // The event argument carries the same integer code that was given
                                // to SetCulture and CultureInfo.
                                CultureArgs e = new CultureArgs(this.intCountrycode);
                                this.OnCultureChanged(this, e);
                            }
                        }
                        break;
                    }
                    case "DEVICE_ID_DISPLAY":
                    {
                        // Both ids are read fresh on each DEVICE_ID_DISPLAY notification, so the
                        // display follows the current MFR_ID and MFR_DEVICE_TYPE.
                        int num12 = Convert.ToInt32(this.objDtgItems.GetItemCurrentValue("MFR_ID"), this.objCurrentCulture.NumberFormat);
                        int num13 = Convert.ToInt32(this.objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), this.objCurrentCulture.NumberFormat);
                        // Each id is formatted as at least two hex digits; for example MFR_ID 26
                        // becomes "1a" and 5 becomes "05".
                        string str = num12.ToString("x", this.objCurrentCulture);
                        // The "x" format gives lower-case hex digits.
                        if (str.Length == 1)
                        {
                            str = "0" + str;
                        }
                        string str2 = num13.ToString("x", this.objCurrentCulture);
                        if (str2.Length == 1)
                        {
                            str2 = "0" + str2;
                        }
                        // Only the device type part goes into the displayed id; the formatted
                        // manufacturer id is computed but not used.
                        string strDeviceId = "0x" + str2;
                        // For example MFR_DEVICE_TYPE 5 gives "0x05" and 0x1c gives "0x1c".
                        this.objDtgItems.PutItemValue("DEVICE_ID_DISPLAY", strDeviceId, new int[0]);
                        break;
                    }
                    case "HARDW_REV_MAJOR":
                    case "HARDW_REV_MINOR":
                    {
                        // A change of either part rebuilds the whole string from both items.
                        num6 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("HARDW_REV_MAJOR"), this.objCurrentCulture.NumberFormat);
                        num7 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("HARDW_REV_MINOR"), this.objCurrentCulture.NumberFormat);
                        string str3 = num6.ToString(this.objCurrentCulture);
                        string str4 = num7.ToString(this.objCurrentCulture);
                        // Each part is padded to at least two digits; for example major 1 and
                        // minor 3 give "01.03", while 12 and 0 give "12.00".
                        if (str3.Length == 1)
                        {
                            str3 = "0" + str3;
                        }
                        if (str4.Length == 1)
                        {
                            str4 = "0" + str4;
                        }
                        string strRevision = str3 + "." + str4;
                        // The joined string replaces HARDWARE_REVISION on every notification of
                        // either part.
                        this.objDtgItems.PutItemValue("HARDWARE_REVISION", strRevision, new int[0]);
                        break;
                    }
                    case "SOFTW_VER_MAJOR":
                    case "SOFTW_VER_MINOR":
                    case "SOFTW_VER_REV":
                    {
                        // Any of the three parts triggers a rebuild from all three.
                        num6 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SOFTW_VER_MAJOR"), this.objCurrentCulture.NumberFormat);
                        num7 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SOFTW_VER_MINOR"), this.objCurrentCulture.NumberFormat);
                        num8 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SOFTW_VER_REV"), this.objCurrentCulture.NumberFormat);
                        string str4 = num6.ToString(this.objCurrentCulture);
                        string str5 = num7.ToString(this.objCurrentCulture);
                        string str6 = num8.ToString(this.objCurrentCulture);
                        if (str4.Length == 1)
                        {
                            str4 = "0" + str4;
                        }
                        if (str5.Length == 1)
                        {
                            str5 = "0" + str5;
                        }
                        if (str6.Length == 1)
                        {
                            str6 = "0" + str6;
                        }
                        // For example 1, 2 and 10 give "01.02.10"; a part with three or more
                        // digits is kept whole.
                        string strRevision = str4 + "." + str5 + "." + str6;
                        this.objDtgItems.PutItemValue("SOFTWARE_REVISION", strRevision, new int[0]);
                        break;
                    }
                    case "TAG":
                        // State bit 8 skips the copy into the private tag item. The same bit gates
                        // the other tag/descriptor mirrors and the sensor-unit write below.
                        if ((lStateInfo & 8) == 0)
                        {
                            // The last flag is set for the tag, so ChopString cuts to 8
                            // characters; the descriptor calls pass false and cut to 16.
                            this.CopyStringsBetweenAppletItems(this.objDtgItems.GetItemByName("TAG").ItemHandle, this.objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, false, true);
                        }
                        // Independent of state bit 8, every TAG notification also copies the
                        // private address into the Address item.
                        num6 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("&&private_PM&&Address"), this.objCurrentCulture.NumberFormat);
                        // The address is written as the double read with the current culture's
                        // number format.
                        this.objDtgItems.PutItemValue("Address", num6, new int[0]);
                        break;

                    case "&&private_PM&&TagName":
                        if ((lStateInfo & 8) == 0)
                        {
                            // The private tag goes back into TAG with bSync set, so ChopString
                            // cuts it to 8 characters and upper-cases it first; the read-back then
                            // stores the private text in strTag.
                            this.CopyStringsBetweenAppletItems(this.objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, this.objDtgItems.GetItemByName("TAG").ItemHandle, true, true);
                            this.objAppletItemManager.fncGetAsString(this.objDtgItems.GetItemByName("&&private_PM&&TagName").ItemHandle, ref this.strTag, false);
                        }
                        break;

                    case "&&private_PM&&Descriptor":
                        if ((lStateInfo & 8) == 0)
                        {
                            // The private descriptor goes into DESCRIPTOR cut to 16 characters and
                            // upper-cased; a shorter text such as "pump line a" is written whole
                            // as "PUMP LINE A".
                            this.CopyStringsBetweenAppletItems(this.objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, this.objDtgItems.GetItemByName("DESCRIPTOR").ItemHandle, true, false);
                            this.objAppletItemManager.fncGetAsString(this.objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, ref this.strDesc, false);
                        }
                        break;

                    case "DESCRIPTOR":
                        // This direction is not gated by state bit 8 and copies without cutting or
                        // upper-casing.
                        this.CopyStringsBetweenAppletItems(this.objDtgItems.GetItemByName("DESCRIPTOR").ItemHandle, this.objDtgItems.GetItemByName("&&private_PM&&Descriptor").ItemHandle, false, false);
                        break;

                    case "HART_WRITE_PROTECTION":
                        // The value read with the shadow flag is written back under the same name
                        // without the flag, so the plain value follows the shadow value.
                        this.objDtgItems.PutItemValue("HART_WRITE_PROTECTION", this.objDtgItems.GetItemCurrentValue("HART_WRITE_PROTECTION", true), new int[0]);
                        break;

                    case "SENSORTYPE1":
                    {
                        // Sensor types arrive as doubles and are rounded before being cast to int,
                        // so a value such as 2.9999 still selects sensor type 3.
                        num6 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SENSORTYPE1"), this.objCurrentCulture.NumberFormat));
                        // Category of the new sensor type; the unit checks below compare
                        // PRIMARY_UNITS against it.
                        Constants.EnumMeasurementCategory measurmentCategoryFromSensor = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(num6, this.objCurrentCulture.NumberFormat));
                        // Restricts the PV, SV and TV selections to the sensor-1 choices before
                        // any unit is derived from the new sensor type.
                        this.AllowOnlySensor1Vars();
                        string key = "SENSORTYPE1";
                        double num15 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue(key), this.objCurrentCulture.NumberFormat));
                        this.dblSensorTypeTmp = num15;
                        // Unit code for the sensor's category: for example type 1 is MCresistance
                        // and gives 37, and type 3 is MCtemperature and gives 32.
                        double num16 = fncGetSensorLimitUnit(Convert.ToInt32(num15, this.objCurrentCulture.NumberFormat));
                        // The previous sensor type is stored, and its category is computed, but
                        // the result of that category call is not used.
                        this.dblOldSensorType = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemOldValue(key), this.objCurrentCulture.NumberFormat));
                        measurmentCategoryFromSensor = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(num15, this.objCurrentCulture.NumberFormat));
                        fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(this.dblOldSensorType, this.objCurrentCulture.NumberFormat));
                        if ((lStateInfo & 8) == 0)
                        {
                            this.objDtgItems.PutItemValue("PRIMARY_SENSOR_UNITS", num16, new int[0]);
                        }
                        // The PV selection is read without rounding; Convert.ToInt32 below rounds
                        // it to the nearest integer, ties to even.
                        num17 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), this.objCurrentCulture.NumberFormat);
                        // CFG_PV_SELECT decides which unit rule applies: 0 and 1 follow the sensor
                        // category, 5 and 6 force resistance or voltage units, 8 leaves units
                        // untouched, and any other value follows the sensor category.
                        switch (Convert.ToInt32(num17, this.objCurrentCulture.NumberFormat))
                        {
                            case 0:
                            case 1:
                                // The key is always "SENSORTYPE1" in this case, so intIndex is
                                // always 0 and only a PV selection of 0 triggers the unit check.
                                if (name == "SENSORTYPE1")
                                {
                                    this.intIndex = 0;
                                }
                                else
                                {
                                    this.intIndex = 1;
                                }
                                // With intIndex at 0 this holds only for selection 0; selection 1
                                // leaves the units alone in this branch.
                                if (Convert.ToInt32(num17, this.objCurrentCulture.NumberFormat) == this.intIndex)
                                {
                                    num11 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat));
                                    // For example sensor type 1 with PRIMARY_UNITS 0x20:
                                    // MCresistance differs from MCtemperature, so the mask is
                                    // narrowed to the resistance entry and 37 is written.
                                    if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(num11, this.objCurrentCulture.NumberFormat)) != measurmentCategoryFromSensor)
                                    {
                                        this.fncAllowPrimaryUnits(measurmentCategoryFromSensor);
                                        // The written unit comes from the same sensor type, so it
                                        // belongs to the category the mask was just set to.
                                        this.objDtgItems.PutItemValue("PRIMARY_UNITS", num16, new int[0]);
                                    }
                                }
                                break;

                            case 5:
                            case 6:
                                // Selection 6 reaches this case but changes nothing here.
                                if ((num17 == 5.0) && (key == "SENSORTYPE1"))
                                {
                                    // Combi types are handled like resistors and linear types like
                                    // voltage when the unit is forced.
                                    switch (fncGetMeasurementType(Convert.ToInt32(num15, this.objCurrentCulture.NumberFormat)))
                                    {
                                        case Constants.EnumMeasurementType.MTresistor:
                                        case Constants.EnumMeasurementType.MTcombi:
                                            this.fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                            // Unit 0x25 maps to MCresistance, and unit 0x24 below
                                            // maps to MCvoltage, in
                                            // fncGetMeasurmentCategoryFromSensorFromUnit; the
                                            // allowed-unit mask is set first so the write is
                                            // accepted.
                                            this.objDtgItems.PutItemValue("PRIMARY_UNITS", 0x25, new int[0]);
                                            break;

                                        case Constants.EnumMeasurementType.MTvoltage:
                                        case Constants.EnumMeasurementType.MTlinear:
                                            this.fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                            this.objDtgItems.PutItemValue("PRIMARY_UNITS", 0x24, new int[0]);
                                            break;
                                    }
                                }
                                break;

                            case 8:
                                break;

                            default:
                                // Selections 2, 3, 4 and 7 and any unlisted value use this rule;
                                // the unit is converted with Convert.ToInt32 straight from the
                                // item, without Math.Round.
                                if ((key == "SENSORTYPE1") && (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat)) != measurmentCategoryFromSensor))
                                {
                                    // Same unit reset as for selection 0, using the unit derived
                                    // from the sensor type.
                                    this.fncAllowPrimaryUnits(measurmentCategoryFromSensor);
                                    this.objDtgItems.PutItemValue("PRIMARY_UNITS", num16, new int[0]);
                                }
                                break;
                        }
                        // Mask 0x1c covers bits 4, 8 and 16; the sensor limits are rewritten only
                        // when none of them is set.
                        if ((lStateInfo & 0x1c) == 0)
                        {
                            // For example sensor type 1 gives low limit 0, high limit 500 and
                            // minimum span 4; type 2 gives 0, 5000 and 40.
                            double num = fncGetSensorLowLimit(Convert.ToInt32(num15, this.objCurrentCulture.NumberFormat));
                            double num2 = fncGetSensorHighLimit(Convert.ToInt32(num15, this.objCurrentCulture.NumberFormat));
                            double num3 = fncGetSensorMinSpan(Convert.ToInt32(num15, this.objCurrentCulture.NumberFormat));
                            this.objDtgItems.PutItemValue("PRIMARY_SENSOR_LOW_LIMIT", num, new int[0]);
                            this.objDtgItems.PutItemValue("PRIMARY_SENSOR_HIGH_LIMIT", num2, new int[0]);
                            this.objDtgItems.PutItemValue("PRIMARY_SENSOR_MIN_SPAN", num3, new int[0]);
                        }
                        // dblSensorTypeTmp was set from the same rounded value as num15, so this
                        // is the new sensor type of this notification.
                        switch (fncGetMeasurementType(Convert.ToInt32(this.dblSensorTypeTmp, this.objCurrentCulture.NumberFormat)))
                        {
                            case Constants.EnumMeasurementType.MTresistor:
                                if (key == "SENSORTYPE1")
                                {
                                    // MEASTYPE_RUI1 codes set from the measurement type: resistor
                                    // 0, voltage 1, combi 2, linear 4, off 5.
                                    this.objDtgItems.PutItemValue("MEASTYPE_RUI1", 0, new int[0]);
                                }
                                // Resistor and linear sensors reopen all three wire choices;
                                // voltage and off types leave the wire mask as it was.
                                this.AllowSensor1WireAll();
                                break;

                            case Constants.EnumMeasurementType.MTvoltage:
                                if (key == "SENSORTYPE1")
                                {
                                    this.objDtgItems.PutItemValue("MEASTYPE_RUI1", 1, new int[0]);
                                }
                                break;

                            case Constants.EnumMeasurementType.MTcombi:
                                // The combi type restricts the wire choices to 4-wire and forces
                                // WIRE_NUMBER1 to 4.
                                this.AllowSensor1Wire4();
                                if (key == "SENSORTYPE1")
                                {
                                    this.objDtgItems.PutItemValue("MEASTYPE_RUI1", 2, new int[0]);
                                }
                                if (key == "SENSORTYPE1")
                                {
                                    // key holds "SENSORTYPE1" throughout this branch, so for a
                                    // combi sensor WIRE_NUMBER1 is set to 4 on every such
                                    // notification.
                                    this.objDtgItems.PutItemValue("WIRE_NUMBER1", 4, new int[0]);
                                }
                                break;

                            case Constants.EnumMeasurementType.MTlinear:
                                if (key == "SENSORTYPE1")
                                {
                                    this.objDtgItems.PutItemValue("MEASTYPE_RUI1", 4, new int[0]);
                                }
                                this.AllowSensor1WireAll();
                                break;

                            case Constants.EnumMeasurementType.MToff:
                                if (key == "SENSORTYPE1")
                                {
                                    this.objDtgItems.PutItemValue("MEASTYPE_RUI1", 5, new int[0]);
                                }
                                break;
                        }
                        break;
                    }
                    case "PRIMARY_UNITS":
                        // Mask 20 covers bits 4 and 16. Range units are kept equal to the primary
                        // units, and bounds are converted only when bit 1 is set.
                        if ((lStateInfo & 20) <= 0)
                        {
                            // Both unit items are rounded before the comparison, so 32.0 and 32.4
                            // count as the same unit.
                            num6 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat));
                            num7 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_UNITS"), this.objCurrentCulture.NumberFormat));
                            if (num6 != num7)
                            {
                                // PRIMARY_RANGE_UNITS is written only when it differs, so an
                                // unchanged unit causes no extra write.
                                this.objDtgItems.PutItemValue("PRIMARY_RANGE_UNITS", num6, new int[0]);
                            }
                            if ((lStateInfo & 1) > 0)
                            {
                                // The old unit comes from the item's previous value;
                                // fncRecalculateBounds does nothing when it equals the new unit.
                                num7 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemOldValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat));
                                // Converts the range, alarm and warning limits from the old unit
                                // to the new one, so they keep the same physical value.
                                this.fncRecalculateBounds(Convert.ToInt32(num7, this.objCurrentCulture.NumberFormat), Convert.ToInt32(num6, this.objCurrentCulture.NumberFormat));
                            }
                        }
                        break;

                    case "CFG_PV_SELECT":
                    {
                        // The PV selection decides where the unit category comes from. Each case
                        // writes PRIMARY_UNITS only when the current unit's category differs from
                        // the wanted one, and sets the allowed-unit mask before writing.
                        num17 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), this.objCurrentCulture.NumberFormat);
                        switch (Convert.ToInt32(num17, this.objCurrentCulture.NumberFormat))
                        {
                            case 0:
                            case 1:
                            {
                                // For selection 1 the sensor type is not read, so num6 stays 0.0:
                                // its category is MCother, and unless the current unit is already
                                // MCother the mask allows every entry and 253 is written.
                                if (Convert.ToInt32(num17, this.objCurrentCulture.NumberFormat) == 0)
                                {
                                    num6 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SENSORTYPE1"), this.objCurrentCulture.NumberFormat));
                                }
                                Constants.EnumMeasurementCategory category = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(num6, this.objCurrentCulture.NumberFormat));
                                num7 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat));
                                if (category != fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(num7, this.objCurrentCulture.NumberFormat)))
                                {
                                    this.fncAllowPrimaryUnits(category);
                                    num7 = fncGetSensorLimitUnit(Convert.ToInt32(num6, this.objCurrentCulture.NumberFormat));
                                    // The unit written is the one fncGetSensorLimitUnit gives for
                                    // the same sensor type, so it matches the mask set just
                                    // before.
                                    this.objDtgItems.PutItemValue("PRIMARY_UNITS", num7, new int[0]);
                                }
                                break;
                            }
                            case 2:
                            case 3:
                            case 4:
                            case 7:
                            {
                                // Read without Math.Round, unlike the other cases; Convert.ToInt32
                                // below still rounds it to the nearest integer, ties to even.
                                num6 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SENSORTYPE1"), this.objCurrentCulture.NumberFormat);
                                Constants.EnumMeasurementCategory category = fncGetMeasurmentCategoryFromSensor(Convert.ToInt32(num6, this.objCurrentCulture.NumberFormat));
                                num7 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat));
                                if (category != fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(num7, this.objCurrentCulture.NumberFormat)))
                                {
                                    this.fncAllowPrimaryUnits(category);
                                    num7 = fncGetSensorLimitUnit(Convert.ToInt32(num6, this.objCurrentCulture.NumberFormat));
                                    this.objDtgItems.PutItemValue("PRIMARY_UNITS", num7, new int[0]);
                                }
                                break;
                            }
                            case 5:
                            case 6:
                                // Only selection 5 reads the sensor type; selection 6 keeps num6
                                // at 0.0, which falls to the voltage branch of
                                // fncGetMeasurementType.
                                if ((Convert.ToInt32(num17, this.objCurrentCulture.NumberFormat) - 5) == 0)
                                {
                                    num6 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SENSORTYPE1"), this.objCurrentCulture.NumberFormat));
                                }
                                num8 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat));
                                switch (fncGetMeasurementType(Convert.ToInt32(num6, this.objCurrentCulture.NumberFormat)))
                                {
                                    case Constants.EnumMeasurementType.MTvoltage:
                                    case Constants.EnumMeasurementType.MTlinear:
                                        if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(num8, this.objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCvoltage)
                                        {
                                            this.fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCvoltage);
                                            this.objDtgItems.PutItemValue("PRIMARY_UNITS", 0x24, new int[0]);
                                        }
                                        break;

                                    case Constants.EnumMeasurementType.MTresistor:
                                    case Constants.EnumMeasurementType.MTcombi:
                                        if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(num8, this.objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCresistance)
                                        {
                                            this.fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCresistance);
                                            this.objDtgItems.PutItemValue("PRIMARY_UNITS", 0x25, new int[0]);
                                        }
                                        break;

                                    case Constants.EnumMeasurementType.MToff:
                                        if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(num8, this.objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCoff)
                                        {
                                            this.fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCoff);
                                            // 0xfc is written here, while
                                            // fncGetMeasurmentCategoryFromSensorFromUnit maps only
                                            // 0xfb to MCoff.
                                            this.objDtgItems.PutItemValue("PRIMARY_UNITS", 0xfc, new int[0]);
                                        }
                                        break;
                                }
                                break;

                            case 8:
                                num6 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat));
                                // Selection 8 resets the units to 0x20 (MCtemperature) whenever
                                // the current unit is not in the MCother category.
                                if (fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(num6, this.objCurrentCulture.NumberFormat)) != Constants.EnumMeasurementCategory.MCother)
                                {
                                    this.fncAllowPrimaryUnits(Constants.EnumMeasurementCategory.MCtemperature);
                                    this.objDtgItems.PutItemValue("PRIMARY_UNITS", 0x20, new int[0]);
                                }
                                break;
                        }
                        break;
                    }
                    case "PRIMARY_SENSOR_UNITS":
                        if ((lStateInfo & 20) <= 0)
                        {
                            // Only PV selection 0 copies the sensor unit into PRIMARY_UNITS; other
                            // selections leave PRIMARY_UNITS to their own rules.
                            num6 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), this.objCurrentCulture.NumberFormat));
                            if (num6 == 0.0)
                            {
                                num7 = Math.Round(Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat));
                                // The two categories are compared through the numeric values of
                                // the enum.
                                double num9 = Convert.ToDouble(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(itemCurrentValue, this.objCurrentCulture.NumberFormat)), this.objCurrentCulture.NumberFormat);
                                double num10 = Convert.ToDouble(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(num7, this.objCurrentCulture.NumberFormat)), this.objCurrentCulture.NumberFormat);
                                // Bit 8 forces the unit to be copied even when the categories
                                // already match.
                                if ((num9 != num10) || ((lStateInfo & 8) > 0))
                                {
                                    this.fncAllowPrimaryUnits(fncGetMeasurmentCategoryFromSensorFromUnit(Convert.ToInt32(itemCurrentValue, this.objCurrentCulture.NumberFormat)));
                                    // The notified sensor unit is written as an int after the mask
                                    // for its category has been set.
                                    this.objDtgItems.PutItemValue("PRIMARY_UNITS", Convert.ToInt32(itemCurrentValue, this.objCurrentCulture.NumberFormat), new int[0]);
                                }
                            }
                        }
                        break;

                    case "Version":
                        // The Version item is refilled from the DTMVersion entry of the general
                        // section.
                        this.sTempValue = this.objDtgItems.GetGeneralSectionData("DTMVersion");
                        this.objDtgItems.PutItemValue("Version", this.sTempValue, new int[0]);
                        break;

                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                    {
                        // The state is read from the PreparetoRelease item for both cases, so a
                        // change of the Comm item alone disposes the view only if that item is
                        // also true.
                        bool flag = Convert.ToBoolean(this.objDtgItems.GetItemCurrentValue("&&private&&PreparetoRelease"), this.objCurrentCulture);
                        // Dispose runs inside this handler and clears objFDTManagerCallback, so
                        // the group-4 report after the switch is skipped for this notification.
                        if (flag)
                        {
                            this.Dispose();
                        }
                        break;
                    }
                    default:
                        // Notifications for records and sequences are passed on to their manager
                        // objects. For sequences, the matched sequence also becomes
                        // SeqCurrentSequence, which seq_SequenceStateChanged and AbortSequence act
                        // on.
                        if (itemByHandle.ItemType == DTGSVItemType.Record)
                        {
                            if (this.objRecordManager != null)
                            {
                                // Records are matched by the notified item's name.
                                DTGRecord recordByIdentifier = this.objRecordManager.GetRecordByIdentifier(itemByHandle.ItemName);
                                if (recordByIdentifier != null)
                                {
                                    // The record's RecordStateChanged handlers, attached in
                                    // RegisterRecordEvents, call DoRecordAction.
                                    recordByIdentifier.RaiseEvent(itemByHandle.ItemName, itemCurrentValue, lStateInfo, bShadowValue);
                                }
                            }
                        }
                        else if ((itemByHandle.ItemType == DTGSVItemType.Sequence) && (this.objSequenceManager != null))
                        {
                            // The field is overwritten even when the lookup finds nothing, leaving
                            // it null until the next sequence notification.
                            this.SeqCurrentSequence = this.objSequenceManager.GetSequenceByIdentifier(itemByHandle.ItemName);
                            if (this.SeqCurrentSequence != null)
                            {
                                this.SeqCurrentSequence.RaiseEvent(itemByHandle.ItemName, itemCurrentValue, lStateInfo, bShadowValue);
                            }
                        }
                        break;
                }
                // The frame is told about item list changes only for group-4 items and only when
                // state bit 8 is clear.
                if ((((lStateInfo & 8) == 0) && (itemByHandle.GroupHandle == 4)) && (this.objFDTManagerCallback != null))
                {
                    this.objFDTManagerCallback.OnItemListChanged(this.enumType);
                }
            }
            catch (Exception exception)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "NullReferenceException Occured in IView.NotifyChanged:" + exception.Message);
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Stack Trace:" + exception.StackTrace);
            }
            return ViewResult.Presented;
        }

        /// <summary>
        /// Builds the item wrapper and the managers, registers menus and all items this view uses.
        /// Registration failures are only logged; the view still returns Presented unless a null
        /// reference is thrown.
        /// </summary>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            try
            {
                // The wrapper binds all later registrations to this view handle; RegisterMenus and
                // both managers take it as their argument, so it is created first.
                this.objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                this.objMenuManager = new DTGMenuManager(this.objDtgItems);
                // The raw manager is kept as well, for the string copies and for unregistering the
                // view.
                this.objAppletItemManager = clsAppletItemManager;
                // Collects registration failures of the device objects; the private helper items
                // do not clear it.
                bool flag = true;
                this.RegisterMenus();
                // The managers are only created here; their sequences and records are registered
                // later, once the menu state reports communication.
                this.objRecordManager = new DTGRecordManager(this.objDtgItems);
                this.objSequenceManager = new DTGSequenceManager(this.objDtgItems);
                this.objDlg = Dlg.GetInstance;
                // The private items carry connection, release, country, user-level and
                // communication state between this view and the host; their registration failures
                // are logged but leave flag true.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "&&private&&Connect", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register private applet item connect");
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "&&Menu_State&&Connect", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register private applet item MenuStateConnect");
                }
                if (this.objDtgItems.Register(DataTypeId.BOOLEAN, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register Private Applet Item Prepare to Release");
                }
                if (this.objDtgItems.Register(DataTypeId.BOOLEAN, "&&private&&PreparetoRelease", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "&&private&&CurrentSource", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register private applet item PRIV_APPLETITEM_CURRENTSOURCE");
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "&&private&&CountryCode", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register private applet item country code");
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "&&private&&UserLevel", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register private applet item user level");
                }
                if (this.objDtgItems.Register(DataTypeId.BOOLEAN, "&&private&&CommunicationActive", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register PRIV_APPLETITEM_COMMUNICATION_ACTIVE");
                }
                // The object-limit items hold the allowed-entry arrays written by
                // AllowOnlySensor1Vars, AllowSensor1WireAll, AllowSensor1Wire4 and
                // fncAllowPrimaryUnits.
                if (this.objDtgItems.Register(DataTypeId.INT4, "&&ObjectLimit&&CFG_PV_SELECT", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to register Object Limit Item CFG_PV_SELECT");
                    // Failures of the object-limit items clear flag, like those of the device
                    // items below.
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.INT4, "&&ObjectLimit&&CFG_SV_SELECT", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to register Object Limit Item CFG_SV_SELECT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.INT4, "&&ObjectLimit&&CFG_TV_SELECT", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to register Object Limit Item CFG_TV_SELECT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.INT4, "&&ObjectLimit&&PRIMARY_UNITS", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to register Object Limit Item PRIMARY_UNITS");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.INT4, "&&ObjectLimit&&AO_REACTION", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to register Object Limit Item AO_REACTION");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.INT4, "&&ObjectLimit&&WIRE_NUMBER1", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to register Object Limit Item WIRE_NUMBER1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.INT4, "&&ObjectLimit&&SENSORTYPE1", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to register Object Limit Item SENSORTYPE1");
                    flag = false;
                }
                // Version is refreshed from the general section data in NotifyChanged.
                if (this.objDtgItems.Register(DataTypeId.STRING, "Version", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register Version");
                }
                // The overload with the extra 4 puts the item into group handle 4, whose changes
                // are reported back to the frame from NotifyChanged.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MFR_ID", true, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register MFR_ID");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MFR_DEVICE_TYPE", true, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register MFR_DEVICE_TYPE");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.STRING, "DEVICE_ID_DISPLAY", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register DEVICE_ID_DISPLAY");
                    flag = false;
                }
                // The revision parts registered here feed the HARDWARE_REVISION and
                // SOFTWARE_REVISION strings built in NotifyChanged.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "HARDW_REV_MAJOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectHARDW_REV_MAJOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "HARDW_REV_MINOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectHARDW_REV_MINOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SOFTW_VER_MAJOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectSOFTW_VER_MAJOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SOFTW_VER_MINOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectSOFTW_VER_MINOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SOFTW_VER_REV", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectSOFTW_VER_REV");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.STRING, "HARDWARE_REVISION", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectHARDWARE_REVISION");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.STRING, "SOFTWARE_REVISION", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectSOFTWARE_REVISION");
                    flag = false;
                }
                // The private tag and descriptor items are mirrored against TAG and DESCRIPTOR,
                // which follow as PACKED_ASCII items.
                if (this.objDtgItems.Register(DataTypeId.STRING, "&&private_PM&&TagName", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object&&private_PM&&TagName");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.STRING, "&&private_PM&&Descriptor", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object&&private_PM&&Descriptor");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.PACKED_ASCII, "TAG", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectTAG");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.PACKED_ASCII, "DESCRIPTOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object DESCRIPTOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.INT4, "LOCAL_SEQ_PROGRESS", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD ObjectLOCAL_SEQ_PROGRESS");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOLEAN, "LOCAL_ENABLE_USER", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object LOCAL_ENABLE_USER");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOLEAN, "LOCAL_GOTFOCUS", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object LOCAL_GOTFOCUS");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.STRING, "LOCAL_LAST_ERROR_TEXT", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object LOCAL_LAST_ERROR_TEXT");
                    flag = false;
                }
                // The selection, range, alarm, sensor-limit, unit, reaction, wire and sensor-type
                // items with the extra 4 join group 4; the warning limits, minimum span, range
                // units, sensor units and MEASTYPE_RUI1 are registered without it.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "CFG_PV_SELECT", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object CFG_PV_SELECT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_RANGE_LOW", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_RANGE_LOW");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_RANGE_HIGH", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_RANGE_HIGH");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_WARNING_LOW_LIMIT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_WARNING_HIGH_LIMIT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_ALARM_HIGH_LIMIT", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_ALARM_HIGH_LIMIT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_ALARM_LOW_LIMIT", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_ALARM_LOW_LIMIT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_LOW_LIMIT", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_SENSOR_LOW_LIMIT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_HIGH_LIMIT", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_SENSOR_HIGH_LIMIT");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_SENSOR_MIN_SPAN");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "PRIMARY_RANGE_UNITS", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_RANGE_UNITS");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "PRIMARY_UNITS", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMARY_UNITS");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "PRIMARY_SENSOR_UNITS", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object PRIMAY_SENSOR_UNITS");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "AO_REACTION", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object AO_REACTION");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MEASTYPE_RUI1", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object MEASTYPE_RUI1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "WIRE_NUMBER1", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object WIRE_NUMBER1");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SENSORTYPE1", false, 4, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object SENSORTYPE1");
                    flag = false;
                }
                // The sensor, boot and interface version items are only registered here; this
                // class does not read them.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SENSOR_APP_VER_MAJOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object SENSOR_APP_VER_MAJOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SENSOR_APP_VER_MINOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object SENSOR_APP_VER_MINOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SENSOR_APP_VER_REV", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object SENSOR_APP_VER_REV");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "BOOT_SHARE_VER_MAJOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object BOOT_SHARE_VER_MAJOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "BOOT_SHARE_VER_MINOR", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object BOOT_SHARE_VER_MINOR");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "BOOT_SHARE_VER_REV", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object BOOT_SHARE_VER_REV");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SENSOR_ADC_IDENT", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object SENSOR_ADC_IDENT");
                    flag = false;
                }
                // A failure for SENSOR_APP_TYPE is logged but does not clear flag.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SENSOR_APP_TYPE", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object SENSOR_APP_TYPE");
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "HMI_REV_NUMBER", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object HMI_REV_NUMBER");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "HART_WRITE_PROTECTION", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object HART_WRITE_PROTECTION");
                    flag = false;
                }
                // Registered a second time as the shadow item, because NotifyChanged reads
                // HART_WRITE_PROTECTION with the shadow flag set.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "HART_WRITE_PROTECTION", true, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object HART_WRITE_PROTECTION");
                    flag = false;
                }
                // Registered with the shadow flag for the read in NotifyChanged; the same
                // registration is made once more at the end of the list.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "WRITE_PROTECTION_SOFTWARE", true, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object WRITE_PROTECTION_SOFTWARE");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "WRITE_PROTECTION_HARDWARE", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object WRITE_PROTECTION_HARDWARE");
                    flag = false;
                }
                // The timestamp items receive the upload and download times written in
                // seq_SequenceStateChanged.
                if (this.objDtgItems.Register(DataTypeId.STRING, "TIMESTAMP_UPLOAD", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object TIMESTAMP_UPLOAD");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.STRING, "TIMESTAMP_DOWNLOAD", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object TIMESTAMP_DOWNLOAD");
                    flag = false;
                }
                // Address receives the private address on every TAG notification.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "Address", false, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD Object Address");
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "WRITE_PROTECTION_SOFTWARE", true, DTGSVItemType.RetentiveObject) == null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Failed to Register SVD_WRITE_PROTECTION_SOFTWARE");
                    flag = false;
                }
                // The collected result only adds a summary log entry; the method still returns
                // Presented.
                if (!flag)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Some objects failed to register in AlwaysView");
                }
                return ViewResult.Presented;
            }
            catch (NullReferenceException exception)
            {
                // Only a NullReferenceException turns into Failed; other exception types leave the
                // method.
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "NullReferenceException Occured in IView.SetAppletItemManagRef :" + exception.Message);
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Stack Trace :" + exception.StackTrace);
                return ViewResult.Failed;
            }
        }

        ViewResult IView.Show()
        {
            return ViewResult.Presented;
        }

        /// <summary>
        /// Runs only after communication is set, and only once. Cyclic read records are
        /// unregistered again, so they get no RecordStateChanged handler.
        /// </summary>
        private void RegisterSequencesAndRecords()
        {
            if (!this.blnSeqRecRegistered)
            {
                if (this.objSequenceManager != null)
                {
                    // Sequences are registered before their events are attached, since
                    // RegisterSequenceEvents walks the list of registered sequences.
                    this.RegisterSequences();
                    this.RegisterSequenceEvents();
                    DebugTrace.LogError("objSequenceManager", "sequences are registered");
                }
                if (this.objRecordManager != null)
                {
                    this.objRecordManager.RegisterAllRecords();
                    this.UnRegisterCyclicRecords();
                    this.RegisterRecordEvents();
                    DebugTrace.LogError("objRecordManager", "Records are registered");
                }
                // The flag is set even when both managers are null, so a later notification does
                // not retry the registration.
                this.blnSeqRecRegistered = true;
            }
        }

        private void UnRegisterCyclicRecords()
        {
            this.objRecordManager.UnRegisterRecord("HART_COMMAND_048_Read");
            this.objRecordManager.UnRegisterRecord("HART_COMMAND_003_Read");
            this.objRecordManager.UnRegisterRecord("HART_COMMAND_013_Read");
            this.objRecordManager.UnRegisterRecord("HART_COMMAND_013_Read2");
        }

        private void RegisterSequences()
        {
            // Seventeen sequences, each with 0 as the second argument; any other sequence is
            // registered only on demand by StartSequence.
            this.objSequenceManager.RegisterSequence("UPLOAD", 0);
            this.objSequenceManager.RegisterSequence("DOWNLOAD", 0);
            this.objSequenceManager.RegisterSequence("PARAMETERIZE_UPLOAD", 0);
            this.objSequenceManager.RegisterSequence("PARAMETERIZE_DOWNLOAD", 0);
            this.objSequenceManager.RegisterSequence("IDENTIFY_UPLOAD", 0);
            this.objSequenceManager.RegisterSequence("IDENTIFY_DOWNLOAD", 0);
            this.objSequenceManager.RegisterSequence("WRITE_S1_TRIM_LOW", 0);
            this.objSequenceManager.RegisterSequence("TRIMPV_DACZERO", 0);
            this.objSequenceManager.RegisterSequence("TRIMPV_DACGAIN", 0);
            this.objSequenceManager.RegisterSequence("RESET_TRIM_S1", 0);
            this.objSequenceManager.RegisterSequence("SIMULATE", 0);
            this.objSequenceManager.RegisterSequence("READ_SIMULATE", 0);
            this.objSequenceManager.RegisterSequence("WRITE_DIAGNOSIS_SIMULATION", 0);
            this.objSequenceManager.RegisterSequence("READ_DIAG_INFO", 0);
            this.objSequenceManager.RegisterSequence("SET_WRITE_PROTECTION", 0);
            this.objSequenceManager.RegisterSequence("ACKNOLEDGE_CFG_CHANGED", 0);
            this.objSequenceManager.RegisterSequence("MASTERRESET", 0);
        }

        private void RegisterSequenceEvents()
        {
            // Runs once per instance, from RegisterSequencesAndRecords; each sequence registered
            // at that point gets one handler.
            List<DTGSequence> list = this.objSequenceManager.FetchAllRegisteredSequences();
            if (list != null)
            {
                foreach (DTGSequence sequence in list)
                {
                    string identifier = sequence.Identifier;
                    DebugTrace.LogError("SequenceName--", identifier);
                    // A second call would attach the handler again, since += adds duplicates; the
                    // guard in RegisterSequencesAndRecords keeps it to one call.
                    sequence.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(this.seq_SequenceStateChanged);
                }
            }
            else
            {
                DebugTrace.LogError("SequenceManager", "No Sequence is Registered");
            }
        }

        /// <summary>
        /// Drives the read/write/adjust flow for the current sequence. Every state except DONE is
        /// acknowledged with SEQDONE, also when handling throws, so the sequence does not stall.
        /// </summary>
        private void seq_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // One handler serves all sequences and works on SeqCurrentSequence, set by the last
            // sequence notification in NotifyChanged.
            Sequence seqState = e.SeqState;
            // Without a current sequence the state is dropped and nothing is acknowledged.
            if (this.SeqCurrentSequence != null)
            {
                try
                {
                    // The name is taken afresh at every state, which also restores it after the
                    // DONE branch emptied it.
                    this.strSequenceName = this.SeqCurrentSequence.Identifier;
                    string str = string.Empty;
                    DebugTrace.LogError(this.SeqCurrentSequence.Identifier, "seq_SequenceStateChanged  " + seqState.ToString());
                    switch (seqState)
                    {
                        case Sequence.DONE:
                            // A DONE without a preceding SEQREAD or SEQWRITE does nothing. Worked
                            // order for UPLOAD: SEQREAD sets blnDoAdjust and the read flag; the
                            // first DONE starts the adjust; SEQADJUST sets blnAdjustActive; the
                            // second DONE raises no event for UPLOAD, logs completion and clears
                            // the flags.
                            if (this.blnReadWriteActive)
                            {
                                // After a read, completion first starts an adjust and returns. The
                                // completion events fire on the following DONE, once the adjust
                                // has finished.
                                if (this.blnDoAdjust)
                                {
                                    this.blnDoAdjust = false;
                                    this.objDtgItems.StartAdjust(this.SeqCurrentSequence.Identifier);
                                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Adjust started for " + this.strSequenceName);
                                }
                                else
                                {
                                    // The checks run one after another, so PARAMETERIZE_DOWNLOAD
                                    // raises both OnDoReload and OnSimlnOff, in that order.
                                    if ((this.strSequenceName.Equals("DOWNLOAD") || this.strSequenceName.Equals("PARAMETERIZE_DOWNLOAD")) && (this.OnDoReload != null))
                                    {
                                        // Handlers receive this view as sender.
                                        this.OnDoReload(this, null);
                                    }
                                    if (this.strSequenceName.Equals("READ_SIMULATE") && (this.OnSimlnRead != null))
                                    {
                                        this.OnSimlnRead(this, null);
                                    }
                                    if (this.strSequenceName.Equals("PARAMETERIZE_DOWNLOAD") && (this.OnSimlnOff != null))
                                    {
                                        this.OnSimlnOff(this, null);
                                    }
                                    if (this.strSequenceName.Equals("READ_DIAG_INFO") && (this.OnDiagSimulate != null))
                                    {
                                        this.OnDiagSimulate(this, null);
                                    }
                                    if ((this.strSequenceName.Equals("WRITE_S1_TRIM_LOW") && !this.blnInvalidSelection) && (this.OnTrimDone != null))
                                    {
                                        this.OnTrimDone(this, null);
                                    }
                                    if (this.blnAdjustActive)
                                    {
                                        // Completion after an adjust is logged and the name
                                        // emptied; it is set again from SeqCurrentSequence at the
                                        // next state.
                                        DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Adjust Complete for " + this.strSequenceName);
                                        this.strSequenceName = string.Empty;
                                        this.blnAdjustActive = false;
                                    }
                                    // Both flags are cleared on every completion, so the
                                    // invalid-selection mark covers only the sequence that
                                    // produced it.
                                    this.blnInvalidSelection = false;
                                    this.blnReadWriteActive = false;
                                }
                            }
                            break;

                        case Sequence.SEQWRITE:
                        {
                            this.blnReadWriteActive = true;
                            // Only DOWNLOAD stamps the download time; PARAMETERIZE_DOWNLOAD and
                            // IDENTIFY_DOWNLOAD do not.
                            if (this.strSequenceName.Equals("DOWNLOAD"))
                            {
                                DateTime now = DateTime.Now;
                                str = now.ToString("yyyy-MM-dd HH:mm:ss", this.objCurrentCulture);
                                this.objDtgItems.PutItemValue("TIMESTAMP_DOWNLOAD", str, new int[0]);
                            }
                            DebugTrace.LogError(this.SeqCurrentSequence.Identifier, "WriteActive");
                            break;
                        }
                        case Sequence.SEQREAD:
                            // READ_SENSOR1 and READ_SIMULATE skip the adjust step; every other
                            // read is followed by an adjust.
                            if ((this.strSequenceName == "READ_SENSOR1") || (this.strSequenceName == "READ_SIMULATE"))
                            {
                                // The sensor and simulation reads finish on their first DONE.
                                this.blnDoAdjust = false;
                            }
                            else
                            {
                                this.blnDoAdjust = true;
                            }
                            this.blnReadWriteActive = true;
                            // Only UPLOAD stamps the upload time.
                            if (this.strSequenceName.Equals("UPLOAD"))
                            {
                                str = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", this.objCurrentCulture);
                                this.objDtgItems.PutItemValue("TIMESTAMP_UPLOAD", str, new int[0]);
                            }
                            DebugTrace.LogError(this.SeqCurrentSequence.Identifier, "ReadActive");
                            break;

                        case Sequence.SEQADJUST:
                            this.blnAdjustActive = true;
                            break;
                    }
                    // Every state other than DONE, including states not handled above, is
                    // acknowledged here.
                    if (seqState != Sequence.DONE)
                    {
                        this.SeqCurrentSequence.DOAction(Sequence.SEQDONE);
                    }
                }
                catch (Exception)
                {
                    if (seqState != Sequence.DONE)
                    {
                        this.SeqCurrentSequence.DOAction(Sequence.SEQDONE);
                    }
                }
            }
        }

        /// <summary>
        /// Connect starts enabled and Disconnect disabled; seven menus are shown, and the other
        /// nine start disabled until EnableDisableMenus changes them from the connection state.
        /// </summary>
        private void RegisterMenus()
        {
            this.objMenuManager.AddMenu("Connect", MenuType.ENABLED);
            this.objMenuManager.AddMenu("Disconnect", MenuType.DISABLED);
            this.objMenuManager.AddMenu("Identification", MenuType.SHOW);
            this.objMenuManager.AddMenu("MainOperation", MenuType.SHOW);
            this.objMenuManager.AddMenu("About", MenuType.SHOW);
            this.objMenuManager.AddMenu("LoadFromDataBase", MenuType.SHOW);
            this.objMenuManager.AddMenu("SaveToDataBase", MenuType.SHOW);
            this.objMenuManager.AddMenu("Print", MenuType.SHOW);
            this.objMenuManager.AddMenu("Parameterize", MenuType.SHOW);
            this.objMenuManager.AddMenu("MenuSetSlaveAddr", MenuType.DISABLED);
            this.objMenuManager.AddMenu("LoadFromDevice", MenuType.DISABLED);
            this.objMenuManager.AddMenu("SaveToDevice", MenuType.DISABLED);
            this.objMenuManager.AddMenu("Calibration", MenuType.DISABLED);
            this.objMenuManager.AddMenu("Simulation", MenuType.DISABLED);
            this.objMenuManager.AddMenu("Diagnosis", MenuType.DISABLED);
            this.objMenuManager.AddMenu("Operate", MenuType.DISABLED);
            this.objMenuManager.AddMenu("Resets", MenuType.DISABLED);
        }

        private void SetConnectionStateMenus()
        {
            ConnectState connectState = ConnectState.DISCONNECTED;
            // Only CONNECTED sets the flag; no state shown here clears it again.
            connectState = (ConnectState) Convert.ToInt16(this.objDtgItems.GetItemCurrentValue("&&private&&Connect"), this.objCurrentCulture);
            if (connectState == ConnectState.CONNECTED)
            {
                this.blnIsConnected = true;
            }
            // Menus follow every connection state, including states other than CONNECTED.
            this.objMenuManager.EnableDisableMenus(connectState);
        }

        private void AllowSensor1WireAll()
        {
            // Object-limit arrays mark allowed enumeration entries with 0xff; here all three wire
            // options are allowed.
            int[] values = new int[] { 0xff, 0xff, 0xff };
            this.objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER1", values, new int[0]);
        }

        private void AllowSensor1Wire4()
        {
            // Only the third wire entry is allowed, matching WIRE_NUMBER1 = 4 for combi sensors.
            int[] values = new int[] { 0, 0, 0xff };
            this.objDtgItems.PutItemValue("&&ObjectLimit&&WIRE_NUMBER1", values, new int[0]);
        }

        private void AllowOnlySensor1Vars()
        {
            // Of nine selection entries, only 0, 5 and 8 are allowed; the same mask is written to
            // the PV, SV and TV selections.
            int[] values = new int[9];
            // Entries 0, 5 and 8 are the PV selections with their own rules in NotifyChanged: 0
            // follows sensor 1, 5 forces resistance or voltage units, and 8 keeps or resets the
            // units.
            values[0] = 0xff;
            values[5] = 0xff;
            values[8] = 0xff;
            this.objDtgItems.PutItemValue("&&ObjectLimit&&CFG_PV_SELECT", values, new int[0]);
            this.objDtgItems.PutItemValue("&&ObjectLimit&&CFG_SV_SELECT", values, new int[0]);
            this.objDtgItems.PutItemValue("&&ObjectLimit&&CFG_TV_SELECT", values, new int[0]);
            if (!this.blnRecProt)
            {
                this.blnRecProt = true;
            }
        }

        /// <summary>
        /// Narrows the allowed PRIMARY_UNITS entries to one category. Each caller in NotifyChanged
        /// calls it right before writing PRIMARY_UNITS with a unit of that category.
        /// </summary>
        private void fncAllowPrimaryUnits(Constants.EnumMeasurementCategory unitCategory)
        {
            // Eleven unit entries: 0 to 3 temperature, 5 resistance, 4 and 6 voltage, 10 user. Off
            // and unknown categories allow all of them.
            int[] values = new int[11];
            switch (unitCategory)
            {
                case Constants.EnumMeasurementCategory.MCtemperature:
                    // For MCtemperature entries 0 to 3 are set, the same count as unit codes 0x20
                    // to 0x23 in fncGetMeasurmentCategoryFromSensorFromUnit.
                    for (int i = 0; i <= 3; i++)
                    {
                        values[i] = 0xff;
                    }
                    break;

                case Constants.EnumMeasurementCategory.MCresistance:
                    values[5] = 0xff;
                    break;

                case Constants.EnumMeasurementCategory.MCvoltage:
                    values[4] = 0xff;
                    values[6] = 0xff;
                    break;

                // MCoff and the default branch build the same all-allowed array, so MCother also
                // allows every entry.
                case Constants.EnumMeasurementCategory.MCoff:
                {
                    int num = 0;
                    while (num <= 10)
                    {
                        values[num] = 0xff;
                        num++;
                    }
                    break;
                }
                case Constants.EnumMeasurementCategory.MCuser:
                    values[10] = 0xff;
                    break;

                default:
                {
                    int num2 = 0;
                    while (num2 <= 10)
                    {
                        values[num2] = 0xff;
                        num2++;
                    }
                    break;
                }
            }
            // The whole eleven-entry array is written each time, so entries of the previous
            // category are cleared.
            this.objDtgItems.PutItemValue("&&ObjectLimit&&PRIMARY_UNITS", values, new int[0]);
        }

        /// <summary>
        /// Maps a unit code to its category: 0x20 to 0x23 temperature, 0x24 and 0x3a voltage, 0x25
        /// and 0xa8 resistance, 0xfb off, 0xfd user, anything else other.
        /// </summary>
        private static Constants.EnumMeasurementCategory fncGetMeasurmentCategoryFromSensorFromUnit(int intUnitNumber)
        {
            switch (intUnitNumber)
            {
                case 0x20:
                case 0x21:
                case 0x22:
                case 0x23:
                    return Constants.EnumMeasurementCategory.MCtemperature;

                case 0x24:
                case 0x3a:
                    return Constants.EnumMeasurementCategory.MCvoltage;

                case 0x25:
                case 0xa8:
                    return Constants.EnumMeasurementCategory.MCresistance;

                case 0xfb:
                    return Constants.EnumMeasurementCategory.MCoff;

                case 0xfd:
                    return Constants.EnumMeasurementCategory.MCuser;
            }
            return Constants.EnumMeasurementCategory.MCother;
        }

        /// <summary>
        /// Linear types 0x81 and 130 are checked first. Anything not matched as resistor or off
        /// falls through to voltage, including unknown codes.
        /// </summary>
        private static Constants.EnumMeasurementType fncGetMeasurementType(int intSensorType)
        {
            if ((intSensorType == 0x81) || (intSensorType == 130))
            {
                return Constants.EnumMeasurementType.MTlinear;
            }
            // Resistor types are 1 to 3, 11 to 15, 0x15, 0x16, 0x1f to 0x23, 0x29 to 0x2b, 0x33,
            // 0x3d to 0x40, 0x47 to 0x4a, 0x51, 0x52, 0x5b and 0x5c; the next test adds 100 to
            // 0x67, 0x6a and 0xf0 to 0xf3.
            if ((((intSensorType >= 1) && (intSensorType <= 3)) || ((intSensorType >= 11) && (intSensorType <= 15))) || ((intSensorType == 0x15) || (intSensorType == 0x16)) || ((intSensorType >= 0x1f) && (intSensorType <= 0x23)) || ((intSensorType >= 0x29) && (intSensorType <= 0x2b)) || (intSensorType == 0x33) || ((intSensorType >= 0x3d) && (intSensorType <= 0x40)) || ((intSensorType >= 0x47) && (intSensorType <= 0x4a)) || ((intSensorType == 0x51) || (intSensorType == 0x52) || (intSensorType == 0x5b) || (intSensorType == 0x5c)))
            {
                return Constants.EnumMeasurementType.MTresistor;
            }
            if ((((intSensorType >= 100) && (intSensorType <= 0x67)) || (intSensorType == 0x6a)) || ((intSensorType >= 0xf0) && (intSensorType <= 0xf3)))
            {
                return Constants.EnumMeasurementType.MTresistor;
            }
            // MToff is returned for 0xfb only; for example 0 and 0x80 both end as MTvoltage.
            if (intSensorType == 0xfb)
            {
                return Constants.EnumMeasurementType.MToff;
            }
            return Constants.EnumMeasurementType.MTvoltage;
        }

        /// <summary>
        /// Types 0x81 and 130 are matched as voltage here, while fncGetMeasurementType classes them
        /// as linear.
        /// </summary>
        private static Constants.EnumMeasurementCategory fncGetMeasurmentCategoryFromSensor(int intSensorTypeNumber)
        {
            // Types 1 and 2 give MCresistance, while type 3 and the other types that
            // fncGetMeasurementType calls resistors are classed as MCtemperature below.
            if ((intSensorTypeNumber == 1) || (intSensorTypeNumber == 2))
            {
                return Constants.EnumMeasurementCategory.MCresistance;
            }
            // Temperature covers 3, 11 to 15, 0x15, 0x16, 0x1f to 0x23, 0x29 to 0x2b, 0x33, 0x3d
            // to 0x40, 0x47 to 0x4a, 0x51, 0x52, 0x5b, 0x5c, 100 to 0x67, 0x6a, 0x83 to 0x93, 0xf0
            // to 0xf3 and 250.
            if (((((((intSensorTypeNumber == 3) || ((intSensorTypeNumber >= 11) && (intSensorTypeNumber <= 15))) || (intSensorTypeNumber == 0x15)) || (intSensorTypeNumber == 0x16)) || ((intSensorTypeNumber >= 0x1f) && (intSensorTypeNumber <= 0x23))) || ((((((((intSensorTypeNumber >= 0x29) && (intSensorTypeNumber <= 0x2b)) || (intSensorTypeNumber == 0x33)) || ((intSensorTypeNumber >= 0x3d) && (intSensorTypeNumber <= 0x40))) || ((intSensorTypeNumber >= 0x47) && (intSensorTypeNumber <= 0x4a))) || (intSensorTypeNumber == 0x51)) || (intSensorTypeNumber == 0x52)) || ((((intSensorTypeNumber == 0x5b) || (intSensorTypeNumber == 0x5c)) || ((intSensorTypeNumber >= 100) && (intSensorTypeNumber <= 0x67))) || ((((intSensorTypeNumber == 0x6a) || ((intSensorTypeNumber >= 0x83) && (intSensorTypeNumber <= 0x93))) || ((intSensorTypeNumber >= 0xf0) && (intSensorTypeNumber <= 0xf3))) || (intSensorTypeNumber == 250))))))
            {
                return Constants.EnumMeasurementCategory.MCtemperature;
            }
            // This range covers 0x80, 0x81 and 130.
            if ((intSensorTypeNumber >= 0x80) && (intSensorTypeNumber <= 130))
            {
                return Constants.EnumMeasurementCategory.MCvoltage;
            }
            if (intSensorTypeNumber == 0xfb)
            {
                return Constants.EnumMeasurementCategory.MCoff;
            }
            // Unlisted codes such as 0 or 4 give MCother.
            return Constants.EnumMeasurementCategory.MCother;
        }

        /// <summary>
        /// Returns the unit code written for a sensor type's category; these are the same codes as
        /// 0x25, 0x20, 0x24 and 0xfc used elsewhere, and 253 for any other category.
        /// </summary>
        private static double fncGetSensorLimitUnit(int intSensorTypeNumber)
        {
            switch (fncGetMeasurmentCategoryFromSensor(intSensorTypeNumber))
            {
                case Constants.EnumMeasurementCategory.MCresistance:
                    return 37.0;

                case Constants.EnumMeasurementCategory.MCtemperature:
                    return 32.0;

                case Constants.EnumMeasurementCategory.MCvoltage:
                    return 36.0;

                case Constants.EnumMeasurementCategory.MCoff:
                    return 252.0;
            }
            return 253.0;
        }

        /// <summary>
        /// Tests run top to bottom and the first match wins; unlisted types return 0.
        /// </summary>
        private static double fncGetSensorLowLimit(int intSensorTypeNumber)
        {
            if ((intSensorTypeNumber == 1) || (intSensorTypeNumber == 2))
            {
                return 0.0;
            }
            // -200 covers 3, 11 to 15, 0x15, 0x16, 0x1f to 0x23, 100, 0x67, 0x6a, 0x8e and 0x8f.
            if ((((intSensorTypeNumber == 3) || ((intSensorTypeNumber >= 11) && (intSensorTypeNumber <= 15))) || ((intSensorTypeNumber == 0x15) || (intSensorTypeNumber == 0x16)) || ((intSensorTypeNumber >= 0x1f) && (intSensorTypeNumber <= 0x23))) || (((intSensorTypeNumber == 100) || (intSensorTypeNumber == 0x67)) || (intSensorTypeNumber == 0x6a) || (intSensorTypeNumber == 0x8e) || (intSensorTypeNumber == 0x8f)))
            {
                return -200.0;
            }
            if (((intSensorTypeNumber >= 0x3d) && (intSensorTypeNumber <= 0x40)) || ((intSensorTypeNumber >= 0x47) && (intSensorTypeNumber <= 0x4a)))
            {
                return -60.0;
            }
            // 0x5c and 0x66 share -50 with 0x51 and 0x52; 0x5b and 0x29 to 0x2b are not listed and
            // get 0.
            if (((intSensorTypeNumber == 0x51) || (intSensorTypeNumber == 0x52)) || ((intSensorTypeNumber == 0x5c) || (intSensorTypeNumber == 0x66)))
            {
                return -50.0;
            }
            // 0x81 and 130 share this low limit but get different high limits and spans: 125 and 2
            // for 0x81, 1100 and 20 for 130.
            if ((intSensorTypeNumber == 0x81) || (intSensorTypeNumber == 130))
            {
                return -125.0;
            }
            if ((intSensorTypeNumber >= 0x83) && (intSensorTypeNumber <= 0x85))
            {
                return 0.0;
            }
            if (((intSensorTypeNumber == 0x86) || (intSensorTypeNumber == 0x89)) || ((intSensorTypeNumber == 0x8a) || (intSensorTypeNumber == 0x8d)))
            {
                return -270.0;
            }
            if (intSensorTypeNumber == 0x88)
            {
                return -210.0;
            }
            if ((intSensorTypeNumber == 0x8b) || (intSensorTypeNumber == 140))
            {
                return -50.0;
            }
            return 0.0;
        }

        /// <summary>
        /// Tests run in order and unlisted types return 0; type 0x41 gets 250 here, while
        /// fncGetSensorLowLimit gives it the default 0.
        /// </summary>
        private static double fncGetSensorHighLimit(int intSensorTypeNumber)
        {
            if ((((intSensorTypeNumber == 3) || ((intSensorTypeNumber >= 11) && (intSensorTypeNumber <= 15))) || ((intSensorTypeNumber >= 0x1f) && (intSensorTypeNumber <= 0x23))) || ((intSensorTypeNumber == 100) || (intSensorTypeNumber == 0x6a)))
            {
                return 850.0;
            }
            if ((intSensorTypeNumber == 0x51) || (intSensorTypeNumber == 0x52))
            {
                return 200.0;
            }
            if (((intSensorTypeNumber == 0x15) || (intSensorTypeNumber == 0x16)) || (intSensorTypeNumber == 0x67))
            {
                return 645.0;
            }
            if (((intSensorTypeNumber >= 0x3d) && (intSensorTypeNumber <= 0x41)) || ((intSensorTypeNumber >= 0x47) && (intSensorTypeNumber <= 0x4a)))
            {
                return 250.0;
            }
            if (intSensorTypeNumber == 1)
            {
                return 500.0;
            }
            if (intSensorTypeNumber == 2)
            {
                return 5000.0;
            }
            if ((intSensorTypeNumber == 0x5c) || (intSensorTypeNumber == 0x66))
            {
                return 200.0;
            }
            // The integer constants in this chain are returned as doubles: 0x71c is 1820, 0x44c is
            // 1100, 0x90b is 2315, 0x3e8 is 1000, 0x4b0 is 1200, 0x55c is 1372, 0x514 is 1300 and
            // 0x6e8 is 1768.
            if (intSensorTypeNumber == 0x81)
            {
                return 125.0;
            }
            if (intSensorTypeNumber == 0x83)
            {
                // 0x83 returns here, so it never reaches the shared 0x83 to 0x85 branch below.
                return 0x71c;
            }
            if (intSensorTypeNumber == 130)
            {
                return 0x44c;
            }
            // Only 0x84 and 0x85 reach this branch and get 2315.
            if (((intSensorTypeNumber == 0x83) || (intSensorTypeNumber == 0x84)) || (intSensorTypeNumber == 0x85))
            {
                return 0x90b;
            }
            if (intSensorTypeNumber == 0x86)
            {
                return 0x3e8;
            }
            if (intSensorTypeNumber == 0x88)
            {
                return 0x4b0;
            }
            if (intSensorTypeNumber == 0x89)
            {
                return 0x55c;
            }
            if (intSensorTypeNumber == 0x8a)
            {
                return 0x514;
            }
            if ((intSensorTypeNumber == 0x8b) || (intSensorTypeNumber == 140))
            {
                return 0x6e8;
            }
            if (intSensorTypeNumber == 0x8d)
            {
                return 400.0;
            }
            if (intSensorTypeNumber == 0x8e)
            {
                return 900.0;
            }
            if (intSensorTypeNumber == 0x8f)
            {
                return 600.0;
            }
            return 0.0;
        }

        /// <summary>
        /// Sensor types without a listed span fall back to 1 % of the limit range. For example,
        /// type 3 has limits -200 to 850, so the span is 1050 / 100 = 10.5.
        /// </summary>
        private static double fncGetSensorMinSpan(int intSensorTypeNumber)
        {
            double num = 0.0;
            // Listed spans come first; 3 and 0x29 to 0x2b are not in this list and fall to the
            // computed span at the end.
            if (((((((intSensorTypeNumber >= 11) && (intSensorTypeNumber <= 15)) || (intSensorTypeNumber == 0x15)) || ((intSensorTypeNumber == 0x16) || ((intSensorTypeNumber >= 0x1f) && (intSensorTypeNumber <= 0x23)))) || (((intSensorTypeNumber >= 0x47) && (intSensorTypeNumber <= 0x4a)) || (intSensorTypeNumber == 0x51))) || ((((intSensorTypeNumber == 0x52) || (intSensorTypeNumber == 100)) || (intSensorTypeNumber == 0x67)) || (intSensorTypeNumber == 0x6a))))
            {
                return 10.0;
            }
            if ((intSensorTypeNumber >= 0x3d) && (intSensorTypeNumber <= 0x40))
            {
                return 3.0;
            }
            if (intSensorTypeNumber == 1)
            {
                return 4.0;
            }
            if (intSensorTypeNumber == 2)
            {
                return 40.0;
            }
            if (intSensorTypeNumber == 0x81)
            {
                return 2.0;
            }
            if (intSensorTypeNumber == 130)
            {
                return 20.0;
            }
            if ((((intSensorTypeNumber >= 0x83) && (intSensorTypeNumber <= 0x85)) || (intSensorTypeNumber == 0x8b)) || (intSensorTypeNumber == 140))
            {
                return 100.0;
            }
            if (((((intSensorTypeNumber == 0x86) || ((intSensorTypeNumber >= 0x88) && (intSensorTypeNumber <= 0x8a))) || (intSensorTypeNumber == 0x8d)) || ((intSensorTypeNumber >= 0x8e) && (intSensorTypeNumber <= 0x8f))) || (intSensorTypeNumber == 0x89))
            {
                return 50.0;
            }
            // For example 0x5c has limits -50 and 200, so its span is 250 / 100 = 2.5; a type with
            // both limits 0 gets 0.
            num = (fncGetSensorHighLimit(intSensorTypeNumber) - fncGetSensorLowLimit(intSensorTypeNumber)) / 100.0;
            return num;
        }

        /// <summary>
        /// Converts the two range, two alarm and two warning values from one unit code to another
        /// and writes them back; the caller passes the old and new PRIMARY_UNITS.
        /// </summary>
        private void fncRecalculateBounds(int intOldUnit, int intNewUnit)
        {
            float num = 0f;
            float num2 = 0f;
            float num3 = 0f;
            float num4 = 0f;
            float num5 = 0f;
            float num6 = 0f;
            // Equal codes leave every item untouched.
            if (intOldUnit != intNewUnit)
            {
                // Values are read as float, converted in double and narrowed back to float before
                // writing.
                num = Convert.ToSingle(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), this.objCurrentCulture.NumberFormat);
                num2 = Convert.ToSingle(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), this.objCurrentCulture.NumberFormat);
                num3 = Convert.ToSingle(this.objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), this.objCurrentCulture.NumberFormat);
                num4 = Convert.ToSingle(this.objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), this.objCurrentCulture.NumberFormat);
                num5 = Convert.ToSingle(this.objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), this.objCurrentCulture.NumberFormat);
                num6 = Convert.ToSingle(this.objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), this.objCurrentCulture.NumberFormat);
                // For example a range low of -200 in 0x20 becomes -200 + 273.15 = 73.15 kelvin,
                // then 73.15 × 9 / 5 - 459.67 = -328 in 0x21.
                num = (float) fncRecalculateValue((double) num, intOldUnit, intNewUnit, false);
                // Only the converted low range value is clamped at zero, on the absolute scales
                // (Kelvin and Rankine); the other converted values keep their sign.
                if (num < 0f && (intNewUnit == 0x23 || intNewUnit == 0x22))
                {
                    num = 0f;
                }
                num2 = (float) fncRecalculateValue((double) num2, intOldUnit, intNewUnit, false);
                num3 = (float) fncRecalculateValue((double) num3, intOldUnit, intNewUnit, false);
                num4 = (float) fncRecalculateValue((double) num4, intOldUnit, intNewUnit, false);
                num5 = (float) fncRecalculateValue((double) num5, intOldUnit, intNewUnit, false);
                num6 = (float) fncRecalculateValue((double) num6, intOldUnit, intNewUnit, false);
                // Writing order: high before low and alarm before warning, as given here, each
                // written once after all conversions are done.
                this.objDtgItems.PutItemValue("PRIMARY_RANGE_HIGH", num2, new int[0]);
                this.objDtgItems.PutItemValue("PRIMARY_RANGE_LOW", num, new int[0]);
                this.objDtgItems.PutItemValue("PRIMARY_ALARM_HIGH_LIMIT", num5, new int[0]);
                this.objDtgItems.PutItemValue("PRIMARY_ALARM_LOW_LIMIT", num6, new int[0]);
                this.objDtgItems.PutItemValue("PRIMARY_WARNING_HIGH_LIMIT", num4, new int[0]);
                this.objDtgItems.PutItemValue("PRIMARY_WARNING_LOW_LIMIT", num3, new int[0]);
            }
        }

        /// <summary>
        /// Non-difference values go through kelvin: 0x20 is handled as Celsius, 0x21 as Fahrenheit,
        /// 0x22 as Rankine. For example, 100 in 0x20 gives 373.15 K, then 212 in 0x21. Other codes
        /// pass through unchanged. Difference mode only scales by 1.8 or by 5/9.
        /// </summary>
        private static double fncRecalculateValue(double dblValue, int intOldUnit, int intNewUnit, bool TreatAsDiff)
        {
            // Equal codes return the value unchanged.
            if (intOldUnit == intNewUnit)
            {
                return dblValue;
            }
            // Every caller in this class passes false, so the difference branch is not reached
            // from here.
            if (TreatAsDiff)
            {
                switch (intOldUnit)
                {
                    case 0x21:
                    case 0x22:
                        dblValue *= 1.8;
                        break;
                }
                switch (intNewUnit)
                {
                    case 0x21:
                    case 0x22:
                        dblValue = (5.0 / 9.0) * dblValue;
                        break;
                }
                return dblValue;
            }
            // The first switch brings the value to kelvin; an old code outside 0x20 to 0x22, such
            // as 0x23, is taken as already in kelvin.
            switch (intOldUnit)
            {
                case 0x20:
                    // Celsius to kelvin: add 273.15.
                    dblValue += 273.15;
                    break;

                case 0x21:
                    dblValue -= 32.0;
                    // Fahrenheit to kelvin: for example 212 gives (212 - 32) × 5 / 9 + 273.15 =
                    // 373.15.
                    dblValue = ((5.0 * dblValue) / 9.0) + 273.15;
                    break;

                case 0x22:
                    // Rankine to kelvin: multiply by 5/9, so 491.67 gives 273.15.
                    dblValue = (5.0 * dblValue) / 9.0;
                    break;
            }
            // The second switch converts from kelvin; a new code outside 0x20 to 0x22 returns the
            // kelvin value, so 25 from 0x20 to 0x23 gives 298.15.
            switch (intNewUnit)
            {
                case 0x20:
                    // Kelvin to Celsius: 373.15 gives 100.
                    dblValue -= 273.15;
                    return dblValue;

                case 0x21:
                    // Kelvin to Fahrenheit: 373.15 gives 373.15 × 9 / 5 - 459.67 = 212.
                    dblValue = ((9.0 * dblValue) / 5.0) - 459.67000000000002;
                    return dblValue;

                case 0x22:
                    // Kelvin to Rankine: 273.15 gives 491.67.
                    dblValue = (9.0 * dblValue) / 5.0;
                    return dblValue;
            }
            return dblValue;
        }

        /// <summary>
        /// Removes NUL characters. Characters outside ASCII encode as '?' and are kept. Null or
        /// empty input returns empty.
        /// </summary>
        private static string StripASCIIZeros(string strData)
        {
            try
            {
                string str3 = string.Empty;
                StringBuilder builder = new StringBuilder(str3);
                if (!string.IsNullOrEmpty(strData))
                {
                    char[] chArray = strData.ToCharArray();
                    // The loop indexes the byte array with the character index, which relies on
                    // ASCII encoding giving one byte per character.
                    byte[] bytes = Encoding.ASCII.GetBytes(strData);
                    int index = 0;
                    while (index < chArray.Length)
                    {
                        if (bytes[index] != 0)
                        {
                            builder.Append(chArray[index]);
                        }
                        index++;
                    }
                    str3 = builder.ToString();
                    // Empty trim-character arrays trim white space at both ends.
                    str3 = str3.TrimStart(new char[0]).TrimEnd(new char[0]);
                }
                return str3;
            }
            catch (NullReferenceException exception)
            {
                // A failure returns an empty string after logging, not the input.
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception in StripZeros: " + exception.Message);
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception Trace: " + exception.StackTrace);
                return "";
            }
            catch (IndexOutOfRangeException exception2)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception in StripZeros: " + exception2.Message);
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception Trace: " + exception2.StackTrace);
                return "";
            }
        }

        /// <summary>
        /// Maps the record response code bytes to an internal message number and to the follow-up
        /// action. DOON acknowledges with an error or retry handling, DOFF continues normally. The
        /// sequence is aborted on hard failures.
        /// </summary>
        private void DoRecordAction(DTGRecord objRecord)
        {
            // A null record is ignored without any acknowledgment.
            if (objRecord != null)
            {
                // The 256-entry array is replaced by the record's response code; only entries 0 to
                // 2 are read below.
                int[] numArray = new int[0x100];
                try
                {
                    // Failed transfers abort at once, successful ones are judged by the response
                    // bytes, and any other state is acknowledged with DOFF after the switch.
                    RecordState recordState = objRecord.FetchRecordState();
                    long num = 0L;
                    RecordState recordAction = RecordState.DOFF;
                    // Entry 0 is the first response byte and entry 1 the second; most branches
                    // below choose by the second byte.
                    numArray = objRecord.GetRecordResponseCode();
                    this.strRecordName = objRecord.Identifier;
                    switch (recordState)
                    {
                        case RecordState.READFAILED:
                        case RecordState.WRITEFAILED:
                            // The abort is sent to SeqCurrentSequence before the record is
                            // acknowledged with DOON.
                            DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", this.strRecordName + "Read/Write request fail-Aborting sequence");
                            this.AbortSequence();
                            objRecord.DoAction(RecordState.DOON);
                            return;

                        case RecordState.READSUCCEEDED:
                        case RecordState.WRITESUCCEEDED:
                        {
                            // Treated as a failed transfer: a zero status with zero second byte,
                            // or a second byte of 0xff.
                            if (((numArray[1] == 0) && (numArray[2] == 0)) || (numArray[1] == 0xff))
                            {
                                this.AbortSequence();
                                objRecord.DoAction(RecordState.DOON);
                                return;
                            }
                            // Second byte 7 gives 0x7537, which is 30007, one of the codes that
                            // opens a message box, and it also aborts the sequence.
                            if (numArray[1] == 7)
                            {
                                num = 0x7537L;
                                this.blnSeqAbort = true;
                                recordAction = RecordState.DOON;
                            }
                            else if (numArray[1] == 0x40)
                            {
                                // 0x7530 plus the code; for example 0x40 gives 30064. Devices
                                // answering 0xb9, 230 or 0xee in the first byte continue normally.
                                num = 0x7530 + numArray[1];
                                // For second byte 0x40 the code is 30064; first byte 0xe7 or 0xef
                                // turns it into 0xc353 (50003) or 0xc354 (50004), which are
                                // logged, and other first bytes outside the continue list abort.
                                // The continue case shows nothing, because the message block needs
                                // DOON or an abort.
                                if (((numArray[0] != 0xb9) && (numArray[0] != 230)) && (numArray[0] != 0xee))
                                {
                                    if (numArray[0] == 0xe7)
                                    {
                                        num = 0xc353L;
                                        recordAction = RecordState.DOON;
                                    }
                                    else if (numArray[0] == 0xef)
                                    {
                                        num = 0xc354L;
                                        recordAction = RecordState.DOON;
                                    }
                                    else
                                    {
                                        this.blnSeqAbort = true;
                                        recordAction = RecordState.DOON;
                                    }
                                }
                                else
                                {
                                    recordAction = RecordState.DOFF;
                                }
                            }
                            else if (((numArray[1] >= 0x80) && (numArray[1] <= 0xff)) || (numArray[1] == 0x20))
                            {
                                // Busy or delayed replies are retried up to 11 times; after that,
                                // code 0x9c4a is reported and the sequence is aborted.
                                if (this.lRepeatCounter > 10L)
                                {
                                    // 0x9c4a is 40010; after it the counter restarts at zero for
                                    // the next busy series.
                                    num = 0x9c4aL;
                                    this.lRepeatCounter = 0L;
                                    this.blnSeqAbort = true;
                                    recordAction = RecordState.DOON;
                                }
                                else
                                {
                                    // Each retry is acknowledged with DOON without an abort; num
                                    // stays 0, so the message block neither shows nor logs
                                    // anything. A second byte of 0xff never gets here, since it
                                    // was taken as a failed transfer above.
                                    this.lRepeatCounter += 1L;
                                    recordAction = RecordState.DOON;
                                }
                            }
                            else if (numArray[1] == 0)
                            {
                                // Reached only when the third byte is nonzero, since a zero second
                                // and third byte was treated as a failed transfer above; the busy
                                // counter restarts.
                                num = 0x7530L;
                                this.lRepeatCounter = 0L;
                                // DOFF without an abort skips the message block, so a clean reply
                                // shows nothing.
                                recordAction = RecordState.DOFF;
                            }
                            else if (((numArray[1] >= 1) && (numArray[1] <= 6)) || ((numArray[1] >= 0x10) && (numArray[1] <= 0x17)) || ((numArray[1] >= 0x21) && (numArray[1] <= 0x3f)))
                            {
                                // Codes 1 to 6, 0x10 to 0x17 and 0x21 to 0x3f become 30000 plus
                                // the code with DOON; for example 2 gives 30002 and opens a
                                // message box, while 0x10 gives 30016, which is not shown.
                                num = 0x7530 + numArray[1];
                                recordAction = RecordState.DOON;
                            }
                            else if (((numArray[1] >= 0x18) && (numArray[1] <= 0x1b)) || ((numArray[1] >= 0x60) && (numArray[1] <= 0x6f)))
                            {
                                // These codes get a number but continue with DOFF and no abort, so
                                // the message block is skipped; for example 0x18 gives 30024 and
                                // nothing is shown or logged.
                                num = 0x7530 + numArray[1];
                                recordAction = RecordState.DOFF;
                            }
                            else if (((numArray[1] >= 8) && (numArray[1] <= 15)) || ((numArray[1] >= 0x1c) && (numArray[1] <= 0x1f)) || ((numArray[1] >= 0x41) && (numArray[1] <= 0x5f)))
                            {
                                // The first byte also enters the number: first byte 2 and second
                                // byte 9 give 209, which is not one of the boxed codes and is only
                                // logged.
                                num = (numArray[0] * 100) + numArray[1];
                                recordAction = RecordState.DOON;
                            }
                            else
                            {
                                // Reached by second bytes 0x70 to 0x7f and by values outside 0 to
                                // 0xff; 0xc350 is 50000 and is logged.
                                num = 0xc350L;
                                recordAction = RecordState.DOON;
                            }
                            // Messages are built only for DOON or an abort; the abort happens
                            // before the message and before the record is acknowledged.
                            if ((recordAction == RecordState.DOON) || this.blnSeqAbort)
                            {
                                if (this.blnSeqAbort)
                                {
                                    this.AbortSequence();
                                    // The abort flag is cleared right after the abort, so the next
                                    // record starts without it.
                                    this.blnSeqAbort = false;
                                }
                                // Message id is six digits of first byte × 1000 + second byte; for
                                // example 2 and 7 give "002007".
                                this.strMsg1 = string.Format(this.objCurrentCulture, "{0:000000}", new object[] { (numArray[0] * 0x3e8) + numArray[1] });
                                int num2 = numArray[0] * 100;
                                // The heading key is the first byte times 100; for example first
                                // byte 2 looks up "200".
                                this.strMsg2 = this.LoadResString(num2.ToString(this.objCurrentCulture));
                                // A resource lookup that returns its own key means no text exists,
                                // so the record name is shown instead.
                                if (this.strMsg2 == num2.ToString(this.objCurrentCulture))
                                {
                                    this.strMsg2 = this.strRecordName;
                                }
                                if (this.blnWriteProtected)
                                {
                                    // Write protection overrides both the resource text and the
                                    // record-name fallback.
                                    this.strMsg2 = this.LoadResString("DTM_AM_TTH200_TTF200_TSPXXX_TSA101");
                                }
                                // 0x7530 (30000) means no error and 0x7540 (30016) is not shown;
                                // only codes 30002 to 30004 and 30007 open a message box, and the
                                // rest are only logged.
                                if (((num != 0L) && (num != 0x7530L)) && (num != 0x7540L))
                                {
                                    if (((num == 30007L) || (num == 30003L)) || ((num == 30004L) || (num == 30002L)))
                                    {
                                        // The message text is looked up from the code, and the
                                        // heading is looked up once more from strMsg2.
                                        this.objDlg.DTGMessageBox(this.LoadResString(num.ToString(this.objCurrentCulture)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly, this.LoadResString(this.strMsg2), "", 0L);
                                        if (num == 30002L)
                                        {
                                            this.blnInvalidSelection = true;
                                        }
                                    }
                                    else
                                    {
                                        // Codes without a box are logged as id, underscore,
                                        // heading, colon and code text; for example bytes 2 and 9
                                        // give an entry starting "002009_".
                                        string[] textArray1 = new string[5];
                                        textArray1[0] = this.strMsg1;
                                        textArray1[1] = "_";
                                        textArray1[2] = this.strMsg2;
                                        textArray1[3] = ": ";
                                        textArray1[4] = this.LoadResString(num.ToString(this.objCurrentCulture));
                                        DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", string.Concat(textArray1));
                                    }
                                }
                            }
                            // The chosen action acknowledges the record after any abort and
                            // message.
                            objRecord.DoAction(recordAction);
                            numArray = null;
                            return;
                        }
                    }
                    // States other than the four handled above are acknowledged with DOFF.
                    objRecord.DoAction(RecordState.DOFF);
                }
                catch (Exception exception)
                {
                    // A failure while evaluating still acknowledges with DOFF, so the record is
                    // not left waiting.
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", exception.Message + exception.StackTrace);
                    objRecord.DoAction(RecordState.DOFF);
                }
            }
        }

        private void RegisterRecordEvents()
        {
            // Runs once per instance, from RegisterSequencesAndRecords, after the cyclic records
            // were unregistered.
            List<DTGRecord> list = this.objRecordManager.FetchAllRegisteredRecords();
            if (list != null)
            {
                foreach (DTGRecord record in list)
                {
                    DebugTrace.LogError("RecordManager", record.Identifier);
                    record.RecordStateChanged += new EventHandler<RecordStateEventArgs>(this.rec_RecordStateChanged);
                }
            }
            else
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
            }
        }

        private void UnRegisterSequenceEvents()
        {
            List<DTGSequence> list = this.objSequenceManager.FetchAllRegisteredSequences();
            if (list != null)
            {
                foreach (DTGSequence sequence in list)
                {
                    // A new delegate built from the same target and method equals the attached
                    // one, so this removes the handler added in RegisterSequenceEvents.
                    sequence.SequenceStateChanged -= new EventHandler<SequenceStateEventArgs>(this.seq_SequenceStateChanged);
                }
            }
            else
            {
                DebugTrace.LogError("SequenceManager", "No Sequence is Registered");
            }
        }

        private void UnRegisterRecordEvents()
        {
            List<DTGRecord> list = this.objRecordManager.FetchAllRegisteredRecords();
            if (list != null)
            {
                foreach (DTGRecord record in list)
                {
                    DebugTrace.LogError("RecordManager", record.Identifier);
                    // Same removal rule as for sequences; each record's identifier is logged.
                    record.RecordStateChanged -= new EventHandler<RecordStateEventArgs>(this.rec_RecordStateChanged);
                }
            }
            else
            {
                DebugTrace.LogError("RecordManager", "No Record is Registered");
            }
        }

        private void rec_RecordStateChanged(object sender, RecordStateEventArgs e)
        {
            // The sender must be a DTGRecord; the cast throws otherwise.
            this.DoRecordAction((DTGRecord) sender);
        }

        /// <summary>
        /// Checks a value by writing the current value back to the temporarily registered item; any
        /// result other than READY marks the slot intCount as invalid. The item is unregistered
        /// afterwards.
        /// </summary>
        private bool SingleDataAccessCheckValidity(DataTypeId dataTypeID, string strSVDObjectName, int intCount, ref StatusInformation[] StatusInfo)
        {
            bool flag = true;
            object obj2 = null;
            // When the item cannot be registered the parameter counts as valid and takes no status
            // slot.
            if (this.objDtgItems.Register(dataTypeID, strSVDObjectName, false, DTGSVItemType.RetentiveObject) != null)
            {
                obj2 = this.objDtgItems.GetItemCurrentValue(strSVDObjectName);
                // Validity is decided by the wrapper's answer to writing the same value back, not
                // by a range check here.
                GeneralCodes codes = this.objDtgItems.PutItemValue(strSVDObjectName, obj2, new int[0]);
                if (codes != GeneralCodes.READY)
                {
                    flag = false;
                    // The description names the parameter whose write was rejected.
                    StatusInfo[intCount].description = "Value not valid for '" + strSVDObjectName + "'";
                    StatusInfo[intCount].name = strSVDObjectName;
                    StatusInfo[intCount].index = intCount;
                }
                // The item is unregistered by name after the check, whatever the result.
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName(strSVDObjectName));
            }
            return flag;
        }

        private void AbortSequence()
        {
            try
            {
                if (this.SeqCurrentSequence != null)
                {
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Abort is called for-" + this.SeqCurrentSequence.Identifier);
                    // Aborts SeqCurrentSequence; nothing happens when it is null.
                    this.SeqCurrentSequence.DOAction(Sequence.SEQABORT);
                }
            }
            catch (NullReferenceException exception)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception in aborSequence" + exception.Message);
            }
        }

        /// <summary>
        /// Compares each parameter's current value with its shadow value. Pairs where either side
        /// is NaN are never reported as a mismatch. Returns true even when values differ; the
        /// result is in Status.
        /// </summary>
        bool IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo)
        {
            bool flag = true;
            DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset");
            try
            {
                double num;
                double num2;
                // Thirty-six entries are allocated; each checked parameter can add at most one.
                StatusInfo = new StatusInformation[36];
                int index = 0;
                // With no wrapper the datasets are reported equal and StatusInfo stays the fresh,
                // empty array.
                if (this.objDtgItems == null)
                {
                    Status = DatasetComparisonStatusFlag.EQUAL;
                    DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "dtgItems is null in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset");
                    return true;
                }
                // Each parameter follows one pattern: register it for the moment, read the plain
                // and the shadow value, record a mismatch, unregister; a parameter that cannot be
                // registered is skipped.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MFR_ID", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MFR_ID"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MFR_ID", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for 'MFR_ID' in 'Indentification'";
                        StatusInfo[index].name = "MFR_ID";
                        // The slot number is also stored in the entry, so entries are numbered 0,
                        // 1, 2 in order of mismatch.
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("MFR_ID"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for MFR_ID");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MFR_DEVICE_TYPE", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for 'MFR_DEVICE_TYPE' in 'Indentification'";
                        StatusInfo[index].name = "MFR_DEVICE_TYPE";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("MFR_DEVICE_TYPE"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for MFR_DEVICE_TYPE");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "DEVICE_ID", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("DEVICE_ID"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("DEVICE_ID", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for 'DEVICE_ID' in 'Indentification'";
                        StatusInfo[index].name = "DEVICE_ID";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("DEVICE_ID"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for DEVICE_ID");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "FINAL_ASSEMBLY_NUMBER", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for 'FINAL_ASSEMBLY_NUMBER' in 'Indentification'";
                        StatusInfo[index].name = "FINAL_ASSEMBLY_NUMBER";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("FINAL_ASSEMBLY_NUMBER"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for FINAL_ASSEMBLY_NUMBER");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SENSORTYPE1", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SENSORTYPE1"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("SENSORTYPE1", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for SENSORTYPE1 in 'Parameterize-> SensorConfiguration'";
                        StatusInfo[index].name = "SENSORTYPE1";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("SENSORTYPE1"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for SENSORTYPE1");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "WIRE_NUMBER1", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("WIRE_NUMBER1", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for WIRE_NUMBER1 in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[index].name = "WIRE_NUMBER1";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("WIRE_NUMBER1"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for WIRE_NUMBER1");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MEASTYPE_CJMODE1", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for MEASTYPE_CJMODE1 in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[index].name = "MEASTYPE_CJMODE1";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("MEASTYPE_CJMODE1"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for MEASTYPE_CJMODE1");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_SENSOR_LOW_LIMIT in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[index].name = "PRIMARY_SENSOR_LOW_LIMIT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_SENSOR_LOW_LIMIT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_LOW_LIMIT");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "Drift_limit_2", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("Drift_limit_2"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("Drift_limit_2", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for Drift_limit_2 in 'Parameterize -> SensorConfiguration'";
                        StatusInfo[index].name = "Drift_limit_2";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("Drift_limit_2"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for Drift_limit_2");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_SENSOR_HIGH_LIMIT in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_SENSOR_HIGH_LIMIT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_SENSOR_HIGH_LIMIT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_HIGH_LIMIT");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_SENSOR_MIN_SPAN in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_SENSOR_MIN_SPAN";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_SENSOR_MIN_SPAN"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_SENSOR_MIN_SPAN");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "CFG_PV_SELECT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_PV_SELECT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for CFG_PV_SELECT in 'Parameterize '";
                        StatusInfo[index].name = "CFG_PV_SELECT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CFG_PV_SELECT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for CFG_PV_SELECT");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "PRIMARY_UNITS", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_UNITS in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_UNITS";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_UNITS"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_UNITS");
                // PRIMARY_UNITS is compared twice, so a unit mismatch produces two entries.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "PRIMARY_UNITS", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_UNITS in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_UNITS";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_UNITS"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_UNITS");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_DAMP", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_DAMP", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_DAMP in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_DAMP";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_DAMP"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_DAMP");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "AO_REACTION", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("AO_REACTION"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("AO_REACTION", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for AO_REACTION in 'Parameterize '";
                        StatusInfo[index].name = "AO_REACTION";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("AO_REACTION"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for AO_REACTION");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_RANGE_LOW", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_RANGE_LOW in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_RANGE_LOW";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_RANGE_LOW"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_LOW");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_RANGE_HIGH", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_RANGE_HIGH in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_RANGE_HIGH";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_RANGE_HIGH"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_RANGE_HIGH");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_ALARM_LOW_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        // Only this parameter adds both values to its description and writes the
                        // description to the log.
                        StatusInfo[index].description = "values mismatch for PRIMARY_ALARM_LOW_LIMIT in 'Parameterize '. Oldvalue (Instance dataset value) = " + num2.ToString(this.objCurrentCulture) + " and value loaded from device = " + num.ToString(this.objCurrentCulture);
                        DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", StatusInfo[index].description);
                        StatusInfo[index].name = "PRIMARY_ALARM_LOW_LIMIT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_ALARM_LOW_LIMIT");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_ALARM_HIGH_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_ALARM_HIGH_LIMIT in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_ALARM_HIGH_LIMIT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_ALARM_HIGH_LIMIT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_ALARM_HIGH_LIMIT");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_WARNING_LOW_LIMIT in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_WARNING_LOW_LIMIT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_WARNING_LOW_LIMIT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_WARNING_LOW_LIMIT");
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for PRIMARY_WARNING_HIGH_LIMIT in 'Parameterize '";
                        StatusInfo[index].name = "PRIMARY_WARNING_HIGH_LIMIT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_WARNING_HIGH_LIMIT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for PRIMARY_WARNING_HIGH_LIMIT");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "CFG_SV_SELECT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_SV_SELECT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for CFG_SV_SELECT in 'Parameterize '";
                        StatusInfo[index].name = "CFG_SV_SELECT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CFG_SV_SELECT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for CFG_SV_SELECT");
                if (this.objDtgItems.Register(DataTypeId.BOOL, "CFG_TV_SELECT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"), this.objCurrentCulture.NumberFormat);
                    num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CFG_TV_SELECT", true), this.objCurrentCulture.NumberFormat);
                    if ((num2 != num) && (!double.IsNaN(num2) && !double.IsNaN(num)))
                    {
                        flag = false;
                        StatusInfo[index].description = "values mismatch for CFG_TV_SELECT in 'Parameterize '";
                        StatusInfo[index].name = "CFG_TV_SELECT";
                        StatusInfo[index].index = index;
                        index++;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CFG_TV_SELECT"));
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Inside CompareOnlineDiagnosisDataset Checking for CFG_TV_SELECT");
                if (flag)
                {
                    Status = DatasetComparisonStatusFlag.EQUAL;
                }
                else
                {
                    Status = DatasetComparisonStatusFlag.NOT_EQUAL;
                }
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Comming Out of CompareOnlineDiagnosisDataset function ");
                return true;
            }
            catch (NullReferenceException exception)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "NullReferenceException Occured in IDTMStartAlwaysCallback.CompareOnlineDiagnosisDataset :" + exception.Message);
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Stack Trace :" + exception.StackTrace);
                // After a NullReferenceException the result is true only when objDtgItems is null,
                // and Status keeps the value the caller passed.
                if (this.objDtgItems == null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The assignment cannot throw, so the method returns true and a null callback is stored as
        /// it is.
        /// </summary>
        bool IDTMStartAlwaysCallback.Initialize(IFDTManagerCallback fDTManagerCallback)
        {
            bool flag;
            try
            {
                this.objFDTManagerCallback = fDTManagerCallback;
                flag = true;
            }
            catch (NullReferenceException)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "NullReferenceException Occured in IDTMStartAlwaysCallback.Initialize :");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Snapshot of selected parameters as text for a later diagnosis comparison; the result is
        /// false when any parameter cannot be registered.
        /// </summary>
        bool IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset)
        {
            // With no wrapper the method returns true and Dataset stays as passed in.
            if (this.objDtgItems == null)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
                return true;
            }
            bool flag = true;
            try
            {
                // Fixed capacity of 400 entries; unused slots stay default. The result is false if
                // any item failed to register.
                Dataset = new DatasetItem[400];
                int index = 0;
                // Each parameter is registered just for the read and unregistered at once; its
                // value is formatted as text with the current culture.
                if (this.objDtgItems.Register(DataTypeId.BOOL, "SENSORTYPE1", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str = Convert.ToString(this.objDtgItems.GetItemCurrentValue("SENSORTYPE1"), this.objCurrentCulture);
                    Dataset[index].Parameter = "SENSORTYPE1";
                    Dataset[index].Value = str;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("SENSORTYPE1"));
                    index++;
                }
                else
                {
                    // A failed registration leaves the slot free for the next parameter, since
                    // index advances only on success.
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "WIRE_NUMBER1", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str2 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("WIRE_NUMBER1"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "WIRE_NUMBER1";
                    Dataset[index].Value = str2;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("WIRE_NUMBER1"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MEASTYPE_CJMODE1", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str3 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("MEASTYPE_CJMODE1"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "MEASTYPE_CJMODE1";
                    Dataset[index].Value = str3;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("MEASTYPE_CJMODE1"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_LOW_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str4 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_LOW_LIMIT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_SENSOR_LOW_LIMIT";
                    Dataset[index].Value = str4;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_SENSOR_LOW_LIMIT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_HIGH_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str5 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_HIGH_LIMIT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_SENSOR_HIGH_LIMIT";
                    Dataset[index].Value = str5;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_SENSOR_HIGH_LIMIT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_SENSOR_MIN_SPAN", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str6 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_SENSOR_MIN_SPAN"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_SENSOR_MIN_SPAN";
                    Dataset[index].Value = str6;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_SENSOR_MIN_SPAN"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "CFG_PV_SELECT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str7 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("CFG_PV_SELECT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "CFG_PV_SELECT";
                    Dataset[index].Value = str7;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CFG_PV_SELECT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "PRIMARY_UNITS", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str8 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_UNITS"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_UNITS";
                    Dataset[index].Value = str8;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_UNITS"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_DAMP", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str9 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_DAMP";
                    Dataset[index].Value = str9;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_DAMP"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "AO_REACTION", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str10 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("AO_REACTION"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "AO_REACTION";
                    Dataset[index].Value = str10;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("AO_REACTION"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_RANGE_LOW", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str11 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_LOW"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_RANGE_LOW";
                    Dataset[index].Value = str11;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_RANGE_LOW"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_RANGE_HIGH", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str12 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_RANGE_HIGH"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_RANGE_HIGH";
                    Dataset[index].Value = str12;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_RANGE_HIGH"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_ALARM_LOW_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str13 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_LOW_LIMIT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_ALARM_LOW_LIMIT";
                    Dataset[index].Value = str13;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_ALARM_HIGH_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str14 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_ALARM_HIGH_LIMIT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_ALARM_HIGH_LIMIT";
                    Dataset[index].Value = str14;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_ALARM_HIGH_LIMIT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_WARNING_LOW_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str15 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_LOW_LIMIT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_WARNING_LOW_LIMIT";
                    Dataset[index].Value = str15;
                    // The item unregistered here is PRIMARY_ALARM_LOW_LIMIT, not the warning low
                    // limit that was just read.
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_ALARM_LOW_LIMIT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_WARNING_HIGH_LIMIT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str16 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("PRIMARY_WARNING_HIGH_LIMIT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "PRIMARY_WARNING_HIGH_LIMIT";
                    Dataset[index].Value = str16;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_WARNING_HIGH_LIMIT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "CFG_SV_SELECT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str17 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("CFG_SV_SELECT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "CFG_SV_SELECT";
                    Dataset[index].Value = str17;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CFG_SV_SELECT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "CFG_TV_SELECT", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str18 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("CFG_TV_SELECT"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "CFG_TV_SELECT";
                    Dataset[index].Value = str18;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CFG_TV_SELECT"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MFR_ID", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str19 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("MFR_ID"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "MFR_ID";
                    Dataset[index].Value = str19;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("MFR_ID"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "MFR_DEVICE_TYPE", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str20 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("MFR_DEVICE_TYPE"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "MFR_DEVICE_TYPE";
                    Dataset[index].Value = str20;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("MFR_DEVICE_TYPE"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "DEVICE_ID", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str21 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("DEVICE_ID"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "DEVICE_ID";
                    Dataset[index].Value = str21;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("DEVICE_ID"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                if (this.objDtgItems.Register(DataTypeId.BOOL, "FINAL_ASSEMBLY_NUMBER", false, DTGSVItemType.RetentiveObject) != null)
                {
                    string str22 = Convert.ToString(this.objDtgItems.GetItemCurrentValue("FINAL_ASSEMBLY_NUMBER"), this.objCurrentCulture.NumberFormat);
                    Dataset[index].Parameter = "FINAL_ASSEMBLY_NUMBER";
                    Dataset[index].Value = str22;
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("FINAL_ASSEMBLY_NUMBER"));
                    index++;
                }
                else
                {
                    flag = false;
                }
                // Twenty-two parameters are collected in this order, so at most 22 of the 400
                // slots are filled.
                return flag;
            }
            catch (NullReferenceException exception)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception in FetchDataSetForDiagnosisComparision" + exception.Message + exception.StackTrace);
                // A NullReferenceException returns false unless the wrapper is null; entries
                // already filled stay in Dataset.
                if (this.objDtgItems == null)
                {
                    return flag;
                }
                return false;
            }
        }

        /// <summary>
        /// Reuses a registered item only when its shadow flag matches; otherwise registers a new
        /// one in the given group.
        /// </summary>
        private bool UpdateDataSetforSingleDataAccess(string objectName, DataTypeId dataType, int groupName, int index, ref DatasetItem[] dataset, bool shadow)
        {
            // Unlike the other callbacks, an item registered here stays registered, so a repeated
            // call finds and reuses it.
            bool flag = true;
            DTGSVItem itemByName = this.objDtgItems.GetItemByName(objectName);
            // An item registered with the other shadow setting is registered again with the
            // requested one.
            if ((itemByName == null) || (itemByName.Shadow != shadow))
            {
                // Every caller passes 4, the group whose changes NotifyChanged reports to the
                // frame.
                itemByName = this.objDtgItems.Register(dataType, objectName, shadow, groupName, DTGSVItemType.RetentiveObject);
            }
            if (itemByName != null)
            {
                // The value is read with the same shadow flag the item was matched or registered
                // with.
                string str = Convert.ToString(this.objDtgItems.GetItemCurrentValue(objectName, shadow), this.objCurrentCulture);
                dataset[index].Parameter = objectName;
                dataset[index].Value = str;
                return flag;
            }
            // A failed registration returns false and leaves the slot default.
            return false;
        }

        /// <summary>
        /// Fills Dataset with plain or shadow values of a fixed parameter list and records which
        /// item list type the access concerns.
        /// </summary>
        bool IDTMStartAlwaysCallback.FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type)
        {
            if (this.objDtgItems == null)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "dtgItems is null in IDTMStartAlwaysCallback.FetchDatasetforDiagnosisComparison");
                return true;
            }
            bool shadow = false;
            // Device reads and writes use shadow values; file-system and other access types use
            // plain values.
            if ((Type == SingleDataAccessType.DEVICE_READ) || (Type == SingleDataAccessType.DEVICE_WRITE))
            {
                shadow = true;
            }
            else
            {
                shadow = false;
            }
            // Index advances with every call below, so each item takes its own slot, and the &&
            // chain stops at the first failure.
            Dataset = new DatasetItem[200];
            int index = 0;
            bool flag2 = true;
            // Eighteen parameters fill slots 0 to 17 when all succeed; CFG_PV_SELECT and the
            // sensor limits are not in this list. After a failure the later calls are not
            // evaluated, so their slots stay default.
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("SENSORTYPE1", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("WIRE_NUMBER1", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("MEASTYPE_CJMODE1", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("PRIMARY_UNITS", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("PRIMARY_DAMP", DataTypeId.FLOAT, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("AO_REACTION", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("PRIMARY_RANGE_LOW", DataTypeId.FLOAT, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("PRIMARY_RANGE_HIGH", DataTypeId.FLOAT, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("PRIMARY_ALARM_LOW_LIMIT", DataTypeId.FLOAT, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("PRIMARY_ALARM_HIGH_LIMIT", DataTypeId.FLOAT, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("PRIMARY_WARNING_LOW_LIMIT", DataTypeId.FLOAT, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("PRIMARY_WARNING_HIGH_LIMIT", DataTypeId.FLOAT, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("CFG_SV_SELECT", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("CFG_TV_SELECT", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("MFR_ID", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("MFR_DEVICE_TYPE", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("DEVICE_ID", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            flag2 = flag2 && this.UpdateDataSetforSingleDataAccess("FINAL_ASSEMBLY_NUMBER", DataTypeId.BOOL, 4, index++, ref Dataset, shadow);
            // Access types other than the four listed leave enumType as it was.
            if ((Type == SingleDataAccessType.DEVICE_READ) || (Type == SingleDataAccessType.DEVICE_WRITE))
            {
                this.enumType = ItemListtype.prjitDevItems;
            }
            else if ((Type == SingleDataAccessType.FILESYSTEM_READ) || (Type == SingleDataAccessType.FILESYSTEM_WRITE))
            {
                this.enumType = ItemListtype.fdtitSDDItems;
            }
            DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Finished FetchDatasetforSingleDataAccessResult" + flag2);
            return flag2;
        }

        private long GetWord(string str1, string str2)
        {
            this.lTemp1 = 0L;
            this.lTemp2 = 0L;
            // Both halves are read with the shadow flag as whole numbers.
            this.lTemp1 = Convert.ToInt64(this.objDtgItems.GetItemCurrentValue(str1, true), this.objCurrentCulture.NumberFormat);
            this.lTemp2 = Convert.ToInt64(this.objDtgItems.GetItemCurrentValue(str2, true), this.objCurrentCulture.NumberFormat);
            // High byte times 256 plus low byte; for example 0x01 and 0x02 give 258.
            this.lResult = (0x100L * this.lTemp1) + this.lTemp2;
            return this.lResult;
        }

        /// <summary>
        /// Reports one status entry per set bit of four diagnosis words; Status becomes
        /// REPAIR_REQUIRED when the device stays disconnected or any bit is set.
        /// </summary>
        bool IDTMStartAlwaysCallback.GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo)
        {
            if (this.objDtgItems == null)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }
            bool flag = true;
            // num2 is the mask that walks from 1 to 0x8000 in each loop, and num4 holds the word
            // being tested.
            long num2 = 1L;
            long num4 = 0L;
            // 0x4a (74) slots, enough for four 16-bit diagnosis words plus the connection entry.
            StatusInfo = new StatusInformation[0x4a];
            int index = 0;
            ConnectState connectState = ConnectState.DISCONNECTED;
            // The connection is checked, waited for once, and checked again; a state that is still
            // not CONNECTED yields one status entry.
            connectState = (ConnectState) Convert.ToInt16(this.objDtgItems.GetItemCurrentValue("&&private&&Connect"), this.objCurrentCulture.NumberFormat);
            if (connectState != ConnectState.CONNECTED)
            {
                // Waits 20 s (0x4e20 ms) once for a pending connection before reporting
                // REPAIR_REQUIRED; this blocks the calling thread.
                Thread.Sleep(0x4e20);
            }
            connectState = (ConnectState) Convert.ToInt16(this.objDtgItems.GetItemCurrentValue("&&private&&Connect"), this.objCurrentCulture.NumberFormat);
            if (connectState != ConnectState.CONNECTED)
            {
                StatusInfo[index].description = "Error in Establishing Connection";
                StatusInfo[index].name = "Connection";
                StatusInfo[index].index = index;
                Status = DeviceStatusFlag.REPAIR_REQUIRED;
                // This early return reports REPAIR_REQUIRED but still returns true.
                return true;
            }
            try
            {
                string str;
                // Each word needs both halves registered with the shadow flag; otherwise the whole
                // word is skipped.
                if ((this.objDtgItems.Register(DataTypeId.BOOL, "SENSOR1_DIAGNOSIS_A", true, DTGSVItemType.RetentiveObject) != null) && (this.objDtgItems.Register(DataTypeId.BOOL, "SENSOR1_DIAGNOSIS_B", true, DTGSVItemType.RetentiveObject) != null))
                {
                    num4 = this.GetWord("SENSOR1_DIAGNOSIS_A", "SENSOR1_DIAGNOSIS_B");
                    // The enumeration text is fetched once per word, and FncStringValFromEnmString
                    // picks the entry for each bit index, whose resource text names the alarm.
                    str = this.objDtgItems.FncEnumFromDdm2String("SensorDiagnosis");
                    num2 = 1L;
                    // Bits 0 to 15 are tested in order; each set bit adds its text from the
                    // device's enumeration string.
                    for (int i = 0; i <= 15; i++)
                    {
                        if ((num4 & num2) != 0L)
                        {
                            // For example word 0x0005 has bits 0 and 2 set, giving two entries in
                            // bit order.
                            string str2 = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref str, (long) i));
                            flag = false;
                            StatusInfo[index].description = "Alarm detetced in " + str2;
                            StatusInfo[index].name = str2;
                            StatusInfo[index].index = index;
                            index++;
                        }
                        num2 = num2 * 2L;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("SENSOR1_DIAGNOSIS_A"));
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("SENSOR1_DIAGNOSIS_B"));
                }
                if ((this.objDtgItems.Register(DataTypeId.BOOL, "APPLICATION_DIAGNOSIS_A", true, DTGSVItemType.RetentiveObject) != null) && (this.objDtgItems.Register(DataTypeId.BOOL, "APPLICATION_DIAGNOSIS_B", true, DTGSVItemType.RetentiveObject) != null))
                {
                    num4 = this.GetWord("APPLICATION_DIAGNOSIS_A", "APPLICATION_DIAGNOSIS_B");
                    str = this.objDtgItems.FncEnumFromDdm2String("ApplDiagnosis");
                    num2 = 1L;
                    for (int j = 0; j <= 15; j++)
                    {
                        if ((num4 & num2) != 0L)
                        {
                            string str3 = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref str, (long) j));
                            flag = false;
                            StatusInfo[index].description = "Alarm detetced in " + str3;
                            StatusInfo[index].name = str3;
                            StatusInfo[index].index = index;
                            index++;
                        }
                        num2 = num2 * 2L;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("APPLICATION_DIAGNOSIS_A"));
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("APPLICATION_DIAGNOSIS_B"));
                }
                if ((this.objDtgItems.Register(DataTypeId.BOOL, "ELEC_DIAGNOSIS_A", true, DTGSVItemType.RetentiveObject) != null) && (this.objDtgItems.Register(DataTypeId.BOOL, "ELEC_DIAGNOSIS_B", true, DTGSVItemType.RetentiveObject) != null))
                {
                    num4 = this.GetWord("ELEC_DIAGNOSIS_A", "ELEC_DIAGNOSIS_B");
                    str = this.objDtgItems.FncEnumFromDdm2String("ElecDiagnosis");
                    num2 = 1L;
                    for (int k = 0; k <= 15; k++)
                    {
                        if ((num4 & num2) != 0L)
                        {
                            string str4 = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref str, (long) k));
                            flag = false;
                            StatusInfo[index].description = "Alarm detetced in " + str4;
                            StatusInfo[index].name = str4;
                            StatusInfo[index].index = index;
                            index++;
                        }
                        num2 = num2 * 2L;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("ELEC_DIAGNOSIS_A"));
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("ELEC_DIAGNOSIS_B"));
                }
                if ((this.objDtgItems.Register(DataTypeId.BOOL, "COMM_DIAGNOSIS_A", true, DTGSVItemType.RetentiveObject) != null) && (this.objDtgItems.Register(DataTypeId.BOOL, "COMM_DIAGNOSIS_B", true, DTGSVItemType.RetentiveObject) != null))
                {
                    num4 = this.GetWord("COMM_DIAGNOSIS_A", "COMM_DIAGNOSIS_B");
                    str = this.objDtgItems.FncEnumFromDdm2String("CommDiagnosis");
                    num2 = 1L;
                    for (int m = 0; m <= 15; m++)
                    {
                        if ((num4 & num2) != 0L)
                        {
                            string str5 = this.LoadResString(DTGHelper.FncStringValFromEnmString(ref str, (long) m));
                            flag = false;
                            StatusInfo[index].description = "Alarm detetced in " + str5;
                            StatusInfo[index].name = str5;
                            StatusInfo[index].index = index;
                            index++;
                        }
                        num2 = num2 * 2L;
                    }
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("COMM_DIAGNOSIS_A"));
                    this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("COMM_DIAGNOSIS_B"));
                }
                // Any set bit in any word gives REPAIR_REQUIRED; no set bit gives
                // OK_STATUS_APPEARS.
                if (flag)
                {
                    Status = DeviceStatusFlag.OK_STATUS_APPEARS;
                }
                else
                {
                    Status = DeviceStatusFlag.REPAIR_REQUIRED;
                }
                return true;
            }
            catch (NullReferenceException exception)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "NullReferenceException Occured in IDTMStartAlwaysCallback.GetOnlineDeviceStatus :" + exception.Message);
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Stack Trace :" + exception.StackTrace);
                // A null reference ends the check with false, leaving Status as passed in.
                return false;
            }
        }

        /// <summary>
        /// Range check of selected dataset values; an item that cannot be registered is skipped,
        /// not failed.
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDataset()
        {
            if (this.objDtgItems == null)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "dtgItems is null in IDTMStartAlwaysCallback.VerifyDataset");
                // Unlike the other callbacks, a missing wrapper makes the verification fail.
                return false;
            }
            bool flag = true;
            if (this.objDtgItems.Register(DataTypeId.BOOL, "DIAG_OPERATION_MODE", false, DTGSVItemType.RetentiveObject) != null)
            {
                double num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("DIAG_OPERATION_MODE"), this.objCurrentCulture.NumberFormat);
                // A NaN value passes this test, since both comparisons are false; the later checks
                // are written as negated comparisons, so NaN fails them.
                if ((num < 0.0) || (num > 1.0))
                {
                    flag = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("DIAG_OPERATION_MODE"));
            }
            if (this.objDtgItems.Register(DataTypeId.BOOL, "WRITE_PROTECTION_SOFTWARE", false, DTGSVItemType.RetentiveObject) != null)
            {
                double num2 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("WRITE_PROTECTION_SOFTWARE"), this.objCurrentCulture.NumberFormat);
                if (!(num2 >= 0.0) || !(num2 <= 1.0))
                {
                    flag = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("WRITE_PROTECTION_SOFTWARE"));
            }
            if (this.objDtgItems.Register(DataTypeId.FLOAT, "PRIMARY_DAMP", false, DTGSVItemType.RetentiveObject) != null)
            {
                double num3 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("PRIMARY_DAMP"), this.objCurrentCulture.NumberFormat);
                if (!(num3 >= 0.0) || !(num3 <= 100.0))
                {
                    flag = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("PRIMARY_DAMP"));
            }
            if (this.objDtgItems.Register(DataTypeId.FLOAT, "AO_UNDERRANGE_VALUE", false, DTGSVItemType.RetentiveObject) != null)
            {
                double num4 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("AO_UNDERRANGE_VALUE"), this.objCurrentCulture.NumberFormat);
                // Bounds are inclusive: 3.5 and 4.0 pass, 3.49 fails.
                if (!(num4 >= 3.5) || !(num4 <= 4.0))
                {
                    flag = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("AO_UNDERRANGE_VALUE"));
            }
            if (this.objDtgItems.Register(DataTypeId.FLOAT, "AO_OVERRANGE_VALUE", false, DTGSVItemType.RetentiveObject) != null)
            {
                double num5 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("AO_OVERRANGE_VALUE"), this.objCurrentCulture.NumberFormat);
                // Bounds are inclusive: 20.0 and 23.6 pass.
                if (!(num5 >= 20.0) || !(num5 <= 23.6))
                {
                    flag = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("AO_OVERRANGE_VALUE"));
            }
            if (this.objDtgItems.Register(DataTypeId.FLOAT, "CJCEXT_VALUE1", false, DTGSVItemType.RetentiveObject) != null)
            {
                double num6 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CJCEXT_VALUE1"), this.objCurrentCulture.NumberFormat);
                if (!(num6 >= -40.0) || !(num6 <= 85.0))
                {
                    flag = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CJCEXT_VALUE1"));
            }
            if (this.objDtgItems.Register(DataTypeId.BOOL, "CONSTANT_UNIT_CELSIUS", false, DTGSVItemType.RetentiveObject) != null)
            {
                double num7 = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("CONSTANT_UNIT_CELSIUS"), this.objCurrentCulture.NumberFormat);
                // The constant must equal unit code 32, which is the temperature unit returned by
                // fncGetSensorLimitUnit.
                if (num7 != 32.0)
                {
                    flag = false;
                }
                this.objDtgItems.UnRegister(this.objDtgItems.GetItemByName("CONSTANT_UNIT_CELSIUS"));
            }
            return flag;
        }

        /// <summary>
        /// Checks each dataset parameter by writing its current value back and lists the rejected
        /// ones in StatusInfo; the result is false when any was rejected.
        /// </summary>
        bool IDTMStartAlwaysCallback.VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type)
        {
            if (this.objDtgItems == null)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "dtgItems is null in IDTMStartAlwaysCallback.GetOnlineDeviceStatus");
                return true;
            }
            bool flag = true;
            bool flag2 = false;
            int intCount = 0;
            // 0x72 (114) status slots; only invalid parameters take a slot, in order.
            StatusInfo = new StatusInformation[0x72];
            // Entries are checked by parameter name; names not in this list are ignored, and a
            // name present twice is checked twice and can take two slots.
            foreach (DatasetItem item in Dataset)
            {
                if (item.Parameter == "SENSORTYPE1")
                {
                    // A failed check fills StatusInfo[intCount] inside
                    // SingleDataAccessCheckValidity, and intCount then moves to the next free
                    // slot.
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "WIRE_NUMBER1")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "MEASTYPE_CJMODE1")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "CFG_PV_SELECT")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "PRIMARY_UNITS")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "PRIMARY_DAMP")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.FLOAT, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "AO_REACTION")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "PRIMARY_RANGE_LOW")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.FLOAT, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "PRIMARY_RANGE_HIGH")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.FLOAT, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "PRIMARY_ALARM_LOW_LIMIT")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.FLOAT, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "PRIMARY_ALARM_HIGH_LIMIT")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.FLOAT, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "PRIMARY_WARNING_LOW_LIMIT")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.FLOAT, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "PRIMARY_WARNING_HIGH_LIMIT")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.FLOAT, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "CFG_SV_SELECT")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "CFG_TV_SELECT")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "MFR_ID")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "MFR_DEVICE_TYPE")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "DEVICE_ID")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                    continue;
                }
                if (item.Parameter == "FINAL_ASSEMBLY_NUMBER")
                {
                    flag2 = this.SingleDataAccessCheckValidity(DataTypeId.BOOL, item.Parameter, intCount, ref StatusInfo);
                    if (!flag2)
                    {
                        flag = flag && flag2;
                        intCount++;
                    }
                }
            }
            // As in FetchDatasetforSingleDataAccess, the access type sets which item list later
            // notifications report.
            if ((Type == SingleDataAccessType.DEVICE_READ) || (Type == SingleDataAccessType.DEVICE_WRITE))
            {
                this.enumType = ItemListtype.prjitDevItems;
            }
            else if ((Type == SingleDataAccessType.FILESYSTEM_READ) || (Type == SingleDataAccessType.FILESYSTEM_WRITE))
            {
                this.enumType = ItemListtype.fdtitSDDItems;
            }
            DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Finished VerifyDatasetandUpdateforSingleDataAccessResult--" + flag);
            return flag;
        }

        public DTGMenu GetMenu(string menuIdentifier)
        {
            // Needs the menu manager from SetAppletItemManagRef; it is null after Dispose.
            return this.objMenuManager.GetMenu(menuIdentifier);
        }

        public object LoadResIcon(string resourceId)
        {
            // Icons, images and strings are read from the component's own resource file, named by
            // the fixed identifier passed here.
            return this.objResourseServer.GetIconFromFile(resourceId, "DRAVEVIO_DTM_TTX200-HART");
        }

        public object LoadResImage(string resourceId)
        {
            return this.objResourseServer.GetImageFromFile(resourceId, "DRAVEVIO_DTM_TTX200-HART");
        }

        public string LoadResString(string strResourceName)
        {
            // This lookup goes straight to the component file; the interface versions below try
            // the resource server first.
            return this.objResourseServer.GetStringFromFile(strResourceName, "DRAVEVIO_DTM_TTX200-HART");
        }

        public int GetCountryCode
        {
            get
            {
                // Last country code applied; 0 until one is notified.
                return this.intCountrycode;
            }
        }

        /// <summary>
        /// True when bit 1 (value 2) of the menu state is set.
        /// </summary>
        public bool IsCommunicationSet()
        {
            // The menu state is parsed with the current culture, and the cast drops any fractional
            // part before the bit test.
            double num = Convert.ToDouble(this.objDtgItems.GetItemCurrentValue("&&Menu_State&&Connect"), this.objCurrentCulture.NumberFormat);
            if ((((int) num) & 2) != 0)
            {
                return true;
            }
            return false;
        }

        string IAlwaysView.LoadResString(string strResourceName)
        {
            // A resource server string equal to its key means it was not found, so the component's
            // resource file is tried next; null returns the key itself.
            string stringFromFile = this.objResourseServer.GetString(strResourceName);
            if ((stringFromFile != null) && stringFromFile.Equals(strResourceName))
            {
                return this.LoadResString(strResourceName);
            }
            if (stringFromFile == null)
            {
                return strResourceName;
            }
            return stringFromFile;
        }

        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // A null icon from the resource server falls back to the component file.
            Icon icon = this.objResourseServer.GetIcon(ResourceId);
            if (icon == null)
            {
                icon = (Icon) this.LoadResIcon(ResourceId);
            }
            return icon;
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            // Images come only from the component file.
            return (Image) this.LoadResImage(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            string stringFromFile = "";
            stringFromFile = this.objResourseServer.GetString(ResourceId);
            // Unlike IAlwaysView.LoadResString, a null from the resource server is returned as
            // null here, not replaced by the key.
            if (stringFromFile == ResourceId)
            {
                stringFromFile = this.LoadResString(ResourceId);
            }
            return stringFromFile;
        }

        /// <summary>
        /// The setter ignores its value.
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
            }
        }

        /// <summary>
        /// Audit trail and parameter state reports are accepted and have no effect in this view.
        /// </summary>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        /// <summary>
        /// This method and NextClickedinEasySetup do nothing and leave their ref arguments
        /// unchanged.
        /// </summary>
        public void IsLaunchedFromEasySetUp()
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        /// <summary>
        /// Runs DisposeObjects and suppresses finalization; the class declares no finalizer.
        /// </summary>
        public void Dispose()
        {
            this.DisposeObjects();
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs once; the flag makes repeated Dispose calls a no-op. Events are detached before the
        /// managers are dropped.
        /// </summary>
        private void DisposeObjects()
        {
            if (!this.blnDisposed)
            {
                // Events are detached while the managers still exist, since both helpers fetch
                // their lists through them.
                this.UnRegisterRecordEvents();
                this.UnRegisterSequenceEvents();
                if (this.objAppletItemManager != null)
                {
                    // The view is unregistered and the frame reference released here as in
                    // Destroy, so both run a second time when Destroy came first.
                    this.objAppletItemManager.fncUnRegisterView(this);
                }
                if (this.objFDTManagerCallback != null)
                {
                    this.objFDTManagerCallback.ReleaseStartAlwaysViewRef();
                }
                // References are dropped before the dialog and wrapper are cleaned up; objDlg and
                // objDtgItems are used without a null check, so SetAppletItemManagRef must have
                // run.
                this.objResourseServer = null;
                this.objRecordManager = null;
                this.objSequenceManager = null;
                this.objMenuManager = null;
                this.objFDTManagerCallback = null;
                this.objAppletItemManager = null;
                this.objDlg.CleanUp();
                this.objDtgItems.Dispose();
                // Set last, so an exception in the steps above leaves the flag false and a later
                // Dispose runs the steps again.
                this.blnDisposed = true;
            }
        }

        /// <summary>
        /// Mirrors the string of item1 into item2 when they differ after NUL stripping and
        /// trimming. With the tag flag, the first copy is made only while the target is still
        /// empty, so it does not wipe out the real tag; later copies always write.
        /// </summary>
        private void CopyStringsBetweenAppletItems(int item1, int item2, bool bSync, bool bTag)
        {
            try
            {
                string str = string.Empty;
                string str2 = string.Empty;
                string str3 = string.Empty;
                // The target is read first into str, then the same variable is reused for the
                // source.
                this.objAppletItemManager.fncGetAsString(item2, ref str, false);
                if (!string.IsNullOrEmpty(str))
                {
                    str3 = StripASCIIZeros(str);
                }
                this.objAppletItemManager.fncGetAsString(item1, ref str, false);
                if (!string.IsNullOrEmpty(str))
                {
                    str2 = StripASCIIZeros(str);
                }
                // Only a real difference after trimming leads to a write, so a mirrored copy that
                // notifies the other item finds equal text and stops there.
                if (str2.Trim() != str3.Trim())
                {
                    if (bSync)
                    {
                        // bSync cuts before the write; for example the tag "abcdefghij" becomes
                        // "ABCDEFGH".
                        str2 = this.ChopString(str2, bTag);
                    }
                    // Descriptor copies write whenever the text differs.
                    if (!bTag)
                    {
                        if (this.objAppletItemManager.fncPutValueAsString(item2, str2) != GeneralCodes.READY)
                        {
                            DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "fncPutValueAsString returned error");
                        }
                    }
                    else if (!this.blnCheckEmpty)
                    {
                        // Before blnCheckEmpty is set, only an empty target is written; the flag
                        // is then set whether or not this write happened, and it is shared by both
                        // tag directions.
                        if (string.IsNullOrEmpty(str3))
                        {
                            if (this.objAppletItemManager.fncPutValueAsString(item2, str2) != GeneralCodes.READY)
                            {
                                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "fncPutValueAsString returned error");
                            }
                        }
                        this.blnCheckEmpty = true;
                    }
                    else if (this.objAppletItemManager.fncPutValueAsString(item2, str2) != GeneralCodes.READY)
                    {
                        DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "fncPutValueAsString returned error");
                    }
                }
            }
            catch (NullReferenceException exception)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception in CopyStringsBetweenAppletItems: " + exception.Message);
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception Trace: " + exception.StackTrace);
            }
            catch (IndexOutOfRangeException exception2)
            {
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception in CopyStringsBetweenAppletItems: " + exception2.Message);
                DebugTrace.LogError("ABBDTMTTX200 HART StartAlways View", "Exception Trace: " + exception2.StackTrace);
            }
        }

        /// <summary>
        /// Cuts a tag to 8 and other text to 16 characters, upper-cased. Shorter strings throw in
        /// Substring and are returned whole, upper-cased.
        /// </summary>
        private string ChopString(string strBase, bool bTag)
        {
            try
            {
                if (bTag)
                {
                    // Upper-casing uses the culture taken from the country code.
                    return strBase.Substring(0, 8).ToUpper(this.objCurrentCulture);
                }
                strBase = strBase.Substring(0, 0x10);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            // Reached for non-tag text and after a caught short string; for example a 20-character
            // descriptor keeps its first 16 characters.
            return strBase.ToUpper(this.objCurrentCulture);
        }
    }
}
