// Stand-in for the enumerations of the maker's device framework library (DRAVEVIO.DTM500.Library),
// which cannot be had. Every spelling the DTM's code uses exists; spellings that mean the same
// thing share one value, decided from the call sites.
namespace DRAVEVIO.DTM500.Library
{
    public enum ChkParameterIcon { Default = 0 }

    public enum ComboParameterIcon { Default = 0, ButtonFill = 1 }

    public enum ParameterIcon { Default = 0, Standard = 0, ICON_INFORMATION = 1, ButtonFill = 2 }

    public enum ConnectionState { Plugged = 0, NonPlugged = 5 }

    /// <summary>Value of the &amp;&amp;private&amp;&amp;Connect item.</summary>
    public enum ConnectState
    {
        Disconnected = 0, DISCONNECTED = 0, CONNECTSTATE_DISCONNECT = 0, NoConnection = 0,
        Connected = 1, CONNECTED = 1, CONNECTSTATE_CONNECT = 1, ConnectionOn = 1, PhysicallyConnected = 1
    }

    public enum DatasetComparisonStatusFlag { DatasetMatchPerfect = 0, EQUAL = 0, DatasetMismatch = 1, NOT_EQUAL = 1 }

    /// <summary>Value of the &amp;&amp;private&amp;&amp;CurrentSource item: 2 is the device's data (PELVITO/Parameterize.cs).</summary>
    public enum DataSource { Temporary = 0, DATABASE = 1, DEVICE = 2 }

    /// <summary>Data state of a control or item; ExternalCause is also a state-info bit.</summary>
    public enum DataState { Clean = 0, COMMITED = 0, Modified = 1, BEFORE_COMMITED = 1, INVALID = 2, ExternalCause = 32 }

    public enum DataTypeId
    {
        Int32 = 0, INT4 = 0, Integer = 0, VT_INT = 0, DATA_INT_T = 0, VT_I2 = 0, uinteger = 0, Unsigned8 = 0, UnsignedChar = 0, VT_UI1 = 0, VT_UI2 = 0,
        IntegerEnum = 1, Enum = 1,
        Bool = 2, BOOL = 2, BOOLEAN = 2, VT_BOOL = 2, DATA_BOOL_T = 2,
        IEEE_Float = 3, FLOAT = 3, FLOAT_T = 3, DATA_FLOAT_T = 3, Float = 3, DOUBLE = 3, Double = 3, VT_R8 = 3,
        STRING = 4, STRING_T = 4, VT_BSTR = 4, DATA_ASCII_T = 4, PACKED_ASCII = 5, DATA_PACKED_ASCII_T = 5,
        ObjectReference = 6, VT_EVENT = 7, DATA_BIN_T = 8
    }

    public enum DDMCONSTS { DDM_STATE_IGNORE = 64 }

    public enum DeviceDiagnosisStatus
    {
        EVENTSTATUSINVALID = 0, NotInitialized = 0,
        OK = 1, NoDiagnosisEvents = 1,
        Failure = 2, Fail = 2, DeviceFailure = 2,
        FunctionCheck = 3, Test = 3,
        OutOfSpecification = 4, OutOfSpecs = 4,
        MaintenanceRequest = 5, Maintenance = 5, MaintenanceRequired = 5
    }

    public enum DeviceStatusFlag { NoStatusInformation = 0, OK_STATUS_APPEARS = 0, StatusInformationPresent = 1, REPAIR_REQUIRED = 1 }

    public enum DtgItemNotificationKind { VALUE_IS_INVALID = 128 }

    public enum DTGSVItemType
    {
        Normal = 0, SVC_Unspecified = 0, DTG_PV_TYPE = 0, Online = 7, DirectConnection = 8,
        PRIVATE = 1, PrivateSVDItem = 2, NOTIFicationOnly = 2, eDBM = 3, RetentiveObject = 4,
        Record = 5, DTGSVITypeRecord = 5, Sequence = 6, DTGSVITypeSequence = 6, eDynamisch = 6
    }

    public enum enmStatusType { OnChange = 0, Cyclic = 1 }

    public enum GeneralCodes
    {
        OK = 0, noError = 0, DTG_NO_ERROR = 0, Success = 0, READY = 0,
        UnknownError = 1, ERROR = 1, somethingHappened = 1, invalidDataType = 2, InvalidArguments = 3, DTGP_W_UCAUC = 4
    }

    public enum InstanceDataSet { None = 0, Both = 3 }

