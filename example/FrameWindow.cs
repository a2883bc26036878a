// Stand-in for the FDT frame application (a host program, not rebuilt): it loads the DTM's
// start-always view over the framework's item manager and the HART device stand-in, shows the
// DTM's menus with their states and opens what the user picks, and offers the frame's own
// commands: user level, language, the dataset services and the device's settings.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;

namespace Frame
{
    /// <summary>
    /// Acts both as the frame and as the IDtm object each screen receives in Init.
    /// FetchAppletItemmanager and FetchStartAlwaysView hand out the item manager and the
    /// start-always view created at construction. Menu states arrive through MenusChanged, screen
    /// requests through value changes of the frame's private items, and each opened screen lives in
    /// its own window, kept by invoke id until it closes.
    /// </summary>
    public class FrameWindow : Form, IFDTManagerCallback, IDtm
    {
        /// <summary>
        /// Names of the frame's private items, which the frame reads and writes through the item
        /// manager.
        /// </summary>
        public const string FDT_OPERATION = "&&private_FDT&&FDT_Operation";
        public const string FDT_VIEW_NAME = "&&private_FDT&&ActiveX_Viewname";
        public const string OPEN_REQUEST = "IFdtActiveX::OpenActiveXControlRequest";
        public const string CONNECT = "&&private&&Connect";
        public const string MENU_STATE_CONNECT = "&&Menu_State&&Connect";
        public const string COUNTRY_CODE = "&&private&&CountryCode";
        public const string USER_LEVEL = "&&private&&UserLevel";
        public const string CURRENT_SOURCE = "&&private&&CurrentSource";

        private readonly MenuStrip menuStrip = new MenuStrip();
        private readonly ToolStripMenuItem dtmMenu = new ToolStripMenuItem("DTM");
        private readonly ListView menuList = new ListView();
        /// <summary>
        /// Receives every Log line and all service results as read-only text.
        /// </summary>
        private readonly TextBox log = new TextBox();

        public FrameWindow()
        {
            // The device and the item manager share this one description, so items and device data
            // come from the same definition.
            var dd = DeviceDescription.LoadDefault();
            Device = new HartDevice(dd);
            ItemManager = new AppletItemManager(dd, Device);
            // Wired before StartDtm, so menu changes raised while the start-always view registers
            // are already shown.
            ItemManager.MenusChanged += (s, e) => ShowMenus();
            ItemManager.ValueChanged += OnValueChanged;
            // The item manager calls CloseScreen with an invoke id, and ConnectRequest ignores its
            // parameter and connects.
            ItemManager.CloseActivex = CloseScreen;
            ItemManager.ConnectRequest = parameter => Connect();
            Screens = new Dictionary<string, Form>();
            AuditTrail = new List<string>();

            Text = "FDT frame";
            Size = new Size(760, 560);
            menuList.View = View.Details;
            menuList.Dock = DockStyle.Fill;
            menuList.Columns.Add("DTM menu", 220);
            menuList.Columns.Add("State", 120);
            menuList.DoubleClick += (s, e) =>
            {
                if (menuList.SelectedItems.Count > 0)
                    OpenMenu(menuList.SelectedItems[0].Text);
            };
            log.Multiline = true;
            log.ReadOnly = true;
            log.ScrollBars = ScrollBars.Vertical;
            log.Dock = DockStyle.Bottom;
            log.Height = 160;
            menuStrip.Items.Add(dtmMenu);
            menuStrip.Items.Add(FrameMenu());
            menuStrip.Items.Add(DeviceMenu());
            // The list, docked Fill, is added first, so it takes the space the bottom log and the
            // top menu strip leave.
            Controls.Add(menuList);
            Controls.Add(log);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;

            StartDtm();
        }

        public HartDevice Device { get; private set; }
        public AppletItemManager ItemManager { get; private set; }
        public GALRENEX.AlwaysView AlwaysView { get; private set; }
        public List<string> AuditTrail { get; private set; }
        public bool UploadDownloadSucceeded { get; private set; }
        /// <summary>The open screens by invoke id: each a window hosting the DTM's control.</summary>
        public Dictionary<string, Form> Screens { get; private set; }
        public int AboutBoxesShown { get; private set; }

