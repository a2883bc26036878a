// Stand-in for the interfaces, structs, delegates and event data of the maker's device framework
// library (DRAVEVIO.DTM500.Library), which cannot be had. Members are those the DTM calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    /// <summary>A view the item manager notifies of every change of the items it registered on.</summary>
    public interface IView
    {
        ViewResult Show();
        ViewResult Hide();
        ViewResult Destroy();
        ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong);
        ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager);
    }

    /// <summary>Adds records to the upload and download sequences.</summary>
    public interface ISequence
    {
        void GetAllRecordsOfSequence(string sequenceName, out List<string> records);
        void AddRecordsToSequence(string sequenceName, List<string> records, SequenceType sequenceType);
    }

    public interface IAppletItemManager
    {
        GeneralCodes fncRegisterView(IView view);
        void fncUnRegisterView(IView view);
        GeneralCodes fncStartFormbyRef(ref IView view, string formName);
        GeneralCodes fncRegisterViewAtAppletItem(string itemName, bool shadow, int viewHandle, ref int appletItemHandle, int userLong, short cycleTime);
        int fncUnRegisterViewAtAppletItem(int viewHandle, int appletItemHandle, bool shadow);
        GeneralCodes fncGetAsString(int appletItemHandle, ref string value, bool shadow);
        GeneralCodes fncGetBoolean(int appletItemHandle, ref bool value, bool shadow);
        GeneralCodes fncGetUInt(int appletItemHandle, ref double value, bool shadow);
        GeneralCodes fncGetUIntValue(int appletItemHandle, ref double value);
        GeneralCodes fncPutStringValue(int appletItemHandle, string value);
        GeneralCodes fncPutValueAsString(int appletItemHandle, string value);
        GeneralCodes GetItemHandle(string itemName, out int appletItemHandle);
        ISequence GetISequenceInstance { get; }
    }

    public interface IContextHelp
    {
        int ContextHelpID { get; }
    }

    public interface IDlg
    {
        void CleanUp();
        void DTGErrorMsg(string component, SeverityLevel severity, string message);
        DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption, string helpFilePath, long helpContextId);
        string GetInstallationRoot { get; }
        CultureInfo GetOSCultureInfo { get; }
    }

    public interface IDlgHelp
    {
        void ShowHelp(Control owner, int countryCode, string helpFileName);
    }

    public interface IDTMStartAlwaysCallback
    {
        bool Initialize(IFDTManagerCallback fDTManagerCallback);
        bool VerifyDataset();
        bool FetchDatasetforDiagnosisComparison(ref DatasetItem[] Dataset);
        bool CompareOnlineDiagnosisDataset(ref DatasetComparisonStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool GetOnlineDeviceStatus(ref DeviceStatusFlag Status, ref StatusInformation[] StatusInfo);
        bool FetchDatasetforSingleDataAccess(ref DatasetItem[] Dataset, SingleDataAccessType Type);
        bool VerifyDatasetandUpdateforSingleDataAccess(ref DatasetItem[] Dataset, ref StatusInformation[] StatusInfo, SingleDataAccessType Type);
    }

    /// <summary>What the frame offers the DTM.</summary>
    public interface IFDTManagerCallback
    {
        IAppletItemManager FetchAppletItemmanager();
        IDTMStartAlwaysCallback FetchStartAlwaysView();
        bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall);
        bool NormalSequenceRequest(string requestId, string sequenceIdentifier);
        void OnItemListChanged(ItemListtype listType);
        void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo);
        void ReleaseStartAlwaysViewRef();
    }

    /// <summary>The frame's progress display during an upload or download.</summary>
    public interface IFrameProgress
    {
    }

    public interface IRegUnregister
    {
        GeneralCodes Register(IAppletItemManager clsAppletItemManager, IResource Parent);
        GeneralCodes UnRegister();
        bool CommitParameterChange();
        bool DiscardParameterChange();
        bool RefreshResourceString();
        DataState ControlDataChanged();
    }

    public interface IResource
    {
        string GetTextFromResource(string ResourceId);
        Icon GetIconFromResource(string ResourceId);
        Image GetImageFromResource(string ResourceId);
        bool IsLaunchedfromMDI { set; }
        void PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo);
        void UpdateParameterDataState(string ObjectName, DataState ParameterState);
        void IsLaunchedFromEasySetUp();
        void NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError);
    }

    public interface IResourceServer
    {
        void SetCulture(string cultureName);
        void SetCulture(int lcid);
        string GetString(string resourceId);
        Icon GetIcon(string resourceId);
        object GetIconFromFile(string resourceId, string fileName);
        object GetImageFromFile(string resourceId, string fileName);
        string GetStringFromFile(string resourceId, string fileName);
    }

    public delegate void UploadDownloadCompletionCallBack(bool success);

    public interface IUploadDownloadHandlingByDriver
    {
        GeneralCodes Do(OnlineParameterizeRequest fdtRequest, UploadDownloadCompletionCallBack callBack, IFrameProgress progress);
        IDictionary<OnlineParameterizeRequest, OnlineParameterizeResponsibilities> GetUploadDownloadResponsibilities { get; }
    }

    public class OnlineParameterizeResponsibilities
    {
        public ResponsibleForUploadDownload UploadDownloadHandlingBy { get; set; }
    }

    public struct DatasetItem
    {
        public string Parameter;
        public string Value;
    }

    public struct ObserveObject_struct
    {
        public string DisplaySVDObject;
    }

    public struct StatusInformation
    {
        public int index;
        public string name;
        public string description;
    }

    public class RecordStateEventArgs : EventArgs
    {
        public RecordStateEventArgs(RecordState state) { State = state; }
        public RecordState State { get; private set; }
    }

    public class SequenceStateEventArgs : EventArgs
    {
        public SequenceStateEventArgs(Sequence state) { SeqState = state; }
        public Sequence SeqState { get; private set; }
    }

    public class ValueChangedEventArgs : EventArgs
    {
        public ValueChangedEventArgs(object value) { Value = value; }
        public object Value { get; private set; }
    }
}
