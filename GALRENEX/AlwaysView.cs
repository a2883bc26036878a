using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DRAVEVIO.DTM500.Library;
using System.Globalization;
using System.Text.RegularExpressions;



#region Name Space Declaration
namespace GALRENEX
{
    /*This class is used for Registering callback of Always View*/
    #region class Always View
    public sealed partial class AlwaysView : IView, IDTMStartAlwaysCallback, IAlwaysView, IResource, IDisposable, IUploadDownloadHandlingByDriver
    {
        #region Component name

        // Use to qualify .Net Trace Messages and to retreive culture specific resoucecs.
        private const string COMPONENT_NAME = "ABBDTMTTX300 HART StartAlways View";

        // int for handling Group Handle
        private const int intGrouphandle = 4;

        //Event handler to be activated or deactivated from other module:
        public event EventHandler<System.EventArgs> OnHARTReadOnlyModeChanged;

        #endregion Component name
 

        private DTGRecordManager objRecordManager;
        private DTGSequenceManager objSequenceManager;
        private DTGSVItems objDtgItems;
        private IResourceServer objResourseServer;
        private DTGMenuManager objMenuManager;
        private CultureInfo objCurrentCulture = new CultureInfo(1033);
        private int intCountrycode; 
        private IAppletItemManager objAppletItemManager;
        private IFDTManagerCallback  objFDTManagerCallback;
        // Declaring value for Written PV/SV/TV/QV
        private double dblSensorTypeTmp;
        /// <summary>
        /// Holds the sensor type value before a write, for comparison with dblSensorTypeTmp.
        /// </summary>
        private double dblOldSensorType;
        private string strSequenceName = String.Empty;
        private string sTempValue = string.Empty;

        //variable to handle Retries.
        private long lRepeatCounter;

        // In character modem commands lookup index resides here
        private int intIndex;

        // In character modem commands we write before read, this boolean is used to determine if we really need to wait
        private bool blnRecProtection;

        //Variables to hold the high and low byte of a 16-bit word and the word built from them (GetWord).
        private long lHighByte ;
        private long lLowByte ;
        private long lWord ;

        //variable to hold the connecction by pinging.
        bool blnIsConnected;

        //Private variable to store info about write protected 
        private bool blnWriteProtected;
        //Private variable to hold the PV modifed by user
        private bool blnPVchanged;
        //Private variable to hold the SV modifed by user
        private bool blnSVchanged;
        //Private variable to hold the TV modifed by user
        private bool blnTVchanged;
        //Variable to hold the QV modified by user.
        private bool blnQVchanged;

        private string strPVlabel = string.Empty;
        private string strSVlabel = string.Empty;
        private string strTVlabel = string.Empty;
        private string strQVlabel = string.Empty;
        private bool blnCheckEmpty;

        // Flag for denoteing the communication is Active 
        private bool blnCommunicationActive;
        private bool blnDoAdjust;
        private ItemListtype enumType;

        // Indicates which readonly item is changed lastly
        private ReadOnlyMode enmHARTReadOnlyMode;

        // Boolean for Is Protected ReadRead1
        private bool blnRecProt;
        /// <summary>
        /// A second protection flag is kept alongside blnRecProt.
        /// </summary>
        private bool blnRecProt1;

        //This member i have used to Store User rights

        private SV4USER userLevel;

        //To handle IDisposable
        private bool blnDisposed;

        private DTGSequence SeqCurrentSequence;
        private IDlg objDlg;
        private bool blnReadWriteActive;
        /// <summary>
        /// Tracks whether the sequence record has been registered.
        /// </summary>
        private bool blnSeqRecRegistered;
        private bool blnInvalidSelection;
        private bool blnAdjustActive;
        private string strMsg1;
        private string strMsg2;
        private string strRecordName;
        /// <summary>
        /// Set when a running sequence is aborted.
        /// </summary>
        private bool blnSeqAbort;
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        #endregion








        #region IView Members

        /// <summary>
        /// Gets or sets the DTG items.
        /// </summary>
        /// <value>The DTG items.</value>
        public DTGSVItems DTGItems
        {
            get { return objDtgItems; }
            set { objDtgItems = value; }
        }

        /// <summary>
        /// Gets the user level.
        /// </summary>
        /// <value>The user level.</value>
        public SV4USER UserLevel
        {
            get { return this.userLevel; }
        }


       
        public AlwaysView() //constructor
        {
            // The dialog instance is shared, and the resource server is created with the en-US
            // culture, matching the 1033 culture held in objCurrentCulture.
            objDlg = Dlg.GetInstance;
            // Items are listed by the Siemens item list type unless enumType is changed later.
            enumType = ItemListtype.Siemens;
            objResourseServer = new ResourceServer();
            objResourseServer.SetCulture("en-US");
        }



        bool IAlwaysView.StartSequenceInQueue(string sIdentifier)
        {
            // A new GUID is generated on every call, so each queued request gets its own
            // identifier even when the same sequence is requested twice.
            return objFDTManagerCallback.NormalSequenceRequest(Guid.NewGuid().ToString(), sIdentifier);
        }