    public enum ItemListtype { Siemens = 0, fdtitSDDItems = 1, prjitDevItems = 2, FromDevice = 3, CurrentValue = 4, MasterListitems = 5, MirrorListitems = 6 }

    /// <summary>Bits of a &amp;&amp;Menu_State&amp;&amp; item: 1 enabled, 2 write allowed.</summary>
    public enum MenuState { Disabled = 0, eReadOnlyEnable = 1, eReadWriteEnable = 3 }

    /// <summary>Where a menu shows: always, only while disconnected or only while connected.</summary>
    public enum MenuType { MENUPOS_MAIN = 0, ENABLED = 0, SHOW = 0, MENUPOS_CONNECT = 1, MENUPOS_DISCONNECT = 2, DISABLED = 3 }

    public enum OnlineParameterizeRequest { OnlineReceive = 0, OnlineSend = 1, Upload_AbortDomainDownload = 2 }

    public enum ReadOnlyMode { NotReadOnly = 0, READ_WRITE = 0, ReadOnly = 1, READONLY_MODE_ON = 1, Enabled = 1, CompleteReadOnly = 1 }

    public enum RecordState
    {
        RECSTATE_OK = 0, DOON = 0, DOFF = 0, READSUCCEEDED = 0, WRITESUCCEEDED = 0,
        RECSTATE_COMMERROR = 1, READFAILED = 1, RECSTATE_COMMERROR_DOWNLOAD = 2, WRITEFAILED = 2,
        RECSTATE_COMMERROR_NOTAVAILABLE = 3, RECSTATE_COMMERROR_DOWNLOAD_NOTAVAILABLE = 4, RECSTATE_ABORTSEQUENCE = 5
    }

    public enum ResponsibleForUploadDownload { Frame = 0, Driver = 1 }

    /// <summary>Sequence states (raised through the sequence's item) and sequence actions.</summary>
    public enum Sequence
    {
        SEQSTATE_OK = 0, DONE = 0, SEQDONE = 0, eSQ_SUCCESS = 0,
        SEQSTATE_ACTIVE_READ = 1, SEQREAD = 1, eSQ_START = 1,
        SEQSTATE_ACTIVE_WRITE = 2, SEQWRITE = 2,
        SEQSTATE_ACTIVE_ADJUST = 3, SEQADJUST = 3,
        SEQSTATE_ABORTED = 4, SEQABORT = 4, eSQ_WRITE_ERROR = 4,
        SEQACTION_NONE = 10, DTGSEQ_CANCEL = 11, CloseDevice = 12
    }

    public enum SequenceType { eSequenceTypeUpload = 0, eSequenceTypeDownload = 1 }

    public enum Severity { Information = 0, Warning = 1, Error = 2, ERROR = 2, ERROR_ = 2, eBad = 2, sError = 2, ERROR_LEVEL = 2, MajorError = 3 }

    public enum SeverityLevel { Debug = 0, Information = 1, eNormal = 1, eWarning = 2, Error = 3, ERROR = 3, Exception = 3, Fatal = 4, eFatal = 4 }

    public enum SingleDataAccessType
    {
        TakeActual = 0, DEVICE_READ = 0, SingleDataReadFromDevice = 0,
        TakeActualFast = 1, SelectedSetsReadFromDevice = 1, FILESYSTEM_READ = 1,
        TransferActual = 2, DEVICE_WRITE = 2, SingleDataWriteToDevice = 2,
        TransferActualConfirm = 3, SelectedSetsWriteToDevice = 3, FILESYSTEM_WRITE = 3
    }

    /// <summary>State-info bits handed to IView.NotifyChanged.</summary>
    public enum StateInfo
    {
        DTGSVItemStateRawValue = 2, DTGSVItemStateRangeChange = 4,
        DTGSVItemStateSetToDefault = 8, DTGSVItemStateReadOnlyChange = 16
    }

    public enum SV4SET { TDD_USER_IMPORTANT_SET_PARAM = 4 }

    public enum SV4USER { OPERATOR = 0, Level1Operator = 0, MAINTENANCE = 1, Level2Specialist = 1, ADVANCED = 2, Level3Service = 2 }

    public enum ViewResult
    {
        OK = 0, Passed = 0, Presented = 0, viewNoError = 0, eOK = 0, SUCCESS = 0, ViewSuccedd = 0, viewOK = 0, NoView = 0,
        NOT_OK = 1, Failed = 1, viewInvalidParameter = 1, eError = 1, ERROR_ = 1, FAILURE = 1
    }
}