        /// <summary>
        /// True only when the CONNECT item, converted to an integer, equals CONNECTSTATE_CONNECT;
        /// the false argument to GetValue is the one this frame uses for its own items.
        /// </summary>
        public bool IsConnected
        {
            get { return Convert.ToInt32(ItemManager.GetValue(CONNECT, false)) == (int)ConnectState.CONNECTSTATE_CONNECT; }
        }

        /// <summary>Creates the start-always view, hands it the frame and registers it.</summary>
        private void StartDtm()
        {
            AlwaysView = new GALRENEX.AlwaysView();
            ((IDTMStartAlwaysCallback)AlwaysView).Initialize(this);
            // Initialize hands the frame to the view before registration, so the view can fetch
            // the item manager as soon as it is registered.
            ItemManager.fncRegisterView(AlwaysView);
            // 1033 is the Windows locale id of US English, the same value the Language menu writes
            // for English.
            ItemManager.PutValue(COUNTRY_CODE, 1033);
            ItemManager.PutValue(USER_LEVEL, (int)SV4USER.MAINTENANCE);
            // The screens work on the instance dataset until the user switches to the device.
            ItemManager.PutValue(CURRENT_SOURCE, (int)DataSource.DATABASE);
            Log("DTM started");
        }

        #region Menus
        private void ShowMenus()
        {
            menuList.Items.Clear();
            dtmMenu.DropDownItems.Clear();
            // Rebuilds the list and the DTM menu from scratch on each change. A disabled entry is
            // grey in the list and cannot be clicked in the menu.
            foreach (var entry in ItemManager.Menus)
            {
                var row = menuList.Items.Add(entry.Name);
                row.SubItems.Add(entry.Enabled ? "enabled" : "disabled");
                row.ForeColor = entry.Enabled ? SystemColors.WindowText : SystemColors.GrayText;
                // Copied into a local so each menu handler opens its own entry's name.
                string name = entry.Name;
                var item = new ToolStripMenuItem(name, null, (s, e) => OpenMenu(name)) { Enabled = entry.Enabled };
                dtmMenu.DropDownItems.Add(item);
            }
        }

        public bool IsMenuEnabled(string name)
        {
            // A name not present in Menus counts as disabled, so OpenMenu ignores it.
            var entry = ItemManager.Menus.FirstOrDefault(m => m.Name == name);
            return entry != null && entry.Enabled;
        }

        /// <summary>Runs the function of one of the DTM's menus, when it is enabled.</summary>
        public void OpenMenu(string name)
        {
            if (!IsMenuEnabled(name))
                return;
            switch (name)
            {
                case "Connect":
                    Connect();
                    break;
                case "Disconnect":
                    Disconnect();
                    break;
                case "LoadFromDevice":
                    LoadFromDevice();
                    break;
                case "SaveToDevice":
                    SaveToDevice();
                    break;
                case "Operate":
                    OpenScreen(name, new GALRENEX.Operate());
                    break;
                case "Parameterize":
                    OpenScreen(name, new PELVITO.Parameterize());
                    break;
                case "Diagnosis":
                // Both menus open the same control; Diagnosis picks overview or simulation from
                // the function call it receives in Init.
                case "Simulation":
                    OpenScreen(name, new PELVITO.Diagnosis());
                    break;
                default:
                    Log(name + ": no screen");
                    break;
            }
        }

        public void Connect()
        {
            // The connect state goes in first, then the menu state that makes the connect menu
            // read-write; Disconnect writes the same two items in reverse effect.
            ItemManager.PutValue(CONNECT, (int)ConnectState.CONNECTSTATE_CONNECT);
            ItemManager.PutValue(MENU_STATE_CONNECT, (int)MenuState.eReadWriteEnable);
            Log("Connected");
        }

        public void Disconnect()
        {
            ItemManager.PutValue(CONNECT, (int)ConnectState.CONNECTSTATE_DISCONNECT);
            ItemManager.PutValue(MENU_STATE_CONNECT, (int)MenuState.eReadOnlyEnable);
            Log("Disconnected");
        }

        public void LoadFromDevice()
        {
            DoUploadDownload(OnlineParameterizeRequest.OnlineReceive);
        }