        ViewResult IView.Destroy()
        {

            // The view is unregistered before the FDT manager callback reference is released;
            // objAppletItemManager has no null check here, so it must be assigned before Destroy
            // is called.
            objAppletItemManager.fncUnRegisterView(this);
            // The callback may be null, for example when no FDT manager callback has been assigned
            // to this view.
            if (objFDTManagerCallback != null)
            {
                objFDTManagerCallback.ReleaseStartAlwaysViewRef();
            }
            return ViewResult.viewOK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.viewOK;
        }



        #endregion

        #region Public Methods


        //This Property is used to return whether it is connected or not
        public bool IsConnected
        {
            get
            {
                return blnIsConnected;
            }
        }

        //This Property is used to modify blnPVchanged varaible
        public bool IsPVchanged
        {
            // These change flags can only be set from outside; they are read only inside this
            // class.
            set
            {
                blnPVchanged = value;
            }
        }
        //This Method is used to set the label in Device studio used in trace messages
        public void SetPVlabel(string label)
        {
            // Labels start as empty strings and keep whatever text is passed, including null.
            strPVlabel = label;
        }

        //This Property is used to modify blnSVchanged varaible
        public bool IsSVchanged
        {
            set
            {
                blnSVchanged = value;
            }
        }
        //This Method is used to set the label in Device studio used in trace messages
        public void SetSVlabel(string label)
        {
            strSVlabel = label;
        }

        //This Property is used to modify blnTVchanged varaible
        public bool IsTVchanged
        {
            set
            {
                blnTVchanged = value;
            }
        }
        //This Method is used to set the label in Device studio used in trace messages
        public void SetTVlabel(string label)
        {
            strTVlabel = label;
        }

        //This Property is used to modify blnQVchanged varaible
        public bool IsQVchanged
        {
            set
            {
                blnQVchanged = value;
            }
        }

        // <summary>
        /// Used for EDD
        /// </summary>
        public bool CommunicationActive
        {
            get
            {
                return this.blnCommunicationActive;
            }
            set
            {
                // The item value is written only when the flag actually changes, so setting the
                // same value repeatedly does not push duplicate updates to the DTG items.
                if (this.blnCommunicationActive != value)
                {
                    this.blnCommunicationActive = value;
                    // objDtgItems must be assigned through DTGItems before this setter first
                    // changes the value, because the constructor does not create it.
                    this.objDtgItems.PutItemValue("&&private&&CommunicationActive", value);
                }
            }
        }

        //This property is used to get the status of write protected
        public bool IsWriteProtcted
        {
            get
            {
                return blnWriteProtected;
            }
        }



        public ReadOnlyMode GetHARTReadOnlyMode
        {
            get
            {
                return enmHARTReadOnlyMode;
            }
        }

        //This Method is used to set the label in Device studio used in trace messages
        public void SetQVlabel(string label)
        {
            strQVlabel = label;
        }


        //variable to hold the HART version of the device.
        private int intHARTRevision;


        //This property is used to get or set the HART revision of the device
        public int HARTRevision
        {
            get
            {
                return intHARTRevision;
            }
            set
            {
                // The revision is stored exactly as given, with no range check.
                intHARTRevision = value;
            }
        }

        // Used by EDD
        public GeneralCodes StartSequence(string sequenceName, bool force)
        {
            GeneralCodes enumGenCodes = GeneralCodes.InvalidArguments;

            SetConnectionStateMenus();

            // SetConnectionStateMenus runs first so blnIsConnected reflects the current state
            // before it is checked; when not connected the method returns InvalidArguments and
            // starts nothing.
            if (!(blnIsConnected))
            {
                DebugTrace.LogError(COMPONENT_NAME, "Can't Start Sequence : Device State is not connected");
                return enumGenCodes;
            }

            // get sequence object
            DTGSequence objSequence = this.objSequenceManager.GetSequenceByIdentifier(sequenceName);
            if (objSequence == null)
            {
                // When no sequence is registered under this name yet, it is registered and then
                // looked up again, so the Force or StartSequence call below always acts on a
                // registered sequence.
                this.objSequenceManager.RegisterSequence(sequenceName, 0);
                objSequence = this.objSequenceManager.GetSequenceByIdentifier(sequenceName);
            }

            // With force set, the sequence object's own Force result is returned; otherwise the
            // start is routed through the DTG items by name.
            if (force)
            {
                enumGenCodes = objSequence.Force();
            }
            else
            {
                enumGenCodes = objDtgItems.StartSequence(sequenceName);
            }

            // Any code other than OK is passed back to the caller unchanged after the error is
            // logged.
            if (enumGenCodes != GeneralCodes.OK)
            {
                DebugTrace.LogError(COMPONENT_NAME, "Error in Starting Sequence " + sequenceName);
                return enumGenCodes;
            }

            DebugTrace.LogError(COMPONENT_NAME, "Sequence " + sequenceName + " started Successfully");
            return enumGenCodes;
        }

        /// <summary> Event fired when culture has been changed by the user.
        /// </summary>
        public event EventHandler<CultureArgs> OnCultureChanged;


        public event EventHandler<System.EventArgs> OnDoReload;

        public event EventHandler<System.EventArgs> OnTrimDone;

        public event EventHandler<System.EventArgs> OnSimlnOff;

        public event EventHandler<System.EventArgs> OnSimlnRead;

        public event EventHandler<System.EventArgs> OnDiagSimulate;

        public event EventHandler<System.EventArgs> OnReadSensor2;

        public event EventHandler<System.EventArgs> OnSupressPencilIcon;
    }
    #endregion
}
#endregion
