/*
 * Hosts the device parameterization screen as a COM-visible ActiveX user control inside an FDT
 * frame, with navigation tree, overview diagram, four child pages in panelMain and
 * OK/Apply/Cancel/Close buttons. Init gets the always view and the applet item manager from the
 * DTM, builds the pages, loads the localized page names and builds the tree. SetAppletItemManagRef
 * creates objSvItems, registers the private applet items and subscribes to culture and simulation
 * events. NotifyChanged turns connection, data source, release and lock items into fields
 * (connectState, blnDevice, dblDataSet, blnFdtLocked), which CheckAccess, UpdateDisplay and the
 * save path read. Page switching runs through ShowControl, which matches localized names. Saving
 * runs through SaveChanges and ConditionalClose, and PrepareToRelease ends with Cleanup, which
 * unregisters everything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using Telerik.WinControls.UI;
using GALRENEX;
using GALRENEX.Src;
using System.Reflection;
using System.Threading;

namespace PELVITO
{
    /// <summary>
    /// Parameterize Form
    /// </summary>
    [Guid("7B056F03-A43C-4240-BC8E-B81559368650")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("PELVITO.Parameterize")]
    [ComVisible(true)]
    public sealed partial class Parameterize :UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        #region [Member Variables]

        /// <summary>
        /// Untranslated resource keys for the four main pages. LoadResourceStrings turns them into
        /// the para* fields, and the tree click handler and UpdateDisplay translate them again to
        /// compare against node texts and strControlName.
        /// </summary>
        private const string ParameterizeOverview = "DTM_OVERVIEW";
        private const string ParameterizeSensorConfig = "DTM_SENSORCONFIG";
        private const string ParameterizeParameterSetup = "DTM_PARAMETERSETUP";
        private const string ParameterizeCommunication = "DTM_COMMUNICATION";

        /// <summary>
        /// Keys of tree sub-items. Each of them maps onto one of the three child pages rather than
        /// a page of its own.
        /// </summary>
        private const string ParameterizeSensor = "DTM_SENSOR";
        private const string ParameterizeMeasurementType = "DTM_MEASURMENT_TYPE";
        private const string ParameterizeCurrentOutput = "DTM_CURRENT_OUTPUT";
        private const string ParameterizeDeviceVarSel = "DTM_DEV_VAR_SEL";
        private const string ParameterizeSensor1 = "DTM_SENSOR1";
        private const string ParameterizeComMeasurementType = "DTM_COM_MEASURMENT_TYPE";
        /// <summary>
        /// Resource keys of the user defined curves page's five tables and its CVD coefficients,
        /// one tree page each, in the order of ShowCurve1..5 and ShowCvdCoeff.
        /// </summary>
        private static readonly string[] ParameterizeUserCurves = { "DTM_CURVE1", "DTM_CURVE2", "DTM_CURVE3", "DTM_CURVE4", "DTM_CURVE5", "DTM_CVD_COEFFICIENTS" };
        /// <summary>
        /// Translated page names that ShowControl compares its argument against.
        /// LoadResourceStrings fills them during Init and again on every culture change, so they
        /// always hold the current language.
        /// </summary>
        private string paraOverview = String.Empty;
        private string paraSensorConfig = String.Empty;
        private string paraParameterSetup = String.Empty;
        private string paraCommunication = String.Empty;

        /// <summary>
        /// Translated sub-item names. ShowControl maps each one to the page that contains it:
        /// paraSensor to the sensor configuration page, the measurement type, current output and
        /// sensor1 names to parameter setup, and the other two to the communication page.
        /// </summary>
        private string paraSensor1 = String.Empty;
        private string paraMeasurementType = String.Empty;
        private string paraCurrentOutput = String.Empty;
        private string paraDeviceVarSel = String.Empty;
        private string paraSensor = String.Empty;
        private string paraComMeasurementType = String.Empty;
        /// <summary>
        /// Translated curve page names, in the same order as ParameterizeUserCurves. While the
        /// array is still empty, Array.IndexOf returns -1, so the curve branches in ShowControl,
        /// UpdateDisplay and the tree click handler cannot match.
        /// </summary>
        private string[] paraUserCurves = new string[0];
        /// <summary>
        /// Handles of the three frame items that SetAppletItemManagRef registers. They stay -1
        /// until then, and AboutToolStripMenuItem_Click writes through them to open the about view.
        /// </summary>
        private int intFDTInvokeIdHdl = -1;
        private int intFDTOperationHdl = -1;
        private int intFDTActiveXViewNameHdl = -1;

        /// <summary>
        /// Applet item wrapper created in SetAppletItemManagRef. Nearly every data, close and help
        /// path goes through it, and Cleanup disposes it and sets it to null.
        /// </summary>
        private DTGSVItems objSvItems;
        private IFDTManagerCallback objFDTManagerRef;
        private IAlwaysView objAlwaysView;
        private IAppletItemManager objAppletItemManager;
        private IDlg objDlg;
        private IDlgHelp objHelp;
        /// <summary>
        /// Invoke id passed to Init, stored once the form has started. CloseActivex receives it to
        /// close this view.
        /// </summary>
        private string strInvokeID;
        /// <summary>
        /// Suffix appended to the window title by UpdateDisplay: " - " followed by the translated
        /// online or offline text, chosen from blnDevice.
        /// </summary>
        private string strConnectState = String.Empty;
        /// <summary>
        /// Set by Cleanup so a second Cleanup call skips the unsubscribe and unregister steps.
        /// </summary>
        private bool blnDisposed;
        private string strComponentName = "Parameterize";
        /// <summary>
        /// Translated name of the page currently shown. UpdateDisplay, ContextHelpID, the
        /// button-bar Leave handler and the culture change handler all use it to know which page is
        /// active.
        /// </summary>
        private string strControlName = String.Empty;
        /// <summary>
        /// Raw value of the CurrentSource item. SaveChanges, ConditionalClose and the header-bar
        /// source buttons compare it with DataSource.DATABASE or DataSource.DEVICE cast to double.
        /// </summary>
        private double dblDataSet;
        /// <summary>
        /// Culture built from the always view's country code. It is used for number conversions,
        /// case-insensitive name comparisons and the LCID check in ContextHelpID.
        /// </summary>
        private System.Globalization.CultureInfo objCurrentCultureInfo;
        private IView objIView;
        /// <summary>
        /// True only when the CurrentSource value equals 2. It selects the online title suffix and
        /// which header-bar source button is checked.
        /// </summary>
        private bool blnDevice = false;
        /// <summary>
        /// Set once the data has been saved, discarded or a close has been requested. When it is
        /// set, PrepareToRelease skips the save prompt. OK and Apply clear it before saving.
        /// </summary>
        private bool blnDontSave = false;
        /// <summary>
        /// Mirrors the frame's exclusive-editing lock item. While it is true, CheckAccess shows
        /// only the Close button and disables writing to the device, and PrepareToRelease does not
        /// offer to save.
        /// </summary>
        private bool blnFdtLocked = false;
        /// <summary>
        /// Starts as a detached node so the unbolding in ShowControl and SelectNode always has an
        /// object to work on before any real node has been selected.
        /// </summary>
        private RadTreeNode lastSelectedNode = new RadTreeNode();
        private ConnectState connectState;
        /// <summary>
        /// The four child pages. GetAlltheScreens creates them inside Init, so code that runs
        /// before that, such as early notifications, has to check userDefinedCurves1 for null.
        /// </summary>
        private SensorConfiguration sensorConfiguration1;
        private Parameter_Setup parameter_Setup1;
        private Communication communication1;
        private UserDefinedCurves userDefinedCurves1;
        /// <summary>
        /// Simulation handshake state. blnFirstWrite lets only the first OnSimlnRead copy the
        /// measured current into the fixed current, and blnSimulationEnabled lets OnSimlnOff undo
        /// that exactly once.
        /// </summary>
        private bool blnSimulationEnabled = false;
        private double dblSimlnValue;
        private bool blnFirstWrite = true;
        #endregion
        #region [Constructor]
        /// <summary>
        /// Wires the header-bar menu items and buttons to this control's handlers, hides the file
        /// and database menu entries that this view does not support, and starts with the
        /// navigation tree collapsed and the overview in front.
        /// </summary>
        public Parameterize()
        {
            // Has to run first, because the header-bar menu items used below are created inside
            // it.
            InitializeComponent();

            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new EventHandler(IdentficationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += new EventHandler(NavigationToolStripMenuItem_Click);
            // Navigation and identification start checked, which matches the header-bar defaults
            // set by the designer.
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new EventHandler(ToolBarToolStripMenuItem_Click);
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new EventHandler(HelpDTMToolStripMenuItem_Click);

            // The help button, the help menu item and F1 all share one handler. HelpRequested
            // accepts it because a method taking EventArgs can bind to a HelpEventHandler through
            // delegate contravariance.
            dtgHeaderBar1.HelpButtonClick += new EventHandler(HelpDTMToolStripMenuItem_Click);
            objHelp = new DlgHelp();
            this.HelpRequested += new HelpEventHandler(HelpDTMToolStripMenuItem_Click);


            // Stays collapsed until MakeTree finds more than one page to navigate.
            this.splitContainer1.Panel1Collapsed = true;

            dtgHeaderBar1.PrintButtonClick += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.PrintToolStripMenuItem.Click += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(CloseToolStripMenuItem_Click);
            // Hides file import/export, database and setting-related menu items. This view offers
            // none of these actions.
            dtgHeaderBar1.NewToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);
            
            // panelOverview and panelMain sit at the same position in the right pane, so the
            // overview has to be brought in front to be the one visible at start.
            this.panelOverview.BringToFront();
        }
        #endregion

        #region [ActiveX Registration and Unregistration]
        /// <summary>
        /// Function to register this class as a COM Object on the Client Machine
        /// </summary>
        /// <param name="type">Type</param>
        [System.Runtime.InteropServices.ComRegisterFunction]
        [System.Runtime.InteropServices.ComVisible(false)]
        private static void RegisterFunction(Type type)
        {
            // Called by COM registration. It adds the Control, Implemented Categories, MiscStatus,
            // TypeLib and Version keys under the class's CLSID key. A SecurityException is
            // swallowed, so registration without rights simply leaves those keys out.
            try   
            {
                // The "B" format gives the GUID in braces, which is how CLSID subkeys are named.
                // The key is opened writable so subkeys can be created.
                Microsoft.Win32.RegistryKey objRegKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("CLSID\\" + type.GUID.ToString("B"), true);

                objRegKey.CreateSubKey("Control");
                objRegKey.CreateSubKey("Implemented Categories\\{40FC6ED4-2438-11CF-A3DB-080036F12502}");

                objRegKey.CreateSubKey("MiscStatus").SetValue("", "131457");

                // Records the type library GUID of the whole assembly, also in braced form.
                objRegKey.CreateSubKey("TypeLib").SetValue("",
                System.Runtime.InteropServices.Marshal.GetTypeLibGuidForAssembly(
                type.Assembly).ToString("B"));
                Version oAssemblyVersion = type.Assembly.GetName().Version;
                System.Globalization.CultureInfo oCI = System.Globalization.CultureInfo.InvariantCulture;
                objRegKey.CreateSubKey("Version").SetValue("",
                oAssemblyVersion.Major.ToString(oCI) + "." + oAssemblyVersion.Minor.ToString(oCI));
                objRegKey.Close();
            }
            catch (System.Security.SecurityException)
            {        
            }
        }

        /// <summary>
        /// Function to unregister this class as a COM Object from the client machine
        /// </summary>
        /// <param name="type">Type</param>
        [System.Runtime.InteropServices.ComUnregisterFunction]
        [System.Runtime.InteropServices.ComVisible(false)]
        private static void Unregisterfunction(Type type)
        {
            // Removes the class's whole CLSID key tree. DeleteSubKeyTree throws ArgumentException
            // when the key does not exist, so unregistering twice completes quietly, as does
            // lacking rights.
            try
            {
                Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (System.ArgumentException)
            {
            }
        }
        #endregion

        #region [Iview Implementation]
        /// <summary>
        /// It unregisters the control from the Applet Item Manager
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Destroy()
        {
            // Cleanup sets the item handler to null, so after cleanup this does not request a
            // close. Otherwise it asks the frame to close the view under its invoke id.
            if (dtgCtrlItemHandler1 != null)
            {
                objSvItems.CloseActivex(this.strInvokeID);
            }
            return ViewResult.Passed;
        }

        /// <summary>
        /// It hides the control
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Hide()
        {
            // Nothing to do on hide or show; both report success to the frame.
            return ViewResult.Passed;
        }
        /// <summary>
        /// It gets called when the AppletItem changes in the Applet Item Manager
        /// </summary>
        /// <param name="lAppletItemHandle">int</param>
        /// <param name="bShadowValue">bool</param>
        /// <param name="lStateInfo">int</param>
        /// <param name="lUserlong">int</param>
        /// <returns>ViewResult</returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Unknown handles and unnamed items are ignored. Any exception is logged and still
            // answered with Passed, so one failing notification does not stop the frame.
            try
            {
                DTGSVItem objItem = objSvItems.GetItemByHandle(lAppletItemHandle);
                if (objItem == null || objItem.ItemName == null)
                {
                    return ViewResult.Passed;
                }
                // The current value is read once here for the switch. The Connect case reads its
                // value again by name.
                Object objItemValue = objSvItems.GetItemCurrentValue(objItem);
                switch (objItem.ItemName)
                {
                    case "&&private&&Connect":
                        {
                            // The item value is converted to a 16-bit integer and then cast to
                            // ConnectState. Only PhysicallyConnected counts as connected elsewhere
                            // in this class.
                            connectState = (ConnectState)Convert.ToInt16(objSvItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCultureInfo.NumberFormat);
                            if (connectState == ConnectState.PhysicallyConnected)
                            {
                                // Notifications may arrive on a non-UI thread. BeginInvoke queues
                                // CheckAccess without waiting, so header-bar state may change
                                // after this handler has returned.
                                if (InvokeRequired)
                                {
                                    BeginInvoke(new MethodInvoker(this.CheckAccess));
                                }
                                else
                                {
                                    this.CheckAccess();
                                }
                                
                                // The suffix follows the current data source, not the connection.
                                // A connected view that still shows database data is titled
                                // offline.
                                if (blnDevice)
                                {
                                    strConnectState = " - " + objAlwaysView.LoadResString("DTM_ONLINE");
                                }
                                else
                                {
                                    strConnectState = " - " + objAlwaysView.LoadResString("DTM_OFFLINE"); 
                                }                             
                            }
                            else
                            {
                                // On any state other than physically connected, the device buttons
                                // are disabled and the data source item is forced back to
                                // DATABASE.
                                dtgHeaderBar1.EnableToDeviceButton = false;
                                dtgHeaderBar1.EnableFromDeviceButton = false;
                                dtgHeaderBar1.EnableButtonDevice = false;
                                this.strConnectState = " - " + objAlwaysView.LoadResString("DTM_OFFLINE");
                                objSvItems.PutItemValue("&&private&&CurrentSource", DataSource.DATABASE);
                            }
                            // The title is refreshed after either branch so the new online or
                            // offline suffix shows at once.
                            if (InvokeRequired)
                            {
                                BeginInvoke(new MethodInvoker(this.UpdateDisplay));
                            }
                            else
                            {
                                this.UpdateDisplay();
                            }
                            // The curves page follows the connection too. It does not exist yet
                            // while Init registers this view.
                            if (this.userDefinedCurves1 != null)
                            {
                                this.userDefinedCurves1.CheckAcess(connectState == ConnectState.PhysicallyConnected);
                                this.userDefinedCurves1.IsFDTLocked(blnFdtLocked, connectState == ConnectState.PhysicallyConnected);
                            }
                            break;
                        }
                    case "&&private&&CurrentSource":
                        {
                            // A value of 2 marks the device as the data source. Every other value,
                            // including one that fails to convert, counts as database data.
                            this.dblDataSet = Convert.ToDouble(objItemValue, this.objCurrentCultureInfo);
                            if (dblDataSet == 2)
                            {
                                blnDevice = true;
                            }
                            else
                            {
                                blnDevice = false;
                            }
                            if (blnDevice)
                            {
                                strConnectState = " - " + objAlwaysView.LoadResString("DTM_ONLINE");
                            }
                            else
                            {
                                strConnectState = " - " + objAlwaysView.LoadResString("DTM_OFFLINE"); 
                            } 
                            // The header-bar source checkmarks and the title are both refreshed,
                            // each on the UI thread.
                            if (this.InvokeRequired)
                            {
                                BeginInvoke(new MethodInvoker(this.setDatasourceButton));
                            }
                            else
                            {
                                this.setDatasourceButton();
                            }
                            if (this.InvokeRequired)
                            {
                                BeginInvoke(new MethodInvoker(this.UpdateDisplay));
                            }
                            else
                            {
                                this.UpdateDisplay();
                            }

                            break;
                        }
                    // Both release items are handled the same way. When the value becomes true,
                    // blnDontSave is set so the later PrepareToRelease does not prompt, and the
                    // view asks to be closed.
                    case "&&private&&PreparetoReleaseComm":
                    case "&&private&&PreparetoRelease":
                        {
                            bool blnItemBoolValue = Convert.ToBoolean(objItemValue, objCurrentCultureInfo.NumberFormat);

                            if (blnItemBoolValue == true)
                            {
                                this.blnDontSave = true;
                                objSvItems.CloseActivex(this.strInvokeID);
                            }
                            break;
                        }
                    case "&&private_Fdt&&Locked":   //Exclusive Editing
                        {
                            // The lock state is stored before CheckAccess runs, because
                            // CheckAccess reads blnFdtLocked.
                            blnFdtLocked = Convert.ToBoolean(objItemValue, this.objCurrentCultureInfo.NumberFormat);
                            if (this.InvokeRequired)
                            {

                                // BeginInvoke followed by EndInvoke blocks this thread until
                                // CheckAccess has finished on the UI thread. The button state is
                                // therefore settled before the curves page is updated below.
                                MethodInvoker mi = new MethodInvoker(() => { this.CheckAccess(); });
                                IAsyncResult asynId = BeginInvoke(mi);
                                EndInvoke(asynId);
                            }
                            else
                            {
                                this.CheckAccess();
                            }
                            if (this.userDefinedCurves1 != null)
                            {
                                this.userDefinedCurves1.CheckAcess(connectState == ConnectState.PhysicallyConnected);
                                this.userDefinedCurves1.IsFDTLocked(blnFdtLocked, connectState == ConnectState.PhysicallyConnected);
                            }
                            break;
                        }
                }
                return ViewResult.Passed;
            }
            catch(Exception ex)
            {
                DebugTrace.LogError(strComponentName, ex.Message + "  " + ex.StackTrace);
                return ViewResult.Passed;
            }
        }
        /// <summary>
        /// It gets called by the FDT Frame When the AppletItemManager tries to load the control 
        /// Depending on the implementation it can register to one or more AppletItems in this method 
        /// </summary>
        /// <param name="lViewHandle">int</param>
        /// <param name="clsAppletItemManager">IAppletItemManager</param>
        /// <returns>ViewResult</returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Runs after Init has set objAlwaysView. It creates objSvItems, registers the private
            // applet items, fetches three frame item handles, applies the access check and
            // subscribes to always-view events. A NullReferenceException closes the view and
            // reports Failed.
            try
            {
                // Overwritten by each register call below; the initial value is only a
                // placeholder.
                GeneralCodes objRetVal = GeneralCodes.UnknownError;

                // Must come first: the item handler, RegisterFDTItems and every later Register
                // call work through this wrapper.
                this.objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                this.dtgCtrlItemHandler1.Register(clsAppletItemManager, this);
                this.objAppletItemManager = clsAppletItemManager;
                this.objDlg = Dlg.GetInstance;

                // This is the only registration whose failure stops the view. The items below only
                // log a failure and continue.
                if (objSvItems.RegisterFDTItems() == false)
                {
                    return ViewResult.Failed;
                }

                // Needs objAlwaysView, which Init sets before the frame calls here. NotifyChanged
                // conversions depend on this culture.
                this.objCurrentCultureInfo = new System.Globalization.CultureInfo(objAlwaysView.GetCountryCode);

                // Private items that drive NotifyChanged: data source, connection, the two release
                // requests and the exclusive-editing lock.
                if (this.objSvItems.Register(DataTypeId.ObjectReference, "&&private&&CurrentSource", false, DTGSVItemType.PRIVATE) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item connect");
                }

                if (this.objSvItems.Register(DataTypeId.ObjectReference, "&&private&&Connect", false, DTGSVItemType.PRIVATE) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item connect");
                }

                if (this.objSvItems.Register(DataTypeId.Bool, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.PRIVATE) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE_COMM");
                }

                if (this.objSvItems.Register(DataTypeId.Bool, "&&private&&PreparetoRelease", false, DTGSVItemType.PRIVATE) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register private applet item PRIV_APPLETITEM_PREPARE_TO_RELEASE");
                }

                if (this.objSvItems.Register(DataTypeId.Bool, "&&private_Fdt&&Locked", false, DTGSVItemType.PRIVATE) == null) //Exclusive Editing
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register the Private Applet Item FDT LOCKED");
                }

                // PRIMARY_FIXED_CURRENT is registered without a shadow value and PRIMARY_CURR with
                // one. PutInSimulationMode and OnSimlnRead read them with the same flags.
                if (this.objSvItems.Register(DataTypeId.IEEE_Float, "PRIMARY_FIXED_CURRENT", false, DTGSVItemType.PRIVATE) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register SVD Object PRIMARY_FIXED_CURRENT with shadow value false");
                }

                if (this.objSvItems.Register(DataTypeId.IEEE_Float, "PRIMARY_CURR", true, DTGSVItemType.PRIVATE) == null)
                {
                    DebugTrace.LogError(this.strComponentName, "Failed to Register SVD Object PRIMARY_CURR with shadow value true");
                }

                // The three frame items are registered only to obtain their handles in the ref
                // fields, and are unregistered again below. AboutToolStripMenuItem_Click later
                // writes through the stored handles.
                objRetVal = this.objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", false, lViewHandle, ref this.intFDTInvokeIdHdl, 0, 0);
                if (objRetVal != GeneralCodes.OK)
                {
                    this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Debug, "Registering AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
                }

                objRetVal = this.objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", false, lViewHandle, ref this.intFDTActiveXViewNameHdl, 0, 0);
                if (objRetVal != GeneralCodes.OK)
                {
                    this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Debug, "Registering AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }

                objRetVal = this.objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", false, lViewHandle, ref this.intFDTOperationHdl, 0, 0);
                if (objRetVal != GeneralCodes.OK)
                {
                    this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Debug, "Registering AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }

                objRetVal = (GeneralCodes)this.objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTInvokeIdHdl, false);
                if (objRetVal != GeneralCodes.OK)
                {
                    this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Debug, "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");
                }

                objRetVal = (GeneralCodes)this.objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTActiveXViewNameHdl, false);
                if (objRetVal != GeneralCodes.OK)
                {
                    this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Debug, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }

                objRetVal = (GeneralCodes)this.objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, this.intFDTOperationHdl, false);
                if (objRetVal != GeneralCodes.OK)
                {
                    this.objDlg.DTGErrorMsg(this.strComponentName, SeverityLevel.Debug, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                }

                // CheckAccess and RegisterEvent both touch UI and always-view state, so each is
                // run on the UI thread and waited for with EndInvoke.
                if (this.InvokeRequired)
                {
                    MethodInvoker mi = new MethodInvoker(() => { this.CheckAccess(); });
                    IAsyncResult asynId = BeginInvoke(mi);
                    EndInvoke(asynId);
                }
                else
                {
                    this.CheckAccess();
                }

                if (this.InvokeRequired)
                {
                    MethodInvoker mii = new MethodInvoker(() => { this.RegisterEvent(); });
                    IAsyncResult asynId = BeginInvoke(mii);
                    EndInvoke(asynId);
                }
                else
                {
                    this.RegisterEvent();
                }

                return ViewResult.Passed;

            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex);
                return ViewResult.Failed;
            }
        }

        /// <summary>
        /// It shows the control
        /// </summary>
        /// <returns>ViewResult</returns>
        ViewResult IView.Show()
        {
            return ViewResult.Passed;
        }

        /// <summary>
        /// Register the all the User form Implemented in this control with the FDT frame
        /// </summary>
        private void RegisterChildGUIs()
        {
            // Needs objAlwaysView and objSvItems to be set. The pages are registered with the
            // applet item manager and unregistered again in Cleanup.
            this.parameter_Setup1.SetAlwaysViewObject(objAlwaysView);
            // The three pages register as views of their own, so the applet item manager notifies
            // them directly. Cleanup unregisters the same three.
            this.objSvItems.AppletItemManager.fncRegisterView(this.sensorConfiguration1);
            this.objSvItems.AppletItemManager.fncRegisterView(this.parameter_Setup1);
            this.userDefinedCurves1.SetAlwaysViewObject(objAlwaysView);
            this.objSvItems.AppletItemManager.fncRegisterView(this.userDefinedCurves1);
            // NotifyChanged skipped the curves page while it was missing, so it receives the
            // current connection and lock state here.
            this.userDefinedCurves1.CheckAcess(connectState == ConnectState.PhysicallyConnected);
            this.userDefinedCurves1.IsFDTLocked(blnFdtLocked, connectState == ConnectState.PhysicallyConnected);
        }

        /// <summary>
        /// Creates the child screens and adds them to the main panel
        /// </summary>
        private void GetAlltheScreens()
        {
            // The pages are created hidden and share panelMain, and ShowControl makes one of them
            // visible at a time. Dock Fill overrides the location and size set here.
            sensorConfiguration1 = new SensorConfiguration();
            // The page raises this whenever it shows or hides its drift monitoring group; the
            // group lives on the page, so the host has nothing more to do with it.
            sensorConfiguration1.OnDriftChanged += delegate { };
            parameter_Setup1 = new Parameter_Setup();
            communication1 = new Communication();
            userDefinedCurves1 = new UserDefinedCurves();
            // Resets the shared panel's scroll offset before the pages are added.
            panelMain.AutoScrollPosition = new Point(0,0);
            sensorConfiguration1.BackColor = Color.FromArgb(240, 240, 240);
            sensorConfiguration1.Location = new Point(18, 11);
            sensorConfiguration1.Size = new Size(615, 384);
            sensorConfiguration1.Dock = DockStyle.Fill;
            sensorConfiguration1.TabIndex = 1;
            sensorConfiguration1.AutoScroll = true;

            parameter_Setup1.BackColor = Color.FromArgb(240, 240, 240);
            parameter_Setup1.Location = new Point(18, 11);
            parameter_Setup1.Size = new Size(615, 384);
            parameter_Setup1.TabIndex = 2;
            parameter_Setup1.AutoScroll = true;
            parameter_Setup1.Dock = DockStyle.Fill;
          

            communication1.BackColor = Color.FromArgb(240, 240, 240);
            communication1.Location = new Point(18, 11);
            communication1.Size = new Size(615, 384);
            communication1.TabIndex = 3;
            communication1.Dock = DockStyle.Fill;
           

            // All pages start hidden; Init leaves the overview panel showing until the user picks
            // a page.
            this.sensorConfiguration1.Visible = false;
            this.parameter_Setup1.Visible = false;
            this.communication1.Visible = false;

            this.panelMain.Controls.Add(sensorConfiguration1);
            this.panelMain.Controls.Add(parameter_Setup1);
            this.panelMain.Controls.Add(communication1);

            // The curves page is added last and, like the others, fills panelMain.
            userDefinedCurves1.Dock = DockStyle.Fill;
            this.userDefinedCurves1.Visible = false;
            this.panelMain.Controls.Add(userDefinedCurves1);
        }

        /// <summary>
        /// Function used to perform the access level check of the Instance
        /// </summary> 
        private void CheckAccess()
        {
            // Read-only mode applies when the view is locked or the user is neither ADVANCED nor
            // MAINTENANCE. Then only button 4 stays, which CancelButtonClick handles as Close, and
            // printing and saving to database are disabled. The else branch leaves those print and
            // save items untouched.
            if (blnFdtLocked || ((objAlwaysView.UserLevel != SV4USER.ADVANCED) && (objAlwaysView.UserLevel != SV4USER.MAINTENANCE)))
            {
                this.dtgButtonControl1.ShowButton1 = false;
                this.dtgButtonControl1.ShowButton2 = false;
                this.dtgButtonControl1.ShowButton3 = false;
                this.dtgButtonControl1.ShowButton4 = true;
                this.dtgButtonControl1.Button4Enabled = true;
                this.dtgHeaderBar1.HeaderBarToolStripPrintButton.Enabled = false;
                this.dtgHeaderBar1.PrintToolStripMenuItem.Enabled = false;
                this.dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.dtgButtonControl1.ShowButton1 = true;
                this.dtgButtonControl1.ShowButton2 = true;
                this.dtgButtonControl1.ShowButton3 = true;
                this.dtgButtonControl1.ShowButton4 = false;
                this.dtgButtonControl1.Button4Enabled = false;
            }

            // The device buttons are changed only while physically connected. ADVANCED and
            // MAINTENANCE get all three buttons. OPERATOR gets reading and the device source but
            // not writing. Any other level loses reading and writing but keeps the device source
            // button as it was.
            if (connectState == ConnectState.PhysicallyConnected)
            {
                if (objAlwaysView.UserLevel == SV4USER.ADVANCED || objAlwaysView.UserLevel == SV4USER.MAINTENANCE)
                {
                    dtgHeaderBar1.EnableToDeviceButton = true;
                    dtgHeaderBar1.EnableFromDeviceButton = true;
                    dtgHeaderBar1.EnableButtonDevice = true;
                }
                else if (objAlwaysView.UserLevel == SV4USER.OPERATOR)
                {
                    dtgHeaderBar1.EnableFromDeviceButton = true;
                    dtgHeaderBar1.EnableToDeviceButton = false;
                    dtgHeaderBar1.EnableButtonDevice = true;
                }
                else
                {
                    dtgHeaderBar1.EnableFromDeviceButton = false;
                    dtgHeaderBar1.EnableToDeviceButton = false;
                }
                // The lock always wins over the user level for writing. For example, a MAINTENANCE
                // user on a locked view can read from the device but not write to it.
                if (blnFdtLocked) 
                {
                    dtgHeaderBar1.EnableToDeviceButton = false; 
                }                          
            }
        }

        /// <summary>
        /// This function saves the data to Database & Device
        /// </summary>
        private void SaveChanges(Enum_Caller caller,string sequanceName)
        {
            // Decides by the handler's modified state. INVALID asks whether to discard;
            // BEFORE_COMMITED acts by caller; COMMITED and every other state only mark the data as
            // saved. Every path except Apply closes the view when it finishes with data dealt
            // with.
            try
            {
                DataState objDataState = dtgCtrlItemHandler1.ControlDataModifiedStatus();
                DialogResult result = DialogResult.None;
                switch (objDataState)
                {
                    case DataState.INVALID:
                         {
                             result = objDlg.DTGMessageBox(objAlwaysView.LoadResString("DTM_MBOX_INVALIDDATA"), MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0,
                                objAlwaysView.LoadResString("DTM_INVALID_DATA"), "", 0);
                             // Answering Yes discards the invalid edits and closes, unless the
                             // call came from Apply. Answering No keeps the edits and the view
                             // stays open.
                             if (result == DialogResult.Yes)
                             {
                                 dtgCtrlItemHandler1.DiscardDataChanges();
                                 blnDontSave = true;
                                 if (caller != Enum_Caller.Apply)
                                 {
                                     this.objSvItems.CloseActivex(this.strInvokeID);
                                 }
                             }
                             break;
                         }
                    // The caller decides. CloseGUI asks whether to save; Apply commits in place;
                    // OK commits and closes through ConditionalClose. Enum_Caller.Cancel has no
                    // branch, so it does nothing here.
                    case DataState.BEFORE_COMMITED:
                         {
                             result = DialogResult.None;
                             switch (caller)
                             {
                                 case Enum_Caller.CloseGUI:
                                     result = objDlg.DTGMessageBox(objAlwaysView.LoadResString(@"DTM_SAVE_CHANGES"), MessageBoxButtons.YesNo,
                                          MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0,
                                          objAlwaysView.LoadResString("DTM_CHANGED_DATA"), "", 0);
                                     if (result == DialogResult.Yes)
                                     {
                                         ConditionalClose(caller,sequanceName);
                                     }
                                     else
                                     {
                                         // Declining to save on close throws away the uncommitted
                                         // edits.
                                         this.dtgCtrlItemHandler1.DiscardDataChanges();
                                     }
                                    
                                     break;
                                 case Enum_Caller.Apply:
                                    
                                    dtgCtrlItemHandler1.CommitDataChanges();
                                    // After committing to the instance data set, database data is
                                    // compared with the device data set.
                                    if (dblDataSet == (double)DataSource.DATABASE)
                                    {
                                        this.objSvItems.CompareDeviceAndInstanceDataset();

                                    }
                                    if (dblDataSet == (double)DataSource.DEVICE)
                                    {
                                        // When the data source is the device, a write-protected
                                        // device only gets the warning message. Otherwise the
                                        // download sequence starts, unless PutInSimulationMode
                                        // starts the simulation read instead.
                                        if (objAlwaysView.IsWriteProtcted)
                                        {
                                            objDlg.DTGMessageBox(objAlwaysView.LoadResString("30007"), MessageBoxButtons.OK,
                                                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly,
                                                objAlwaysView.LoadResString("DTM_AM_TTH200_TTF200_TSPXXX_TSA101"), "", 0);
                                        }
                                        else
                                        {
                                            if (PutInSimulationMode() == false)
                                            {
                                                objAlwaysView.StartSequence(sequanceName, false);
                                            }
                                          
                                        }
                                    }
                                     
                                     break;
                                 case Enum_Caller.OK:
                                    ConditionalClose(caller, sequanceName);
                                     break;
                             }
                             break;
                         }
                    case DataState.COMMITED:
                         {
                             // Data already committed: nothing is left to save, so the view only
                             // marks itself saved and closes, except for Apply.
                             blnDontSave = true;
                             if (caller != Enum_Caller.Apply)
                             {
                                 this.objSvItems.CloseActivex(this.strInvokeID);
                             }
                             break;
                         }
                    default:
                         {
                             blnDontSave = true;
                             if (caller != Enum_Caller.Apply)
                             {
                                 this.objSvItems.CloseActivex(this.strInvokeID);
                             }
                             break;
                         }
                }
            }
            catch (NullReferenceException ex)
            {
                // A null reference anywhere in the save path reports DTM_UPDATE_FAILED and closes
                // the view.
                CloseOnError(ex,"DTM_UPDATE_FAILED");
            }
        }

        /// <summary>
        /// Commits the edits, then offers to send them to the device. OK gets Yes/No/Cancel,
        /// CloseGUI gets Yes/No, and other callers get no question. For OK the view then closes
        /// unless Cancel was chosen.
        /// </summary>
        private void ConditionalClose(Enum_Caller caller, string sequanceName)
        {
            DialogResult result = DialogResult.None;
            dtgCtrlItemHandler1.CommitDataChanges();
            if (dblDataSet == (double)DataSource.DATABASE)
            {
                this.objSvItems.CompareDeviceAndInstanceDataset();
            }
            // Connected case. For example, with source DATABASE, Yes queues the download and No
            // queues nothing. With source DEVICE the download is queued whatever the answer, and
            // Yes first saves to the database.
            if (objAlwaysView.IsConnected)
            {
                if (caller == Enum_Caller.OK)
                {
                    result = objDlg.DTGMessageBox(objAlwaysView.LoadResString(@"DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNoCancel,
                         MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0,
                         objAlwaysView.LoadResString(@"DTM_SYNC"), "", 0);
                }
                else if (caller == Enum_Caller.CloseGUI)
                {
                    result = objDlg.DTGMessageBox(objAlwaysView.LoadResString(@"DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0,
                                  objAlwaysView.LoadResString(@"DTM_SYNC"), "", 0);
                }
                if (result == DialogResult.Yes)
                {
                    if (dblDataSet == (double)DataSource.DATABASE)
                    {
                        objAlwaysView.StartSequenceInQueue(sequanceName);
                    }
                    else
                        if (dblDataSet == (double)DataSource.DEVICE)
                        {
                            objSvItems.SaveToDatabase("");
                            // Blocks the calling thread for 700 ms between the database save and
                            // queueing the download.
                            Thread.Sleep(700);
                            objAlwaysView.StartSequenceInQueue(sequanceName);
                        }
                }
                else
                    if (dblDataSet == (double)DataSource.DEVICE)
                    {
                        objAlwaysView.StartSequenceInQueue(sequanceName);
                    }

            }
            else
            {
                result = DialogResult.None;
                // Not connected: the question is asked only when a communication channel is set.
                // Yes then queues the download regardless of the data source.
                if (objAlwaysView.IsCommunicationSet())
                {
                    if (caller == Enum_Caller.OK)
                    {
                        result = objDlg.DTGMessageBox(objAlwaysView.LoadResString(@"DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNoCancel,
                                  MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0,
                                  objAlwaysView.LoadResString(@"DTM_SYNC"), "", 0);
                    }
                    else if (caller == Enum_Caller.CloseGUI)
                    {
                        result = objDlg.DTGMessageBox(objAlwaysView.LoadResString(@"DTM_SYNC_DATASET_DEVICE"), MessageBoxButtons.YesNo,
                                  MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, 0,
                                  objAlwaysView.LoadResString(@"DTM_SYNC"), "", 0);
                    }
                    if (result == DialogResult.Yes)
                    {
                        objAlwaysView.StartSequenceInQueue(sequanceName);
                    }
                }
            }
            if (caller == Enum_Caller.OK)
            {
                // Cancel leaves the view open with its committed data. Any other answer, or no
                // question at all, closes the view.
                if (result != DialogResult.Cancel)
                {
                    this.blnDontSave = true;
                    this.objSvItems.CloseActivex(this.strInvokeID);
                }
            }
        }

        /// <summary>
        /// Handles the OnDBClicked event of the hdr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnDBClicked(object sender, EventArgs e)
        {
            // Switches the data source to the database. Nothing happens when it is already
            // DATABASE or when the load fails. Only after the source item is set are the success
            // message and the header checkmarks updated.
            try
            {
                GeneralCodes objRetVal = GeneralCodes.UnknownError;
                if (this.dblDataSet == (double)DataSource.DATABASE)
                {
                    return;
                }
                if (this.objSvItems.LoadFromDatabase("") != GeneralCodes.OK)
                {
                    return;
                }
                objRetVal = this.objSvItems.PutItemValue("&&private&&CurrentSource", (double)DataSource.DATABASE);
                if (objRetVal == GeneralCodes.OK)
                {
                    this.objDlg.DTGErrorMsg(this.objAlwaysView.LoadResString("DTM_PARAMETERIZE"), SeverityLevel.Information, this.objAlwaysView.LoadResString("DTM_EBOX_S"));
                    this.dtgHeaderBar1.CheckDevice = false;
                    this.dtgHeaderBar1.CheckDataBase = true;
                }
                else
                {
                    this.objDlg.DTGErrorMsg(this.objAlwaysView.LoadResString("DTM_PARAMETERIZE"), SeverityLevel.Error, this.objAlwaysView.LoadResString("DTM_EBOX_F"));
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex,"DTM_UPDATE_FAILED");
            }

        }
        /// <summary>
        /// Handles the OnDVCClicked event of the hdr control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnDVCClicked(object sender, EventArgs e)
        {
            // Mirror of OnDBClicked for the device: loads from the device, sets the source item to
            // DEVICE, reports the result and moves the checkmark to the device button.
            try
            {
                GeneralCodes objRetVal = GeneralCodes.UnknownError;
                if (this.dblDataSet == (double)DataSource.DEVICE)
                {
                    return;
                }
                if (this.objSvItems.LoadFromDevice("") != GeneralCodes.OK)
                {
                    return;
                }
                objRetVal = this.objSvItems.PutItemValue("&&private&&CurrentSource", (double)DataSource.DEVICE);
                if (objRetVal == GeneralCodes.OK)
                {
                    this.objDlg.DTGErrorMsg(this.objAlwaysView.LoadResString("DTM_PARAMETERIZE"), SeverityLevel.Information, this.objAlwaysView.LoadResString("DTM_EBOX_SDEV"));
                    this.dtgHeaderBar1.CheckDevice = true;
                    this.dtgHeaderBar1.CheckDataBase = false;
                }
                else
                {
                    this.objDlg.DTGErrorMsg(this.objAlwaysView.LoadResString("DTM_PARAMETERIZE"), SeverityLevel.Error, this.objAlwaysView.LoadResString("DTM_EBOX_FDEV"));
                    return;
                }
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex,"DTM_UPDATE_FAILED");
            } 
        }

        /// <summary>
        /// Shows and Hides Header Bar Menus
        /// </summary>
        private void ShowHeaderBar()
        {
            // Maps the tool bar and identification menu checks to one header-bar display property
            // per case: both checked clears ShowMenuAndIdent, tool bar only sets ShowMenuAndTool,
            // identification only sets ShowMenuAndIdent, and neither sets ShowOnlyMenuBar.
            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == CheckState.Checked)
            {
                if (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Checked)
                {
                    dtgHeaderBar1.ShowMenuAndIdent = false;
                }
                else
                {
                    dtgHeaderBar1.ShowMenuAndTool = true;
                }
            }
            else
            {
                if (dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == CheckState.Unchecked)
                {

                    dtgHeaderBar1.ShowOnlyMenuBar = true;
                }
                else
                {
                    dtgHeaderBar1.ShowMenuAndIdent = true;
                }
            }
        }

        /// <summary>
        /// freeup resources
        /// </summary>
        private void Cleanup()
        {
            // Unsubscribes the always-view events, unregisters the item handler and drops the
            // frame references. The finally block runs even on a repeated call, but objSvItems is
            // already null by then, so views are unregistered and the wrapper disposed only once.
            try
            {
                if (this.blnDisposed)
                {
                    return;
                }
                this.objAlwaysView.OnCultureChanged -= new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
                this.objAlwaysView.OnSimlnOff -= new EventHandler<EventArgs>(objAlwaysView_OnSimlnOff);
                this.objAlwaysView.OnSimlnRead -= new EventHandler<EventArgs>(objAlwaysView_OnSimlnRead);
                //unregister the applet items
                if (this.dtgCtrlItemHandler1 != null)
                {
                    this.dtgCtrlItemHandler1.UnRegister();
                }
                this.objFDTManagerRef = null;
                this.objAlwaysView = null;
                this.dtgCtrlItemHandler1 = null;
                this.blnDisposed = true;
                this.objDlg = null;
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, "Exception:" + ex.Message + ex.StackTrace);
            }
            finally
            {
                if (this.objSvItems != null)
                {
                    // The three pages are unregistered before this view itself, the reverse of
                    // registration, and only then is the wrapper disposed.
                    this.objSvItems.AppletItemManager.fncUnRegisterView(this.parameter_Setup1);
                    this.objSvItems.AppletItemManager.fncUnRegisterView(this.sensorConfiguration1);
                    this.objSvItems.AppletItemManager.fncUnRegisterView(this.userDefinedCurves1);
                    this.objSvItems.AppletItemManager.fncUnRegisterView(this);
                    this.objSvItems.Dispose();
                    this.objSvItems = null;
                }
            }
        }

        /// <summary>
        /// Shows and Hides the left tree control for Navigation
        /// </summary>
        /// <param name="Show">if set to <c>true</c> [show].</param>
        private void ShowNavigation(Boolean Show)
        {
            // Collapsing Panel1 hides the navigation tree and gives its width to the page area.
            if (!Show)
            {
                splitContainer1.Panel1Collapsed = true;
            }
            else
            {
                splitContainer1.Panel1Collapsed = false;
            }

        }

        /// <summary>
        /// Handles the Click event of the ToolBarToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only re-evaluates the header layout; the menu item toggles its own check state.
            ShowHeaderBar();
        }
        /// <summary>
        /// Handles the Click event of the IdentficationToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the menu item's check to the identification button before recalculating the
            // layout, so both stay in step.
            if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked == true)
            {
                dtgHeaderBar1.CheckIdentificationButton = true;
            }
            else
            {
                dtgHeaderBar1.CheckIdentificationButton = false;
            }
            ShowHeaderBar();
        }

        /// <summary>
        /// Handles the HeaderClick event of the dtgHeaderBar1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // Reverse direction: the header button's state is copied onto the menu item, then the
            // layout is recalculated.
            if (dtgHeaderBar1.CheckIdentificationButton == true)
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;
            }

            ShowHeaderBar();
        }

        /// <summary>
        /// Handles the Click event of the NavigationToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the navigation button in step with the menu item and shows or hides the tree
            // to match.
            if (dtgHeaderBar1.NavigationToolStripMenuItem.Checked == true)
            {
                dtgHeaderBar1.CheckNavigationButton = true;
                ShowNavigation(true);
            }
            else
            {
                dtgHeaderBar1.CheckNavigationButton = false;
                ShowNavigation(false);
            }
        }

        /// <summary>
        /// Shows the help of the DTM.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void HelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The help file name comes from the item wrapper, and the always view's country
                // code, converted to an integer, selects the language. A null reference shows the
                // ERROR_HELP message and is logged.
                string fileName = objSvItems.FetchHelpFileName();
                objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), fileName);
            }
            catch (NullReferenceException ex)
            {
                objDlg.DTGErrorMsg(strComponentName, SeverityLevel.Error, objAlwaysView.LoadResString("ERROR_HELP"));
                DebugTrace.LogError(this.strComponentName, "Exception:" + ex.Message);
                DebugTrace.LogError(this.strComponentName, "Stack Trace :" + ex.StackTrace);
            }

        }

        /// <summary>
        /// Sets the last selected node to bold.
        /// </summary>
        private void BoldNode()
        {
            // Uses the control's font rather than the node's, so the bold node also picks up the
            // control's font family and size.
            lastSelectedNode.Font = new Font(this.Font, FontStyle.Bold);
        }

        /// <summary>
        /// Shows the control.
        /// </summary>
        /// <param name="controlName">Name of the control.</param>
        internal void ShowControl(string controlName)
        {
            // Records the page name first, because UpdateDisplay reads strControlName to build the
            // title. Each branch then resets the scroll, refreshes the title and the page's
            // strings, shows one page and hides the rest.
            try
            {
                this.strControlName = controlName;
                // The curves page is hidden unless its own branch below shows it.
                this.userDefinedCurves1.Visible = false;
                if (controlName.Equals(paraOverview))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    this.panelOverview.Visible = true;
                    this.panelOverview.BringToFront();
                    this.sensorConfiguration1.Visible = false;
                    this.communication1.Visible = false;
                    this.parameter_Setup1.Visible = false;
                    this.panelOverview.AutoScroll = true;
                }
                else if (controlName.Equals(paraSensorConfig))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    sensorConfiguration1.RefreshStrings(objAlwaysView);
                    this.sensorConfiguration1.Visible = true;
                    this.sensorConfiguration1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.communication1.Visible = false;
                    this.parameter_Setup1.Visible = false;
                }
                else if (controlName.Equals(paraSensor))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    sensorConfiguration1.RefreshStrings(objAlwaysView);
                    this.sensorConfiguration1.Visible = true;
                    this.sensorConfiguration1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.communication1.Visible = false;
                    this.parameter_Setup1.Visible = false;
                }
                else if (controlName.Equals(paraParameterSetup))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    parameter_Setup1.RefreshStrings(objAlwaysView);
                    this.parameter_Setup1.Visible = true;
                    this.parameter_Setup1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.communication1.Visible = false;
                    this.sensorConfiguration1.Visible = false;
                }
                else if (controlName.Equals(paraMeasurementType))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    parameter_Setup1.RefreshStrings(objAlwaysView);
                    this.parameter_Setup1.Visible = true;
                    this.parameter_Setup1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.communication1.Visible = false;
                    this.sensorConfiguration1.Visible = false;
                }
                else if (controlName.Equals(paraCurrentOutput))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    parameter_Setup1.RefreshStrings(objAlwaysView);
                    this.parameter_Setup1.Visible = true;
                    this.parameter_Setup1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.communication1.Visible = false;
                    this.sensorConfiguration1.Visible = false;
                }
                else if (controlName.Equals(paraSensor1))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    parameter_Setup1.RefreshStrings(objAlwaysView);
                    this.parameter_Setup1.Visible = true;
                    this.parameter_Setup1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.communication1.Visible = false;
                    this.sensorConfiguration1.Visible = false;
                }
                else if (controlName.Equals(paraCommunication))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    communication1.RefreshStrings(objAlwaysView);
                    this.communication1.Visible = true;
                    this.communication1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.sensorConfiguration1.Visible = false;
                    this.parameter_Setup1.Visible = false;
                }
                else if (controlName.Equals(paraComMeasurementType))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    communication1.RefreshStrings(objAlwaysView);
                    this.communication1.Visible = true;
                    this.communication1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.sensorConfiguration1.Visible = false;
                    this.parameter_Setup1.Visible = false;
                }
                // This test starts a separate chain, so it runs even after a branch above has
                // matched. For names that are neither the device variable name nor a curve name,
                // it changes nothing.
                if (controlName.Equals(paraDeviceVarSel))
                {
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    communication1.RefreshStrings(objAlwaysView);
                    this.communication1.Visible = true;
                    this.communication1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.sensorConfiguration1.Visible = false;
                    this.parameter_Setup1.Visible = false;
                }
                else if (Array.IndexOf(paraUserCurves, controlName) > -1)
                {
                    // One page holds the five tables and the CVD coefficients; the name picks
                    // which of them it shows.
                    panelMain.AutoScrollPosition = new Point(0, 0);
                    this.UpdateDisplay();
                    this.userDefinedCurves1.Visible = true;
                    this.userDefinedCurves1.BringToFront();
                    this.panelOverview.Visible = false;
                    this.sensorConfiguration1.Visible = false;
                    this.parameter_Setup1.Visible = false;
                    this.communication1.Visible = false;
                    // The index selects the table. For example, the third curve name gives index 2
                    // and shows curve 3, and index 5, the CVD coefficients, falls to the default
                    // branch.
                    switch (Array.IndexOf(paraUserCurves, controlName))
                    {
                        case 0:
                            userDefinedCurves1.RefreshStringsCurve1(objAlwaysView);
                            userDefinedCurves1.ShowCurve1();
                            break;
                        case 1:
                            userDefinedCurves1.RefreshStringsCurve2(objAlwaysView);
                            userDefinedCurves1.ShowCurve2();
                            break;
                        case 2:
                            userDefinedCurves1.RefreshStringsCurve3(objAlwaysView);
                            userDefinedCurves1.ShowCurve3();
                            break;
                        case 3:
                            userDefinedCurves1.RefreshStringsCurve4(objAlwaysView);
                            userDefinedCurves1.ShowCurve4();
                            break;
                        case 4:
                            userDefinedCurves1.RefreshStringsCurve5(objAlwaysView);
                            userDefinedCurves1.ShowCurve5();
                            break;
                        default:
                            userDefinedCurves1.RefreshStringsCvdCoeff(objAlwaysView);
                            userDefinedCurves1.ShowCvdCoeff();
                            break;
                    }
                }
                // Only the root's direct children are searched. The matching node becomes
                // lastSelectedNode after the previous one is unbolded, so at most one child is
                // bold.
                foreach (RadTreeNode objNode in this.radTreeView1.Nodes[0].Nodes)
                {
                    if (objNode.Text == objAlwaysView.LoadResString(controlName))
                    {
                        if (lastSelectedNode != null)
                        {
                            lastSelectedNode.Font = new Font(lastSelectedNode.Font, FontStyle.Regular);
                        }
                        lastSelectedNode = objNode;
                        // The bolding may be queued to the UI thread, while the previous node is
                        // unbolded immediately.
                        if (InvokeRequired)
                        {
                            this.BeginInvoke(new MethodInvoker(BoldNode));
                        }
                        else
                        {
                            BoldNode();
                        } 

                        if (this.radTreeView1.Nodes.Count > 0)
                        {
                            // The root stays bold whenever a child is selected.
                            this.radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                        }
                        this.radTreeView1.InvalidateLayout();
                        break;
                    }
                }
            }
            catch (IndexOutOfRangeException ex)
            {
                CloseOnError(ex);
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex);
            }
        }
        #endregion

        #region [ Misc ]

        /// <summary>
        /// Handles the NodeMouseUp event of the radTreeView1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Telerik.WinControls.UI.RadTreeViewMouseEventArgs"/> instance containing the event data.</param>
        private void radTreeView1_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            try
            {
                // A click on the root only restores the previous selection. A click on the current
                // node, or on a direct child of it, changes nothing.
                if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(@"DTM_PARAMETERIZE"), true,  objCurrentCultureInfo) == 0)
                {
                    this.lastSelectedNode.Selected = true;
                    return;
                }
                if (e.Node == this.lastSelectedNode)
                {
                      return;
                }
                else if (e.Node.GetParentByDepth(e.Node.Level - 1) == this.lastSelectedNode)
                {
                    return;
                }
                else
                {
                    // Each branch matches either the clicked node's text or its parent's text, and
                    // passes the page name, not the sub-item name, to ShowControl. The first
                    // matching branch wins. The overview parent test uses the "OVERVIEW" key, and
                    // DTM_MEASURMENT_TYPE belongs to communication while DTM_MEASURMENT_TYPE1
                    // belongs to parameter setup.
                    if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeOverview),true, objCurrentCultureInfo) == 0 || 
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text, objAlwaysView.LoadResString("OVERVIEW"),true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraOverview);
                    }
                   
                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeSensorConfig),true,  objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text , objAlwaysView.LoadResString(ParameterizeSensorConfig),true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraSensorConfig);
                    }
                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeSensor), true, objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text, objAlwaysView.LoadResString(ParameterizeSensorConfig), true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraSensorConfig);
                    }
                   
                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeParameterSetup),true, objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text, objAlwaysView.LoadResString(ParameterizeParameterSetup),true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraParameterSetup);
                    }

                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString("DTM_MEASURMENT_TYPE1"), true, objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text, objAlwaysView.LoadResString(ParameterizeParameterSetup), true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraParameterSetup);
                    }
                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeCurrentOutput), true, objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text, objAlwaysView.LoadResString(ParameterizeParameterSetup), true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraParameterSetup);
                    }
                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeSensor1), true, objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text, objAlwaysView.LoadResString(ParameterizeParameterSetup), true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraParameterSetup);
                    }
                   
                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeCommunication), true, objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text, objAlwaysView.LoadResString(ParameterizeCommunication), true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraCommunication);
                    }
                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeMeasurementType), true, objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text, objAlwaysView.LoadResString(ParameterizeCommunication), true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraCommunication);
                    }
                    else if (string.Compare(e.Node.Text, objAlwaysView.LoadResString(ParameterizeDeviceVarSel), true, objCurrentCultureInfo) == 0 ||
                        (!string.IsNullOrEmpty(e.Node.GetParentByDepth(e.Node.Level - 1).Text) && string.Compare(e.Node.GetParentByDepth(e.Node.Level - 1).Text,objAlwaysView.LoadResString(ParameterizeCommunication),true, objCurrentCultureInfo) == 0))
                    {
                        this.ShowControl(paraCommunication);
                    }
                    else if (Array.IndexOf(paraUserCurves, e.Node.Text) > -1)
                    {
                        this.ShowControl(e.Node.Text);
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex);
            }
        }

        /// <summary>
        /// Selects the node.
        /// </summary>
        /// <param name="strCtrlName">Name of the string CTRL.</param>
        private void SelectNode(string strCtrlName)
        {
            // Like the highlighting in ShowControl, but it also selects the node and unbolds the
            // previous one using the control's font. A name with no matching first-level node
            // leaves the selection as it was.
            foreach (RadTreeNode objNode in this.radTreeView1.Nodes[0].Nodes)
            {
                if (objNode.Text.Equals(objAlwaysView.LoadResString(strCtrlName)))
                {
                    lastSelectedNode.Font = new Font(this.Font, FontStyle.Regular);
                    objNode.Font = new Font(this.Font, FontStyle.Bold);
                    lastSelectedNode = objNode;
                    objNode.Selected = true;
                    this.radTreeView1.InvalidateLayout();
                    break;
                }
            }
        }

        /// <summary>
        /// Displays an error message to the user & closses the form 
        /// </summary>
        /// <param name="ex">Exception thrown</param>
        private void CloseOnError(Exception ex, string messageID)
        {
            // Shows a fatal message with the given resource id, logs the exception and its stack,
            // then closes the view through the cancel path, which discards unsaved edits.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_PARAMETERIZE"), SeverityLevel.Fatal, objAlwaysView.LoadResString(messageID));
            DebugTrace.LogError(this.strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(this.strComponentName, "Stack Trace :" + ex.StackTrace);
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }
        private void CloseOnError(Exception ex)
        {
            // Same as the overload above, but with the generic DTM_FATAL_ERROR text.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_PARAMETERIZE"), SeverityLevel.Fatal, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            DebugTrace.LogError(this.strComponentName, "Exception:" + ex.Message);
            DebugTrace.LogError(this.strComponentName, "Stack Trace :" + ex.StackTrace);
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
        }

        /// <summary>
        /// Update the strings on all the child controls
        /// </summary>
        private void UpdateDisplay()
        {   
            // Title format: translated "Parameterize", the separator, the page name and
            // strConnectState. For example, on the communication page while online it reads
            // "<Parameterize><separator><Communication> - <Online>". A name that matches no group
            // leaves the title unchanged.
            if(strControlName.Equals(objAlwaysView.LoadResString(ParameterizeOverview))) 
            {
                this.dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_PARAMETERIZE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString(ParameterizeOverview) +strConnectState;
                this.RefreshStrings();
            }
            else if (strControlName.Equals(objAlwaysView.LoadResString(ParameterizeParameterSetup)) || strControlName.Equals(objAlwaysView.LoadResString(ParameterizeMeasurementType)) ||
                strControlName.Equals(objAlwaysView.LoadResString(ParameterizeCurrentOutput)) || strControlName.Equals(objAlwaysView.LoadResString(ParameterizeSensor)))
            {
                this.dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_PARAMETERIZE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString(ParameterizeParameterSetup) +strConnectState;
                this.parameter_Setup1.RefreshStrings(objAlwaysView);
            }
            else if (strControlName.Equals(objAlwaysView.LoadResString(ParameterizeSensorConfig)) || strControlName.Equals(objAlwaysView.LoadResString(ParameterizeSensor1)))
            {
                this.dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_PARAMETERIZE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString(ParameterizeSensorConfig) + strConnectState;
                this.sensorConfiguration1.RefreshStrings(objAlwaysView);
            }
            else if (strControlName.Equals(objAlwaysView.LoadResString(ParameterizeCommunication)) || strControlName.Equals(objAlwaysView.LoadResString(ParameterizeComMeasurementType)) || strControlName.Equals(objAlwaysView.LoadResString(ParameterizeDeviceVarSel)))
            {
                this.dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_PARAMETERIZE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString(ParameterizeCommunication) + strConnectState;
                this.communication1.RefreshStrings(objAlwaysView);
            }
            else if (Array.IndexOf(paraUserCurves, strControlName) > -1)
            {
                // Curve names are already translated, so the stored name goes into the title as it
                // is, and no page strings are refreshed here.
                this.dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_PARAMETERIZE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + strControlName + strConnectState;
            }
        }

        /// <summary>
        /// Refresh Strings on the FormName
        /// </summary>
        private void RefreshStrings()
        {
            // Reloads the overview panel's label and button texts, which the designer fills with
            // raw resource keys.
            this.label1.Text = objAlwaysView.LoadResString("DTM_SENSOR");
            this.lblTransducer.Text = objAlwaysView.LoadResString("DTM_TRANDUCER");
            this.lblDeviceVars.Text = objAlwaysView.LoadResString("DTM_DEVICE_VARIABLES");
            this.btnSensor.Text = objAlwaysView.LoadResString("DTM_SENSOR");
            this.lblElecTemp.Text = objAlwaysView.LoadResString("DTM_ELECTEMP");
            this.lblSensorElec.Text = objAlwaysView.LoadResString("DTM_SENSORELEC");
            this.lblNAN.Text = objAlwaysView.LoadResString("DTM_NAN");
            this.lblHart.Text = objAlwaysView.LoadResString("DTM_HART");
            this.lblCurrentOutput.Text = objAlwaysView.LoadResString("DTM_CURRENT_OUTPUT");
            this.lblIout.Text = objAlwaysView.LoadResString("DTM_IOUT");

        }

        /// <summary>
        /// Delegated to Load String resources
        /// </summary>
        private void LoadResourceStrings()
        {
            // Translates every page key. ConvertAll keeps the order, so paraUserCurves[i] stays
            // the translation of ParameterizeUserCurves[i]. The culture change handler depends on
            // that to map a curve name back to its key.
            paraOverview = objAlwaysView.LoadResString(ParameterizeOverview);
            paraSensorConfig = objAlwaysView.LoadResString(ParameterizeSensorConfig);
            paraParameterSetup = objAlwaysView.LoadResString(ParameterizeParameterSetup);
            paraCommunication = objAlwaysView.LoadResString(ParameterizeCommunication);
            paraSensor1 = objAlwaysView.LoadResString(ParameterizeSensor1);
            paraMeasurementType = objAlwaysView.LoadResString(ParameterizeMeasurementType);
            paraCurrentOutput = objAlwaysView.LoadResString(ParameterizeCurrentOutput);
            paraSensor = objAlwaysView.LoadResString(ParameterizeSensor);
            paraComMeasurementType = objAlwaysView.LoadResString(ParameterizeComMeasurementType);
            paraDeviceVarSel = objAlwaysView.LoadResString(ParameterizeDeviceVarSel);
            paraUserCurves = Array.ConvertAll(ParameterizeUserCurves, objAlwaysView.LoadResString);
        }

        /// <summary>
        /// Build the node Structure of the tree
        /// </summary>
        private void MakeTree()
        {
            // DTMHelper fills the tree for "Parameterize", using the static references Init sets.
            // Navigation stays disabled and the method returns early when no node was produced,
            // which also skips the selection and title steps.
            DTMHelper.MakeTree(ref this.radTreeView1, "Parameterize");
            dtgHeaderBar1.EnableNavigationButton = false;
            if (radTreeView1.Nodes.Count == 0)
            {
                return;
            }
            this.radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString(@"DTM_PARAMETERIZE");
            this.radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
            // With more than one page, the first one is bolded and selected, the tree is shown and
            // expanded, and navigation is enabled. With one page or none, the tree stays
            // collapsed.
            if (this.radTreeView1.Nodes[0].Nodes.Count > 1)
            {
                this.radTreeView1.Nodes[0].Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                this.radTreeView1.Nodes[0].Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = true;
                dtgHeaderBar1.CheckIdentificationButton = false;
                this.splitContainer1.Panel1Collapsed = false;
                radTreeView1.ExpandAll();
            }
            else
            {
                dtgHeaderBar1.EnableNavigationButton = false;
                this.splitContainer1.Panel1Collapsed = true;
            }
            // Selects the overview node and refreshes the title and overview labels for the
            // freshly built tree.
            this.SelectNode(objAlwaysView.LoadResString(ParameterizeOverview));
            this.UpdateDisplay();
            this.RefreshStrings();
        }
        #endregion

        #region[Close]

        /// <summary>
        /// Close the form on the basis of the information provided
        /// </summary>
        private void CloseGUI()
        {
            // Closes without asking. Pending edits are discarded and blnDontSave stops
            // PrepareToRelease from offering to save.
            dtgCtrlItemHandler1.DiscardDataChanges();
            blnDontSave = true;
            objSvItems.CloseActivex(strInvokeID);
        }

        #endregion

        
        /// <summary>
        /// Register the events on which the Control will get updated
        /// </summary>
        private void RegisterEvent()
        {
            // Each handler is removed before it is added, so calling this again never subscribes
            // it twice. Removal finds the equal delegate, the same target and method.
            objAlwaysView.OnCultureChanged -= new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
            objAlwaysView.OnCultureChanged += new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);

            this.objAlwaysView.OnSimlnOff -= new EventHandler<EventArgs>(objAlwaysView_OnSimlnOff);
            this.objAlwaysView.OnSimlnOff += new EventHandler<EventArgs>(objAlwaysView_OnSimlnOff);

            this.objAlwaysView.OnSimlnRead -= new EventHandler<EventArgs>(objAlwaysView_OnSimlnRead);
            this.objAlwaysView.OnSimlnRead += new EventHandler<EventArgs>(objAlwaysView_OnSimlnRead);
        }

        /// <summary>
        /// Sets the datasource button.
        /// </summary>
        private void setDatasourceButton()
        {
            // The two source checkmarks are always set opposite to each other, following
            // blnDevice.
            if (blnDevice)
            {
                dtgHeaderBar1.CheckDevice = true;
                dtgHeaderBar1.CheckDataBase = false;
            }
            else
            {
                dtgHeaderBar1.CheckDevice = false;
                dtgHeaderBar1.CheckDataBase = true;
            }
        }
        /// <summary>
        /// Applies the resources.
        /// </summary>
        /// <param name="objAlwaysView">The obj always view.</param>
        private void ApplyResources(IAlwaysView objAlwaysView)
        {
            // Tests its parameter but reads the field. Init passes the field itself, so both see
            // the same object. It sets the overview title and labels.
            if (objAlwaysView != null)
            {
                this.dtglblWindowName.Text = this.objAlwaysView.LoadResString("DTM_PARAMETERIZE") + this.objAlwaysView.LoadResString("DTM_SEPERATOR") + this.objAlwaysView.LoadResString(ParameterizeOverview) +strConnectState;
                this.RefreshStrings();
            }
        }

        #region [IResource members]

        /// <summary>
        /// Method used to GetTextFromResource from the AlwaysView
        /// </summary>
        /// <param name="ResourceId">Resourceid is given as input</param>
        /// <returns>Translated Text is retruned</returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // Before Init or after Cleanup there is no always view, and the resource id is
            // returned untranslated.
            if (objAlwaysView == null)
            {
                return ResourceId;
            }
            return ((IResource)objAlwaysView).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// Method used by Frame to inform that DTM is launched from MDI mode if loaded from MDI frame
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // When running in an MDI frame, the menu strip items are removed, the status bar,
                // print and help buttons are hidden and only the tool bar is kept. Setting false
                // changes nothing.
                if (value)
                {
                    this.dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    this.dtgHeaderBar1.EnableIdentificationButton = false;
                    this.dtgStatusBar1.Visible = false;
                    this.dtgHeaderBar1.ShowOnlyToolBar = true;
                    this.dtgHeaderBar1.CheckNavigationButton = true;
                    this.dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    this.dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    this.dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// Method used for updating Audittrail customized messages
        /// </summary>
        /// <param name="ParameterName">parameter name</param>
        /// <param name="ChangedFrom">oldvalue</param>
        /// <param name="ChangedTo">new value</param>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Audit trail entries are passed straight to the FDT manager reference stored in Init.
            this.objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
        }

        /// <summary>
        /// Parameter data-state changes need no handling in this view.
        /// </summary>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {

        }

        /// <summary>
        /// Gets an icon from the resources of the AlwaysView
        /// </summary>
        /// <param name="ResourceId">Resource id</param>
        /// <returns>The icon or null</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Returns null instead of an icon when the always view is missing; the image lookup
            // below does the same.
            if (objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)objAlwaysView).GetIconFromResource(ResourceId);
        }
        /// <summary>
        /// Gets an image from the resources of the AlwaysView
        /// </summary>
        /// <param name="ResourceId">Resource id</param>
        /// <returns>The image or null</returns>
        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)objAlwaysView).GetImageFromResource(ResourceId);
        }
        /// <summary>
        /// This method gets called when easy set up is invoked.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {

        }
        /// <summary>
        /// This method gets called when Next is clicked in easy set up.
        /// </summary>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }
        #endregion [IResource members]

        #region [Init]

        /// <summary>
        /// Initialization function for the the ActiveX Control
        /// </summary>
        /// <param name="invokeId">InvokeId associated with this control</param>
        /// <param name="functionCall">FunctionCall associated with this control</param>
        /// <param name="dtm">DTM reference</param>
        /// <returns>Boolean</returns>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // Returns false for a null DTM, a failed view registration or a failed form start. A
            // DTM that does not implement IFDTManagerCallback makes the "as" cast yield null, and
            // the NullReferenceException from the next call is handled by the catch.
            try
            {
                if (dtm == null)
                {
                    return false;
                }
                objFDTManagerRef = dtm as IFDTManagerCallback;
                bool isRegisterView = false;
                IDTMStartAlwaysCallback objAlwayView = objFDTManagerRef.FetchStartAlwaysView();
                objAlwaysView = (IAlwaysView)objAlwayView;
                objIView = this;
                // Registers this object as a view for the invoke id and function call. objIView is
                // passed by reference, so the frame may replace it.
                isRegisterView = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                if (isRegisterView == false)
                {
                    DebugTrace.LogError(strComponentName, "Retruning Since not Registered");
                    return false;
                }
                objAppletItemManager = objFDTManagerRef.FetchAppletItemmanager();
                // The pages must exist before the form is started, because RegisterChildGUIs and
                // NotifyChanged work on them.
                GetAlltheScreens();
                GeneralCodes objRetVal = objAppletItemManager.fncStartFormbyRef(ref objIView, "PELVITO.Parameterize");
                if (objRetVal != GeneralCodes.OK)
                {
                    return false;
                }
                // Stored only after a successful start; the close calls use it from then on.
                this.strInvokeID = invokeId;
                // Static references that DTMHelper code, such as MakeTree, relies on. objSvItems
                // must already be set by SetAppletItemManagRef at this point.
                DTMHelper.objAlwaysView = objAlwaysView;
                DTMHelper.objSvItems = objSvItems;
                DTMHelper.objDlg = this.objDlg;
                if (InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(this.RegisterChildGUIs));
                }
                else
                {
                    this.RegisterChildGUIs();
                }
                // LoadResourceStrings has to run before strControlName is set, so the stored name
                // is the translated overview name that UpdateDisplay and ShowControl compare
                // against.
                this.ApplyResources(objAlwaysView);
                this.LoadResourceStrings();
                this.strControlName = paraOverview;
                if (InvokeRequired)
                {
                    this.BeginInvoke(new MethodInvoker(this.MakeTree));
                }
                else
                {
                    this.MakeTree();
                }
                // The size is set only when already on the UI thread; off that thread the designer
                // size stays.
                if (!this.InvokeRequired)
                {
                    this.Size = new System.Drawing.Size(758, 644);
                }
                return true;
            }
            catch (NullReferenceException ex)
            {
                // A null reference during start is logged, reported as fatal and closes the view,
                // and Init reports false.
                DebugTrace.LogError(strComponentName,ex.Message + "  " +ex.StackTrace);
                CloseOnError(ex);
                return false;
            }
        }

        /// <summary>
        /// Offers to save only when no save or close has been requested, the view is not locked,
        /// and the user is ADVANCED or MAINTENANCE. Cleanup always runs and the release is always
        /// allowed.
        /// </summary>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            if (!blnDontSave && !blnFdtLocked)
            {
                if (objAlwaysView.UserLevel == SV4USER.ADVANCED || objAlwaysView.UserLevel == SV4USER.MAINTENANCE)
                {
                    SaveChanges(Enum_Caller.CloseGUI, "PARAMETERIZE_DOWNLOAD");
                }
            }
            Cleanup();
            return true;
        }

        /// <summary>
        /// LCID 1031, German, uses the German help id table. Only the three main page names get
        /// their own topic; every other page, including the overview, sub-items and curves, gets
        /// the general parameterize topic.
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get
            {
                if (objCurrentCultureInfo.LCID.Equals(1031))
                {
                    if (this.strControlName.Equals(objAlwaysView.LoadResString(ParameterizeParameterSetup)))
                    {
                        return Convert.ToInt32(HelpDefines_German.HID_ParameterSetup, objCurrentCultureInfo.NumberFormat);
                    }
                    if (this.strControlName.Equals(objAlwaysView.LoadResString(ParameterizeSensorConfig)))
                    {
                        return Convert.ToInt32(HelpDefines_German.HID_SensorKonfiguration, objCurrentCultureInfo.NumberFormat);
                    }
                    if (this.strControlName.Equals(objAlwaysView.LoadResString(ParameterizeCommunication)))
                    {
                        return Convert.ToInt32(HelpDefines_German.HID_Communication, objCurrentCultureInfo.NumberFormat);
                    }
                    return Convert.ToInt32(HelpDefines_German.HID_Parametrierung, objCurrentCultureInfo.NumberFormat);
                }
                if (this.strControlName.Equals(objAlwaysView.LoadResString(ParameterizeParameterSetup)))
                {
                    return Convert.ToInt32(HelpIdDefine.HID_ParameterSetup, objCurrentCultureInfo.NumberFormat);
                }
                if (this.strControlName.Equals(objAlwaysView.LoadResString(ParameterizeSensorConfig)))
                {
                    return Convert.ToInt32(HelpIdDefine.HID_SensorConfiguration, objCurrentCultureInfo.NumberFormat);
                }
                if (this.strControlName.Equals(objAlwaysView.LoadResString(ParameterizeCommunication)))
                {
                    return Convert.ToInt32(HelpIdDefine.HID_Communication, objCurrentCultureInfo.NumberFormat);
                }
                return Convert.ToInt32(HelpIdDefine.HID_Parameterize, objCurrentCultureInfo.NumberFormat);
            }
        }
        #endregion

        #region [Simlulation mode]

        /// <summary>
        /// Reads the fixed current without its shadow value. Zero starts the READ_SIMULATE sequence
        /// and returns true, so the caller does not start its own download. Any other value returns
        /// false and the caller downloads normally.
        /// </summary>
        private bool PutInSimulationMode()
        {
            double dblFixedCurrentMode = Convert.ToDouble(this.objSvItems.GetItemCurrentValue("PRIMARY_FIXED_CURRENT", false), this.objCurrentCultureInfo);
            if (dblFixedCurrentMode == 0)
            {
                this.objAlwaysView.StartSequence("READ_SIMULATE", true);
                return true;
            }
            return false;
            
        }

        private void objAlwaysView_OnSimlnRead(object sender, EventArgs e)
        {
            // Acts only on the first read after a reset. It copies the measured primary current
            // (shadow value) into the fixed current, for example 12.5 into PRIMARY_FIXED_CURRENT,
            // runs SIMULATE, then queues the parameter download.
            if (blnFirstWrite)
            {
                blnFirstWrite = false;
                this.dblSimlnValue = Convert.ToDouble(this.objSvItems.GetItemCurrentValue("PRIMARY_CURR", true), this.objCurrentCultureInfo);
                this.objSvItems.PutItemValue("PRIMARY_FIXED_CURRENT", dblSimlnValue);
                objAlwaysView.StartSequence("SIMULATE", true);
                objAlwaysView.StartSequenceInQueue("PARAMETERIZE_DOWNLOAD");
                this.blnSimulationEnabled = true;
            }
        }

        private void objAlwaysView_OnSimlnOff(object sender, EventArgs e)
        {
            // Undoes the simulation only if it was switched on: fixed current back to 0, SIMULATE
            // queued, and both flags reset so the next download can go through the simulation step
            // again.
            if (blnSimulationEnabled)
            {
                this.objSvItems.PutItemValue("PRIMARY_FIXED_CURRENT", 0);
                objAlwaysView.StartSequenceInQueue("SIMULATE");
                this.blnSimulationEnabled = false;
                this.blnFirstWrite = true;
            }
        }

        private void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // Strings are refreshed before the culture object is replaced. The new culture applies
            // to later number conversions and comparisons. The page names and the tree's node
            // texts, which ShowControl, UpdateDisplay and the clicks match, follow the language,
            // and the page shown is shown again under its new name.
            this.RefreshStrings();
            // Picks the untranslated key of the page on screen while the old translations are
            // still loaded. On the curves page, the position in paraUserCurves maps back to its
            // key; for example, the third curve gives index 2 and "DTM_CURVE3".
            string strPage = sensorConfiguration1.Visible ? ParameterizeSensorConfig : parameter_Setup1.Visible ? ParameterizeParameterSetup : communication1.Visible ? ParameterizeCommunication : userDefinedCurves1.Visible ? ParameterizeUserCurves[Array.IndexOf(paraUserCurves, strControlName)] : ParameterizeOverview;
            this.LoadResourceStrings();
            // The old-language nodes are removed before MakeTree builds the tree again.
            this.radTreeView1.Nodes.Clear();
            this.MakeTree();
            this.ShowControl(objAlwaysView.LoadResString(strPage));
            // The culture object is replaced last, after the page has been shown again.
            this.objCurrentCultureInfo = new System.Globalization.CultureInfo(e.CountryCode());
        }
        #endregion
        #region[Control Events]

        /// <summary>
        /// The sensor diagram button and the transducer button both open the sensor configuration
        /// page.
        /// </summary>
        private void btnSensor_Click(object sender, EventArgs e)
        {
            ShowControl(paraSensorConfig);
        }

        /// <summary>
        /// The limits button opens the communication page, and the current output button opens
        /// parameter setup.
        /// </summary>
        private void btnLimits_Click(object sender, EventArgs e)
        {
            ShowControl(paraCommunication);
        }

        private void btnCurrOutput_Click(object sender, EventArgs e)
        {
            ShowControl(paraParameterSetup);
        }

        /// <summary>
        /// Image 1 of each button's image list is the hover picture and image 0 the normal one, so
        /// hover and leave swap between them.
        /// </summary>
        private void btnCurrentOutput_MouseHover(object sender, EventArgs e)
        {
            this.btnCurrentOutput.ImageIndex = 1;
        }

        private void btnCurrentOutput_MouseLeave(object sender, EventArgs e)
        {
            this.btnCurrentOutput.ImageIndex = 0;
        }

        /// <summary>
        /// Cancel and Close both discard without asking and close the view.
        /// </summary>
        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {
            CloseGUI();
        }

        private void dtgButtonControl1_OkButtonClick(object sender, EventArgs e)
        {
            // Clearing blnDontSave first means only SaveChanges decides whether the view counts as
            // saved.
            blnDontSave = false;
            SaveChanges(Enum_Caller.OK, "PARAMETERIZE_DOWNLOAD");
        }

        private void dtgButtonControl1_ApplyButtonClick(object sender, EventArgs e)
        {
            blnDontSave = false;
            SaveChanges(Enum_Caller.Apply, "PARAMETERIZE_DOWNLOAD");
        }

        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            // Keeps the navigation menu item in step with the header button and shows or hides the
            // tree to match.
            if (dtgHeaderBar1.CheckNavigationButton == true)
            {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Checked;
                ShowNavigation(true);
            }
            else
            {
                dtgHeaderBar1.NavigationToolStripMenuItem.CheckState = CheckState.Unchecked;
                ShowNavigation(false);
            }
        }

        private void dtgHeaderBar1_ToDeviceButtonClick(object sender, EventArgs e)
        {
            // A write-protected device gets only the warning. Otherwise the simulation check runs
            // first, and the download is queued only when that check did not start READ_SIMULATE.
            if(objAlwaysView.IsWriteProtcted)
            {
                objDlg.DTGMessageBox(objAlwaysView.LoadResString("30007"), MessageBoxButtons.OK,
               MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly,
               objAlwaysView.LoadResString("DTM_AM_TTH200_TTF200_TSPXXX_TSA101"), "", 0);
            }
            else
            {
                if (PutInSimulationMode() == false)
                {
                    objAlwaysView.StartSequenceInQueue("PARAMETERIZE_DOWNLOAD");    
                }
            }
        }

        private void dtgHeaderBar1_FromDeviceClick(object sender, EventArgs e)
        {
            GeneralCodes objRetVal = GeneralCodes.UnknownError;
            // The upload sequence is started with the flag set to true. Both the failure and the
            // success are written through the error log.
            objRetVal = objAlwaysView.StartSequence("PARAMETERIZE_UPLOAD", true);
           
            if (objRetVal != GeneralCodes.OK)
            {
                DebugTrace.LogError(this.strComponentName, " Error in Starting Sequence");
                return;
            }
            DebugTrace.LogError(this.strComponentName, "Started Sequence PARAMETERIZE_UPLOAD succesfully"
                );
        }
        /// <summary>
        /// Shows About Screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks the frame to open the about view by writing the invoke id, the view name and
            // finally the operation name into the three frame items. Each failed write is shown as
            // an error, and the remaining writes still happen.
            GeneralCodes objRetVal = this.objAppletItemManager.fncPutStringValue(this.intFDTInvokeIdHdl, this.strInvokeID);
            if (objRetVal != GeneralCodes.OK)
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - intFDTInvokeIdHdl FAILED");
            }
            objRetVal = this.objAppletItemManager.fncPutStringValue(this.intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
            if (objRetVal != GeneralCodes.OK)
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - intFDTActiveXViewNameHdl FAILED");
            }
            objRetVal = this.objAppletItemManager.fncPutStringValue(this.intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
            if (objRetVal != GeneralCodes.OK)
            {
                this.objDlg.DTGErrorMsg(this.Name, SeverityLevel.Error, "Updating AppletItems in ActiveX - intFDTOperationHdl FAILED");
            }
        }

        /// <summary>
        /// Handles the Click event of the closeToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same close path as the Cancel and Close buttons.
            CloseGUI();
        }

        private void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
        {
            GeneralCodes objRetVal = GeneralCodes.UnknownError;
            // A new print view is created on each click and shown only if the applet item manager
            // accepts its registration.
            IView objDTGPrintView = new DTMPrintView();
            objRetVal = this.objAppletItemManager.fncRegisterView(objDTGPrintView);
            if (objRetVal == GeneralCodes.OK)
            {
                objDTGPrintView.Show();
            }
        }
        #region [Mouse hover events]
        private void btnLimits_MouseHover(object sender, EventArgs e)
        {
            this.btnLimits.ImageIndex = 1;
        }

        private void btnLimits_MouseLeave(object sender, EventArgs e)
        {
            this.btnLimits.ImageIndex = 0;
        }
        private void btnTransducer_Click(object sender, EventArgs e)
        {
            ShowControl(paraSensorConfig);
        }
        private void btnTransducer_MouseLeave(object sender, EventArgs e)
        {
            this.btnTransducer.ImageIndex = 0;
        }

        private void btnTransducer_MouseHover(object sender, EventArgs e)
        {
            this.btnTransducer.ImageIndex = 1;
        }
        #endregion

        #endregion
        /// <summary>
        /// Gets called if Restore is clicked while focus is on the UC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgButtonControl1_Leave(object sender, EventArgs e)
        {
            // After Cleanup the always view is null and nothing is done. Otherwise focus goes back
            // to the visible main page; the overview, sub-item and curve names match none of the
            // three tests.
            if (objAlwaysView == null)
            {
                return;
            }
            if (strControlName == objAlwaysView.LoadResString(ParameterizeParameterSetup))
            {
                parameter_Setup1.Focus();
            }
            else if (strControlName == objAlwaysView.LoadResString(ParameterizeSensorConfig))
            {
                sensorConfiguration1.Focus();
            }
            else if (strControlName == objAlwaysView.LoadResString(ParameterizeCommunication))
            {
                communication1.Focus();
            }
        }

        /// <summary>
        /// Identifies who started a save. SaveChanges and ConditionalClose branch on it, and Cancel
        /// has no branch in either of them.
        /// </summary>
        private enum Enum_Caller
        {
            Cancel,
            Apply,
            OK,
            CloseGUI
        }
    }
}