        public void SaveToDevice()
        {
            DoUploadDownload(OnlineParameterizeRequest.OnlineSend);
        }

        private void DoUploadDownload(OnlineParameterizeRequest request)
        {
            // Cleared first, so the flag holds true only after the callback for this request
            // reports success.
            UploadDownloadSucceeded = false;
            var driver = (IUploadDownloadHandlingByDriver)AlwaysView;
            // The callback may run later than this call returns, so the started line can appear
            // before or after the done line.
            var code = driver.Do(request, success =>
            {
                UploadDownloadSucceeded = success;
                Log(request + " done: " + success);
            }, null);
            Log(request + " started: " + code);
        }
        #endregion

        /// <summary>
        /// Opens one of the DTM's screens as the frame opens an ActiveX control: in a window of
        /// its own, initialized with the frame as its IDtm. Returns the control, or null when its
        /// Init failed.
        /// </summary>
        public UserControl OpenScreen(string functionCall, UserControl control)
        {
            // A new GUID per opening, so two windows of the same menu get distinct keys in
            // Screens.
            string invokeId = Guid.NewGuid().ToString();
            // The window takes the control's size before docking, so a control that sets its size
            // in its constructor, such as Diagnosis at 546 by 320, opens at that size.
            var host = new Form { Text = functionCall, ClientSize = control.Size };
            control.Dock = DockStyle.Fill;
            host.Controls.Add(control);
            Screens[invokeId] = host;
            // Closing the window removes it from Screens and lets the control release its views.
            host.FormClosed += (s, e) =>
            {
                Screens.Remove(invokeId);
                ((IDtmActiveXControl)control).PrepareToRelease();
                Log(functionCall + " closed");
            };
            // Init runs with the window already in Screens, so a close request naming this invoke
            // id during Init can find it. On failure the entry is removed and the window disposed
            // without being shown.
            if (!((IDtmActiveXControl)control).Init(invokeId, functionCall, this))
            {
                Log(functionCall + ": Init failed");
                Screens.Remove(invokeId);
                host.Dispose();
                return null;
            }
            host.Show();
            Log(functionCall + " opened");
            return control;
        }

        /// <summary>Closing the frame closes the DTM's screens first.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Copied to a list first, because each Close removes its entry from Screens in the
                // FormClosed handler while the loop runs.
                foreach (var host in Screens.Values.ToList())
                    host.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>The DTM asks to close the screen of that invoke id.</summary>
        public void CloseScreen(string invokeId)
        {
            Form host;
            // A null or unknown invoke id is ignored.
            if (invokeId != null && Screens.TryGetValue(invokeId, out host))
                host.Close();
        }

        /// <summary>A screen asks the frame to open a control of the framework, such as the about box.</summary>
        private void OnValueChanged(AppletItem item)
        {
            // Acts only when the operation item, compared by name without case, holds the open
            // request.
            if (string.Equals(item.Name, FDT_OPERATION, StringComparison.OrdinalIgnoreCase) && Convert.ToString(item.Current) == OPEN_REQUEST)
            {
                string viewName = Convert.ToString(ItemManager.GetValue(FDT_VIEW_NAME, false));
                // Cleared once the request is taken; any notification this reset causes carries an
                // empty value, which fails the check above.
                ItemManager.PutValue(FDT_OPERATION, string.Empty);
                if (viewName.EndsWith(".DTGAbout", StringComparison.Ordinal))
                    ShowAbout();
            }
        }

        private void ShowAbout()
        {
            AboutBoxesShown++;
            // View handle 0 is used only to read the DTM version from the general section, which
            // needs no registered view.
            string version = new DTGSVItems(ItemManager, 0).GetGeneralSectionData("DTMVersion");
            Dlg.GetInstance.DTGMessageBox("HART temperature transmitter DTM" + Environment.NewLine + "Version " + version,
                MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "About", string.Empty, 0);
        }

        #region Frame commands
        private ToolStripMenuItem FrameMenu()
        {
            var menu = new ToolStripMenuItem("Frame");
            var level = new ToolStripMenuItem("User level");
            foreach (var user in new[] { SV4USER.OPERATOR, SV4USER.MAINTENANCE, SV4USER.ADVANCED })
            {
                // Copied so each handler sets its own level.
                var value = user;
                level.DropDownItems.Add(new ToolStripMenuItem(value.ToString(), null, (s, e) => SetUserLevel(value)));
            }
            var language = new ToolStripMenuItem("Language");
            // 1033 and 1031 are the Windows locale ids of US English and German.
            language.DropDownItems.Add(new ToolStripMenuItem("English", null, (s, e) => SetLanguage(1033)));
            language.DropDownItems.Add(new ToolStripMenuItem("German", null, (s, e) => SetLanguage(1031)));
            var services = new ToolStripMenuItem("Dataset services");
            services.DropDownItems.Add(new ToolStripMenuItem("Compare online diagnosis dataset", null, (s, e) => CompareOnlineDiagnosisDataset()));
            services.DropDownItems.Add(new ToolStripMenuItem("Fetch dataset for diagnosis comparison", null, (s, e) => FetchDatasetForDiagnosisComparison()));
            services.DropDownItems.Add(new ToolStripMenuItem("Online device status", null, (s, e) => GetOnlineDeviceStatus()));
            services.DropDownItems.Add(new ToolStripMenuItem("Verify dataset", null, (s, e) => VerifyDataset()));
            services.DropDownItems.Add(new ToolStripMenuItem("Single data access: fetch", null, (s, e) => FetchDatasetForSingleDataAccess(SingleDataAccessType.TakeActual)));
            // Hands back the array of the last single-data fetch; before any fetch it is null, and
            // the verify call turns that into an empty array.
            services.DropDownItems.Add(new ToolStripMenuItem("Single data access: verify and update", null, (s, e) => VerifyDatasetForSingleDataAccess(lastDataset, SingleDataAccessType.TransferActual)));
            menu.DropDownItems.Add(level);
            menu.DropDownItems.Add(language);
            menu.DropDownItems.Add(services);
            return menu;
        }

        public void SetUserLevel(SV4USER level)
        {
            ItemManager.PutValue(USER_LEVEL, (int)level);
            Log("User level " + level);
        }

        public void SetLanguage(int countryCode)
        {
            ItemManager.PutValue(COUNTRY_CODE, countryCode);
            Log("Language " + countryCode);
        }

        #region Dataset services
        /// <summary>What one of the DTM's dataset services returned.</summary>
        public sealed class ServiceResult
        {
            public bool Returned;
            public string Flag;
            public StatusInformation[] StatusInfo;
            public DatasetItem[] Dataset;
        }

        /// <summary>
        /// Set by each single-data fetch, including a null result when the fetch returns none.
        /// </summary>
        private DatasetItem[] lastDataset;

        private IDTMStartAlwaysCallback StartAlways
        {
            get { return AlwaysView; }
        }

        public ServiceResult CompareOnlineDiagnosisDataset()
        {
            // Starts from a perfect match and no status entries; the call overwrites both through
            // ref.
            var flag = DatasetComparisonStatusFlag.DatasetMatchPerfect;
            StatusInformation[] info = null;
            bool returned = StartAlways.CompareOnlineDiagnosisDataset(ref flag, ref info);
            return Show("Compare online diagnosis dataset", new ServiceResult { Returned = returned, Flag = flag.ToString(), StatusInfo = info });
        }

        public ServiceResult FetchDatasetForDiagnosisComparison()
        {
            DatasetItem[] dataset = null;
            bool returned = StartAlways.FetchDatasetforDiagnosisComparison(ref dataset);
            return Show("Fetch dataset for diagnosis comparison", new ServiceResult { Returned = returned, Dataset = dataset });
        }

        public ServiceResult GetOnlineDeviceStatus()
        {
            var flag = DeviceStatusFlag.NoStatusInformation;
            StatusInformation[] info = null;
            bool returned = StartAlways.GetOnlineDeviceStatus(ref flag, ref info);
            return Show("Online device status", new ServiceResult { Returned = returned, Flag = flag.ToString(), StatusInfo = info });
        }

        public ServiceResult VerifyDataset()
        {
            return Show("Verify dataset", new ServiceResult { Returned = StartAlways.VerifyDataset() });
        }

        public ServiceResult FetchDatasetForSingleDataAccess(SingleDataAccessType type)
        {
            DatasetItem[] dataset = null;
            bool returned = StartAlways.FetchDatasetforSingleDataAccess(ref dataset, type);
            lastDataset = dataset;
            return Show("Single data access: fetch " + type, new ServiceResult { Returned = returned, Dataset = dataset });
        }

        public ServiceResult VerifyDatasetForSingleDataAccess(DatasetItem[] dataset, SingleDataAccessType type)
        {
            StatusInformation[] info = null;
            // The frame hands back the entries it holds, not the empty slots of the fetched array.
            dataset = (dataset ?? new DatasetItem[0]).Where(d => d.Parameter != null).ToArray();
            bool returned = StartAlways.VerifyDatasetandUpdateforSingleDataAccess(ref dataset, ref info, type);
            return Show("Single data access: verify " + type, new ServiceResult { Returned = returned, StatusInfo = info, Dataset = dataset });
        }

        /// <summary>
        /// Writes one log entry: the service, its return value, the flag when there is one, then
        /// one line per status or dataset entry. Entries with a null name or parameter are skipped,
        /// as are null arrays; for example a fetch that returns false with a null dataset logs only
        /// its first line.
        /// </summary>
        private ServiceResult Show(string service, ServiceResult result)
        {
            var text = new StringBuilder(service + ": returned " + result.Returned);
            if (result.Flag != null)
                text.Append(", " + result.Flag);
            foreach (var entry in (result.StatusInfo ?? new StatusInformation[0]).Where(i => i.name != null))
                text.Append(Environment.NewLine + "  " + entry.index + " " + entry.name + ": " + entry.description);
            foreach (var entry in (result.Dataset ?? new DatasetItem[0]).Where(i => i.Parameter != null))
                text.Append(Environment.NewLine + "  " + entry.Parameter + " = " + entry.Value);
            Log(text.ToString());
            return result;
        }
        #endregion

        private ToolStripMenuItem DeviceMenu()
        {
            var menu = new ToolStripMenuItem("Device");
            var protection = new ToolStripMenuItem("Write protection") { CheckOnClick = true };
            protection.CheckedChanged += (s, e) => Device.WriteProtected = protection.Checked;
            var hart7 = new ToolStripMenuItem("HART revision 7") { CheckOnClick = true };
            // Checked sets the device to revision 7, unchecked back to 5.
            hart7.CheckedChanged += (s, e) => Device.HartRevision = hart7.Checked ? 7 : 5;
            var readOnly = new ToolStripMenuItem("Read-only mode") { CheckOnClick = true };
            readOnly.CheckedChanged += (s, e) => Device.ReadOnlyMode = readOnly.Checked;
            menu.DropDownItems.Add(protection);
            menu.DropDownItems.Add(hart7);
            menu.DropDownItems.Add(readOnly);
            return menu;
        }
        #endregion

        public void Log(string text)
        {
            log.AppendText(text + Environment.NewLine);
        }

        #region IFDTManagerCallback
        public IAppletItemManager FetchAppletItemmanager()
        {
            return ItemManager;
        }

        public IDTMStartAlwaysCallback FetchStartAlwaysView()
        {
            return AlwaysView;
        }

        public bool InvokeSVAppletRegisterView(ref IView view, string invokeId, string functionCall)
        {
            // The invoke id and function call are not used; the view is registered with the item
            // manager like any other.
            return ItemManager.fncRegisterView(view) == GeneralCodes.OK;
        }

        public bool NormalSequenceRequest(string requestId, string sequenceIdentifier)
        {
            // Starts the named sequence on the item manager; the request id is not used, and the
            // result is true only for GeneralCodes.OK.
            return ItemManager.Sequences.Start(sequenceIdentifier) == GeneralCodes.OK;
        }

        public void OnItemListChanged(ItemListtype listType)
        {
            Log("Item list changed: " + listType);
        }

        public void ProcessAuditTrailVariableEvent(string parameterName, string changedFrom, string changedTo)
        {
            // Kept as one line per change, in the order the events arrive.
            AuditTrail.Add(parameterName + ": " + changedFrom + " -> " + changedTo);
        }

        public void ReleaseStartAlwaysViewRef()
        {
            Log("Start-always view released");
        }
        #endregion
    }
}
