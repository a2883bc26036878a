/*
 * Hosts the Operate page of a device view as a COM-visible ActiveX user control, which shows
 * either live observe values or a trend chosen from a navigation tree. The host first calls Init,
 * which fetches the always-view and the applet item manager, builds the tree and starts a read
 * sequence. SetAppletItemManagRef registers the applet items the page watches and picks the
 * observe objects. NotifyChanged receives item changes, records the PV/SV/TV/QV selections and
 * sensor types, and sets blnReloadNeeded. A reload event or a successful sequence then rebuilds
 * the observe objects and the trend filter, and PrepareToRelease runs Cleanup, which unhooks
 * events and disposes the item wrapper.
 */
using DRAVEVIO.DTM500.Library;
using Jigfdt.Fdt100;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using Telerik.WinControls.UI;

namespace GALRENEX
{
    /// <summary>
    /// Operate Menu
    /// </summary>
    public sealed class Operate : UserControl, IDtmActiveXControl, IView, IResource, IContextHelp
    {
        /// <summary>
        /// Hidden designer control that Init registers with the applet item manager. RegisterAgain
        /// re-registers it, Cleanup unregisters it, and both close paths call DiscardDataChanges on
        /// it first.
        /// </summary>
        DTGCtrlItemHandler dtgCtrlItemHandler1;
        /// <summary>
        /// Handles of the three private FDT applet items. They stay -1 until SetAppletItemManagRef
        /// fills them by ref, and the About handler writes its request strings through them.
        /// </summary>
        private int intFDTInvokeIdHdl = -1;
        private int intFDTOperationHdl = -1;
        private int intFDTActiveXViewNameHdl = -1;
        /// <summary>
        /// Used as the source name in every trace and error log written by this control.
        /// </summary>
        private string strComponentName = "Operate";        
        /// <summary>
        /// Item wrapper created in SetAppletItemManagRef; almost every item read and write goes
        /// through it. Cleanup disposes it and sets it to null, after which the handlers that use
        /// it throw.
        /// </summary>
        private DTGSVItems objSvItems;
        private IFDTManagerCallback objFDTManagerRef;
        private IDTMStartAlwaysCallback objDTMStartAlwaysCallback;
        private IAlwaysView objAlwaysView;
        private DTGSequenceManager objSequenceManager;
        private DTGSequence objSeqOperate;
        private IAppletItemManager objAppletItemManager;
        private IDlg objDlg;
        private IDlgHelp objHelp;
        /// <summary>
        /// Set by Init only after the form started successfully; passed to CloseActivex and written
        /// as the invoke id of the About request.
        /// </summary>
        string strInvokeID;
        /// <summary>
        /// Node currently drawn bold. It starts as a detached placeholder so that the first font
        /// reset in the tree handlers has something to act on.
        /// </summary>
        RadTreeNode radLastSelectedNode = new RadTreeNode();
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;
        /// <summary>
        /// Starts true so the first reload trigger rebuilds the page. NotifyChanged sets it again
        /// when a variable selection or measurement type changes, and each consumer clears it
        /// before reloading, so one change causes one reload.
        /// </summary>
        private bool blnReloadNeeded = true;
        /// <summary>
        /// blnDisposed makes Cleanup run once. blnConnected mirrors the private Connect item and
        /// decides whether MakeTree and SetAppletItemManagRef request a connection.
        /// </summary>
        private bool blnDisposed, blnConnected;
        /// <summary>
        /// Localized name of the page last shown; RefreshStrings compares it to choose the window
        /// title.
        /// </summary>
        private string strWindow;
        private DTGHeaderBar dtgHeaderBar1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private DTGButtonControl dtgButtonControl1;
        private System.ComponentModel.IContainer components;
        private DTGLabel dtglblWindowName;
        private CultureInfo objCurrentCulture;
        private DTGStatusBar dtgStatusBar1;
        /// <summary>
        /// Handshake with the read sequence: a write error sets blnReadActive, and the next success
        /// with blnAdjustActive still false sets blnAdjustActive. Because nothing resets
        /// blnAdjustActive, that success-driven reload happens only once.
        /// </summary>
        private bool blnReadActive, blnAdjustActive;
        private IView objIView;
        private DTGSequence objOperateSquence;
        /// <summary>
        /// True while the observe page is shown; ContextHelpID picks the Observe or Trend help
        /// topic by it.
        /// </summary>
        private bool blnObserve = false;
        private Observe observe1;
        private DTGTrend dtgTrend1;
        private RadTreeView radTreeView1;        
        /// <summary>
        /// Set once the matching selection item reports a value that differs from the stored one.
        /// After that, the trend captions and AssignNewRanges follow the selection instead of the
        /// defaults.
        /// </summary>
        private bool blnPVchanged = false, blnSVchanged = false, blnTVchanged = false, blnQVchanged = false;
        /// <summary>
        /// Current selection values of PV to QV. -1 means no value has arrived yet, so the first
        /// real report always differs and counts as a change.
        /// </summary>
        private double dblPV = -1d, dblSV = -1d, dblTV = -1d, dblQV = -1d;
        private string strTrend = String.Empty;
        private bool blnHARTReadOnlyModeEnabled = false;
        /// <summary>
        /// Measurement types derived from SENSORTYPE1 and SENSORTYPE2. AssignNewRanges consults
        /// them when a variable has selection 5 (sensor 1) or 6 (sensor 2).
        /// </summary>
        private Constants.EnumMeasurementType enmMeasType1 = new Constants.EnumMeasurementType(), enmMeasType2 = new Constants.EnumMeasurementType();
        /// <summary>
        /// objObserveObjects is the compacted list of at most five entries passed to observe1.Init.
        /// OverallObjects holds every observe object from objSvItems, and tempobserveObjects holds
        /// the entry chosen for each slot before compaction.
        /// </summary>
        private ObserveObject_struct[] objObserveObjects;
        private ObserveObject_struct[] OverallObjects;
        private ObserveObject_struct[] tempobserveObjects;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;        
        private DTGLabelTextUnit dtgLabelTextUnit4;
        private DTGLabelTextUnit dtgLabelTextUnit1;
        private DTGLabelTextUnit dtgLabelTextUnit3;
        private DTGLabelTextUnit dtgLabelTextUnit2;
        /// <summary>
        /// Lets LoadObserveObjects allocate tempobserveObjects and fill the default slots only on
        /// its first call. Later reloads therefore keep the slots whose selection did not change.
        /// </summary>
        private bool blnFirstTime = true;
        /// <summary>
        /// Trend enable flags and graph types for the five trend values, with indexes 0 to 4 for
        /// primary, second, third, fourth and primary current. StoreCurrentState saves them before
        /// a reload and SetCurrentState writes them back after it.
        /// </summary>
        private bool[] arrblnCheckState = new bool[5];
        private double[] arrdblGraphType = new double[5];

        /// <summary>
        /// Constructor
        /// </summary>
        public Operate()
        { 
            // InitializeComponent must run first, because every hookup below dereferences controls
            // it creates.
            InitializeComponent();
            dtgHeaderBar1.IdentficationToolStripMenuItem.Click += new EventHandler(IdentficationToolStripMenuItem_Click);
            dtgHeaderBar1.NavigationToolStripMenuItem.Click += new EventHandler(NavigationToolStripMenuItem_Click);
            // Both menu items start checked to match the designer state of the header bar, where
            // the navigation and identification buttons are checked.
            dtgHeaderBar1.NavigationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.IdentficationToolStripMenuItem.Checked = true;
            dtgHeaderBar1.ToolBarToolStripMenuItem.Click += new EventHandler(ToolBarToolStripMenuItem_Click);
            dtgHeaderBar1.HelpDTMToolStripMenuItem.Click += new EventHandler(HelpDTMToolStripMenuItem_Click);
            // The options button is both disabled and hidden, since this page offers no options.
            dtgHeaderBar1.EnableButtonOptions = false;
            dtgHeaderBar1.VisibleButtonOptions = false;
            dtgHeaderBar1.PrintButtonClick += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.PrintToolStripMenuItem.Click += new EventHandler(dtgHeaderBar1_PrintButtonClick);
            dtgHeaderBar1.CloseToolStripMenuItem.Click += new EventHandler(CloseToolStripMenuItem_Click);
            dtgHeaderBar1.NewToolStripMenuItem.Visible = false;//Avoiding to enable Import/Export/Load From Database/Save To Database of MenuStrip
            dtgHeaderBar1.ImpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ExpFileToolStripMenuItem.Visible = false;
            dtgHeaderBar1.LoadFromDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.SaveToDatabaseToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsCrtnStngAllToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsDftStngToolStripMenuItem.Visible = false;
            dtgHeaderBar1.UsToolStripMenuItem.Visible = false;
            dtgHeaderBar1.ViewSettingToolStripMenuItem.Visible = false;
            // The navigation panel starts collapsed; MakeTree opens it only when the tree has
            // child nodes.
            splitContainer1.Panel1Collapsed = true;
            dtgHeaderBar1.AboutToolStripMenuItem.Click += new EventHandler(AboutToolStripMenuItem_Click);
            // One help helper serves both the header help actions (ShowHelp) and F1
            // (onHelpRequested).
            objHelp = new DlgHelp();
            HelpRequested += new HelpEventHandler(onHelpRequested);//Invoked on pressing F1 (Help select)
        }

        /// <summary>
        /// about screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writes three private FDT items in order: the invoke id, the full type name of the
            // about view, and the open request operation string. A failed write shows a
            // fatal-severity message but does not stop the later writes.
            GeneralCodes objReturn;
            objReturn = objAppletItemManager.fncPutStringValue(intFDTInvokeIdHdl, strInvokeID);
            if (objReturn != GeneralCodes.noError)
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.eFatal, "Updating AppletItems in ActiveX - intFDTInvokeIdHdl FAILED");

            objReturn = objAppletItemManager.fncPutStringValue(intFDTActiveXViewNameHdl, "DRAVEVIO.DTM500.Library.DTGAbout");
            if (objReturn != GeneralCodes.noError)
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.eFatal, "Updating AppletItems in ActiveX - intFDTActiveXViewNameHdl FAILED");

            objReturn = objAppletItemManager.fncPutStringValue(intFDTOperationHdl, "IFdtActiveX::OpenActiveXControlRequest");
            if (objReturn != GeneralCodes.noError)
                objDlg.DTGErrorMsg(this.Name, SeverityLevel.eFatal, "Updating AppletItems in ActiveX - intFDTOperationHdl FAILED");
        }

        /// <summary>
        /// Close the Operate menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pending edits are discarded before the close request, so unapplied changes are
            // dropped rather than kept; the Close button handler follows the same order.
            dtgCtrlItemHandler1.DiscardDataChanges();
            objSvItems.CloseActivex(strInvokeID);
        }

        /// <summary>
        /// Printing records
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgHeaderBar1_PrintButtonClick(object sender, EventArgs e)
        {
            // The code starts as invalidDataType so that only an explicit noError from
            // registration shows the view. A print view that fails to register is never shown.
            GeneralCodes objReturnCode = GeneralCodes.invalidDataType;
            IView objviewDTMPrintView = new DTMPrintView();          
            objReturnCode = objAppletItemManager.fncRegisterView(objviewDTMPrintView);
            if (objReturnCode == GeneralCodes.noError)
                objviewDTMPrintView.Show();
        }

        /// <summary>
        /// COM registration
        /// </summary>
        /// <param name="type"></param>
        [ComVisible(false), ComRegisterFunction]
        private static void RegisterFunction(Type type)
        {
            // Runs during COM registration of the assembly. It adds subkeys under this class's
            // CLSID key that mark it as a control and record its implemented category, MiscStatus,
            // type library GUID and version.
            try
            {
                // The key is opened writable. Format "B" renders the class GUID in braced form,
                // the form CLSID keys use.
                RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(@"CLSID\" + type.GUID.ToString("B"), true);
                regKey.CreateSubKey("Control");
                regKey.CreateSubKey(@"Implemented Categories\{40FC6ED4-2438-11CF-A3DB-080036F12502}");
                regKey.CreateSubKey("MiscStatus").SetValue("", "131457");

                regKey.CreateSubKey("TypeLib").SetValue(
                   "",
                   Marshal.GetTypeLibGuidForAssembly(type.Assembly).ToString("B")
                   );

                // The invariant culture keeps the digits culture independent. Only major and minor
                // are joined with a dot; build and revision are left out of the Version value.
                CultureInfo currCult = System.Globalization.CultureInfo.InvariantCulture;
                Version ver = type.Assembly.GetName().Version;

                regKey.CreateSubKey("Version").SetValue(
                  "",
                   ver.Major.ToString(currCult) + "." + ver.Minor.ToString(currCult)
                   );

                // Close is reached only when every step succeeded. A SecurityException skips it
                // and the remaining subkeys and is swallowed, so registration ends without an
                // error.
                regKey.Close();
            }
            catch (System.Security.SecurityException)
            {
            }
        }

        /// <summary>
        /// Unregister any COM Assembly
        /// </summary>
        /// <param name="type"></param>
        [ComVisible(false), ComUnregisterFunction]
        private static void Unregisterfunction(Type type)
        {
            try
            {
                // Deletes the whole CLSID subtree. ArgumentException, which DeleteSubKeyTree
                // throws when the key is absent, and SecurityException are both swallowed, so
                // unregistering twice or without rights does not fail.
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + type.GUID.ToString("B"));
            }
            catch (System.Security.SecurityException)
            {
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// Add children to Menu tree
        /// </summary>
        private void FillTree()
        {
            // Builds a root node from the localized caption of the always-view's Operate menu
            // entry and adds one child per localized section id, then expands everything. A null
            // or empty section list adds nothing to the tree.
            DTGMenu dtgmenuEntry = objAlwaysView.GetMenu("Operate");

            string[] array = dtgmenuEntry.Sections;

            if (array == null || array.Length == 0)
                return;

            string ResourceID = objAlwaysView.LoadResString(dtgmenuEntry.Caption);
            RadTreeNode rootNode = new RadTreeNode(ResourceID);
            int i = 0;
            for (i = 0; i < array.Length; i++)
                rootNode.Nodes.Add(objAlwaysView.LoadResString(array[i]));

            radTreeView1.Nodes.Add(rootNode);
            radTreeView1.ExpandAll();
        }

        /// <summary>
        /// Show or hide the toolbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHeaderBar();
        }

        /// <summary>
        /// Show or hide the identification
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IdentficationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies the menu check into the header bar's identification button before recomputing
            // the layout, so that the menu and the button stay in step.
            if (dtgHeaderBar1.IdentficationToolStripMenuItem.Checked)
                dtgHeaderBar1.CheckIdentificationButton = true;
            else
                dtgHeaderBar1.CheckIdentificationButton = false;
            ShowHeaderBar();
        }
        
        /// <summary>
        /// Show the header bar
        /// </summary>
        private void ShowHeaderBar()
        {
            // Maps the two menu check states to one header bar mode. Both checked sets
            // ShowMenuAndIdent false, toolbar only sets ShowMenuAndTool, neither sets
            // ShowOnlyMenuBar, and identification only sets ShowMenuAndIdent true. An
            // indeterminate state matches no branch and leaves the bar as it is.
            if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Checked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Checked)
                dtgHeaderBar1.ShowMenuAndIdent = false;
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Checked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Unchecked)
                dtgHeaderBar1.ShowMenuAndTool = true;
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Unchecked)
                dtgHeaderBar1.ShowOnlyMenuBar = true;
            else if (dtgHeaderBar1.ToolBarToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Unchecked && dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Checked)
                dtgHeaderBar1.ShowMenuAndIdent = true;
        }

        /// <summary>
        /// Header bar click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgHeaderBar1_HeaderClick(object sender, EventArgs e)
        {
            // Works in the opposite direction to the menu handler: the header button was toggled,
            // so its state is copied to the menu item and then the layout is recomputed.
            if (dtgHeaderBar1.CheckIdentificationButton)            
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Checked;            
            else
                dtgHeaderBar1.IdentficationToolStripMenuItem.CheckState = CheckState.Unchecked;            
            ShowHeaderBar();
        }

        /// <summary>
        /// Load the help file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgHeaderBar1_HelpButtonClick(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Navigat to the navigation page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check drives both the header button state and the navigation panel.
            // dtgHeaderBar1_NavigationClick does the reverse, copying the button state to the
            // menu.
            if (dtgHeaderBar1.NavigationToolStripMenuItem.Checked)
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
        /// shows the help page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HelpDTMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Clean up Resources
        /// </summary>
        private void Cleanup()
        {
            try
            {
                // A second call returns here, but the finally block still runs. objSvItems was set
                // to null the first time, so nothing is unregistered or disposed twice.
                if (blnDisposed)
                {
                    return;
                }

                // Removing with new delegates works because delegates to the same method on the
                // same instance compare equal. If objAlwaysView is null, for example when Init
                // failed before fetching it, the NullReferenceException skips the rest of the try
                // block and leaves blnDisposed false.
                objAlwaysView.OnCultureChanged -= new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
                objAlwaysView.OnDoReload -= new EventHandler<EventArgs>(objAlwaysView_OnDoReload);

                if (dtgCtrlItemHandler1 != null)
                    dtgCtrlItemHandler1.UnRegister();

                objFDTManagerRef = null;
                objAlwaysView = null;
                dtgCtrlItemHandler1 = null;
                blnDisposed = true;
                objAppletItemManager = null;
                objDlg = null;
            }
            catch (System.NullReferenceException ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.eBad, ex.Message + ex.StackTrace);
            }
            finally
            {
                // Runs even after the exception, so the view is unregistered from the applet item
                // manager and the item wrapper disposed whether or not the event unhooking
                // succeeded.
                if (objSvItems != null)
                {
                    objSvItems.AppletItemManager.fncUnRegisterView(this);
                    objSvItems.Dispose();
                    objSvItems = null;
                }
            }
        }

        /// <summary>
        /// Shows the Navigation
        /// </summary>
        /// <param name="Show"></param>
        private void ShowNavigation(bool Show)
        {
            // Collapsing Panel1 hides the tree and gives Panel2, which holds the page area, the
            // full width.
            if (Show == false)            
                splitContainer1.Panel1Collapsed = true;            
            else            
                splitContainer1.Panel1Collapsed = false;            
        }

        /// <summary>
        /// Mouse Up event on tree node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radTreeView1_NodeMouseUp(object sender, RadTreeViewMouseEventArgs e)
        {
            // Nodes carry localized resource strings, so every comparison loads the text in the
            // current language. Clicking the Observe or Trend node shows that page. A child of
            // either node shows its parent's page and bolds the parent, while any other node
            // except the root bolds itself.
            try
            {
                if (e.Node.Text == objAlwaysView.LoadResString("DTM_OBSERVE"))
                    ShowObserve();

                if (e.Node.Text == objAlwaysView.LoadResString("DTM_TREND"))
                    ShowTrend();

                // The previous bold node is reset for every click except one on the root, so
                // clicking the root keeps the current highlight.
                if (radLastSelectedNode != null)
                {
                    if (e.Node.Text != objAlwaysView.LoadResString("DTM_OPERATE"))
                        radLastSelectedNode.Font = new Font(this.Font, FontStyle.Regular);
                }

                // GetParentByDepth with Level - 1 asks for the node one level up. When no such
                // node is returned, the parent-based page switching is skipped.
                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_OBSERVE"))
                    {
                        ShowObserve();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new Font(this.Font, FontStyle.Bold);
                        radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1);
                    }
                    else if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_TREND"))
                    {
                        ShowTrend();
                        e.Node.GetParentByDepth(e.Node.Level - 1).Font = new Font(this.Font, FontStyle.Bold);
                        radLastSelectedNode = e.Node.GetParentByDepth(e.Node.Level - 1);
                    }
                }

                // Plain nodes under the root bold themselves and become the last selection.
                // Children of Observe and Trend are left out because their parent was bolded
                // above.
                if (e.Node.Text != objAlwaysView.LoadResString("DTM_OPERATE") && e.Node.GetParentByDepth(e.Node.Level - 1).Text != objAlwaysView.LoadResString("DTM_OBSERVE") && e.Node.GetParentByDepth(e.Node.Level - 1).Text != objAlwaysView.LoadResString("DTM_TREND"))
                {
                    e.Node.Font = new Font(this.Font, FontStyle.Bold);
                    radLastSelectedNode = e.Node;
                }

                // Children of Observe or Trend are kept regular, so only their parent appears
                // selected.
                if (e.Node.GetParentByDepth(e.Node.Level - 1) != null)
                {
                    if (e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_OBSERVE") || e.Node.GetParentByDepth(e.Node.Level - 1).Text == objAlwaysView.LoadResString("DTM_TREND"))
                        e.Node.Font = new Font(this.Font, FontStyle.Regular);
                }
                radTreeView1.InvalidateLayout();
            }
            catch (NullReferenceException ex)
            {
                // A null reference while handling the click shows a warning and closes the control
                // through CloseOnError.
                CloseOnError(ex);
            }
        }

        /// <summary>
        /// Select a node based on the name specified in the input
        /// </summary>
        /// <param name="strCtrlName"></param>
        private void SelectNode(string strCtrlName)
        {
            // Searches only the children of the first root node and stops at the first whose text
            // equals the localized name. It resets the old bold node, bolds and selects the match,
            // and repaints the tree; with no match, nothing changes.
            foreach (RadTreeNode node in radTreeView1.Nodes[0].Nodes)
            {
                if (node.Text == objAlwaysView.LoadResString(strCtrlName))
                {
                    radLastSelectedNode.Font = new Font(this.Font, FontStyle.Regular);
                    node.Font = new Font(this.Font, FontStyle.Bold);
                    radLastSelectedNode = node;
                    node.Selected = true;
                    radTreeView1.Invalidate(true);
                    break;
                }
            }
        }

        /// <summary>
        /// Shows the observe screen
        /// </summary>
        private void ShowObserve()
        {
            // Observe and trend share panel3 and are switched by visibility. The status group box
            // appears only for HART revision 7, the same case in which SetAppletItemManagRef
            // registers the status items it displays.
            observe1.Visible = true;
            dtgTrend1.Visible = false;
            if (objAlwaysView.HARTRevision == 7)
                groupBox1.Visible = true;
            else
                groupBox1.Visible = false;
            // strWindow lets RefreshStrings rebuild the matching title, and blnObserve selects the
            // context help topic.
            strWindow = objAlwaysView.LoadResString("DTM_OBSERVE"); //set windows name            
            dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_OPERATE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString("DTM_OBSERVE");
            blnObserve = true;
            observe1.Focus();
        }

        /// <summary>
        /// Shows the trend 
        /// </summary>
        private void ShowTrend()
        {
            // Mirror image of ShowObserve: the trend is shown, the observe page and the status
            // group box are hidden, and blnObserve turns false for the help topic.
            dtgTrend1.Visible = true;
            observe1.Visible = false;
            groupBox1.Visible = false;
            strWindow = objAlwaysView.LoadResString("DTM_TREND"); //set windows name
            dtglblWindowName.Text = objAlwaysView.LoadResString("DTM_OPERATE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString("DTM_TREND");
            blnObserve = false;
            dtgTrend1.Focus();
        }

        /// <summary>
        /// Clean up the ActiveX when an error occurs
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="messageID"></param>
        private void CloseOnError(NullReferenceException ex, string messageID)
        {
            // Shows a warning captioned with the localized Observe text and the caller's message
            // resource, then runs the Close path, which discards changes and closes the control,
            // and finally traces the exception.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_OBSERVE"), SeverityLevel.eWarning, objAlwaysView.LoadResString(messageID));
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.eBad, ex.Message + ex.StackTrace);
        }

        /// <summary>
        /// Clean up the Activex on an error
        /// </summary>
        /// <param name="ex"></param>
        private void CloseOnError(NullReferenceException ex)
        {
            // Same sequence as the other overload, using the fatal-error message. The catch blocks
            // of Init, SetAppletItemManagRef and the tree click handler use it.
            objDlg.DTGErrorMsg(objAlwaysView.LoadResString("DTM_OBSERVE"), SeverityLevel.eWarning, objAlwaysView.LoadResString("DTM_FATAL_ERROR"));
            dtgButtonControl1_CancelButtonClick(new object(), new EventArgs());
            objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.eBad, ex.Message + ex.StackTrace);
        }

        /// <summary>
        /// shows the help file
        /// </summary>
        private void ShowHelp()
        {
            // An empty file name, or a file missing under the installation root, is logged and no
            // help is shown. The path is plain concatenation, so GetInstallationRoot must end with
            // a path separator for the existence check to find the file.
            string strHelpFileName = objSvItems.FetchHelpFileName();
            if (strHelpFileName.Length == 0)
            {
                DebugTrace.LogError(strComponentName, "No Help file specified");
                return;
            }
            string strPath = objDlg.GetInstallationRoot + strHelpFileName;
            if (!File.Exists(strPath))
            {
                DebugTrace.LogError(strComponentName, "Help File " + strHelpFileName + " Doesn't Exist");
                return;
            }
            // The country code string is converted to an integer for the help helper, and the file
            // name is passed without the installation root.
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), strHelpFileName);
        }

        /// <summary>
        /// Referesh the strings
        /// </summary>
        private void RefreshStrings()
        {
            // Rebuilds the window title and status texts in the current language. strWindow holds
            // the page name as loaded when the page was shown, so after a language switch it may
            // no longer equal the new Trend text, and the Observe title is then used.
            string strResource = string.Empty;
            if (strWindow == objAlwaysView.LoadResString("DTM_TREND"))
                strResource = objAlwaysView.LoadResString("DTM_OPERATE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString("DTM_TREND");
            else
                strResource = objAlwaysView.LoadResString("DTM_OPERATE") + objAlwaysView.LoadResString("DTM_SEPERATOR") + objAlwaysView.LoadResString("DTM_OBSERVE");
            dtglblWindowName.Text = strResource;

            if (objAlwaysView.HARTRevision == 7)
                groupBox1.Visible = true;
            else
                groupBox1.Visible = false;
            groupBox1.Text = objAlwaysView.LoadResString("DTM_OBSERVE_VALUE_STATUS");
            // Each status caption is the label resource for the current selection; for example, PV
            // selection 1 gives DTM_PV_SENSOR2. While a selection is still -1, GetVariablelabel
            // returns null.
            dtgLabelTextUnit1.Text = objAlwaysView.LoadResString(GetVariablelabel((int)dblPV, "PV"));
            dtgLabelTextUnit2.Text = objAlwaysView.LoadResString(GetVariablelabel((int)dblSV, "SV"));
            dtgLabelTextUnit3.Text = objAlwaysView.LoadResString(GetVariablelabel((int)dblTV, "TV"));
            dtgLabelTextUnit4.Text = objAlwaysView.LoadResString(GetVariablelabel((int)dblQV, "QV"));
        }

        /// <summary>
        /// Make the navigation tree
        /// </summary>
        private void MakeTree()
        {
            // DTMHelper.MakeTree fills the tree for the Operate menu, and the navigation button
            // stays disabled unless the root has children. When no root node exists, the method
            // returns before titles, connection and page selection.
            DTMHelper.MakeTree(ref radTreeView1, "Operate");
            dtgHeaderBar1.EnableNavigationButton = false;
            if (radTreeView1.Nodes.Count == 0)            
                return;            
            if (radTreeView1.Nodes[0].Nodes.Count > 0)
            {
                // When children exist, the root is bolded, the first child selected, the
                // navigation panel opened and every node expanded.
                radTreeView1.Nodes[0].Font = new Font(this.Font, FontStyle.Bold);
                radTreeView1.Nodes[0].Nodes[0].Selected = true;
                dtgHeaderBar1.EnableNavigationButton = true;
                dtgHeaderBar1.CheckIdentificationButton = false;
                splitContainer1.Panel1Collapsed = false;
                radTreeView1.ExpandAll();
            }
            // The root's text becomes the localized Operate string, which the click handler
            // compares against to recognise the root.
            radTreeView1.Nodes[0].Text = objAlwaysView.LoadResString("DTM_OPERATE");
            RefreshStrings();
            // A connection is requested only while the Connect item has not reported true.
            if (!blnConnected)
                objSvItems.Connect("");
            // Every rebuild of the tree starts on the Observe page, and the matching node is
            // highlighted.
            ShowObserve();
            SelectNode("DTM_OBSERVE");
        }

        /// <summary>
        /// Register the objAlwaysView event
        /// </summary>
        private void RegisterEvent()
        {
            // Subscribes to the always-view's culture change and reload events; Cleanup removes
            // the same handlers. SetAppletItemManagRef calls this method on the UI thread.
            objAlwaysView.OnCultureChanged += new EventHandler<CultureArgs>(objAlwaysView_OnCultureChanged);
            objAlwaysView.OnDoReload += new EventHandler<EventArgs>(objAlwaysView_OnDoReload);
        }

        /// <summary>
        /// Event to trigger when reload is needed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objAlwaysView_OnDoReload(object sender, EventArgs e)
        {
            // Reloads only when one is pending, and clears the flag first so a repeated event
            // before the next change does nothing. BeginInvoke followed by EndInvoke runs
            // ReloadOperate on the UI thread and blocks the calling thread until it has finished.
            if (blnReloadNeeded)
            {
                blnReloadNeeded = false;
                if (InvokeRequired)
                {
                    IAsyncResult iresult = BeginInvoke((MethodInvoker)delegate
                    {
                        ReloadOperate();
                    });
                    EndInvoke(iresult);
                }
                else
                {
                    ReloadOperate();
                }
            }
        }

        /// <summary>
        /// Event to trigger when culture changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void objAlwaysView_OnCultureChanged(object sender, CultureArgs e)
        {
            // The new culture is built from the event's country code. It is used for number
            // parsing in NotifyChanged and LoadObserveObjects and for choosing the help table in
            // ContextHelpID.
            objCurrentCulture = new CultureInfo(e.CountryCode());
            // The tree is built again, so its node texts, which the clicks are matched by, follow
            // the language; MakeTree refreshes the strings and shows the observe page, and the
            // trend, if it was shown, is shown again.
            bool blnTrend = dtgTrend1.Visible;
            radTreeView1.Nodes.Clear();
            MakeTree();
            if (blnTrend)
            {
                ShowTrend();
                SelectNode("DTM_TREND");
            }
        }

        /// <summary>
        ///This method is called when the user has chosen a new start view and some
        ///preperations needed to be made before the new start view is showed
        /// </summary>
        ViewResult IView.Destroy()
        {
            // Disposes the item wrapper but keeps the reference, and always reports success to the
            // host.
            if (this.objSvItems != null)
            {
                this.objSvItems.Dispose();
            }

            return ViewResult.viewNoError;
        }

        /// <summary>
        ///This method is called when the user has chosen a new start view and the
        ///old one needed to be hidden
        /// </summary>
        ViewResult IView.Hide()
        {
            return ViewResult.viewNoError;
        }

        /// <summary>
        ///This method is called from when a item is changed
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // Called for each changed applet item. It looks the item up by handle, reads its
            // current value and branches on the item name. Any exception is traced and viewNoError
            // is still returned, so the caller never sees a failure.
            try
            {
                DTGSVItem objItem = objSvItems.GetItemByHandle(lAppletItemHandle);
                double dblResult;
                object objCurVal = objSvItems.GetItemCurrentValue(objItem);
                // Handles that resolve to no item, and items without a name, are ignored.
                if (objItem == null || objItem.ItemName == null)
                {
                    return ViewResult.viewNoError;
                }

                // The Connect item enables the whole control while true and disables it while
                // false. It is handled before the switch because its name is not one of the
                // switch's cases.
                if (objItem.ItemName == "&&private&&Connect")
                {
                    blnConnected = Convert.ToBoolean(objCurVal, objCurrentCulture);
                    if (blnConnected)
                        this.Enabled = true;
                    else
                        this.Enabled = false;
                }

                switch (objItem.ItemName)
                {
                    // Both release items close the control through the ActiveX close request once
                    // their value is true.
                    case "&&private&&PreparetoRelease":
                    case "&&private&&PreparetoReleaseComm":
                        if (Convert.ToBoolean(objCurVal, objCurrentCulture))
                        {
                            objSvItems.CloseActivex(strInvokeID);

                        }
                        break;

                    // The sensor type is read again from the item and mapped to a measurement
                    // type, and only a change of type requests a reload. For example, a change
                    // from 12 to 13 stays temperature and triggers nothing.
                    case "SENSORTYPE1":
                        double dblSensorType1 = Convert.ToDouble(objSvItems.GetItemCurrentValue("SENSORTYPE1", true), objCurrentCulture.NumberFormat);
                        Constants.EnumMeasurementType newmeasType1;
                        newmeasType1 = fncGetMeasurementType(dblSensorType1);
                        if (newmeasType1 != enmMeasType1)
                        {
                            enmMeasType1 = newmeasType1;
                            blnReloadNeeded = true;
                        }
                        break;

                    case "SENSORTYPE2":
                        double dblSensorType2 = Convert.ToDouble(objSvItems.GetItemCurrentValue("SENSORTYPE2", true), objCurrentCulture.NumberFormat);
                        Constants.EnumMeasurementType newmeasType2;
                        newmeasType2 = fncGetMeasurementType(dblSensorType2);
                        if (newmeasType2 != enmMeasType2)
                        {
                            enmMeasType2 = newmeasType2;
                            blnReloadNeeded = true;
                        }
                        break;

                    // Updates whose lStateInfo has the bit value 8 set are ignored. Otherwise a
                    // new value is stored and marked changed, the always-view gets the flag and
                    // the label id, and a reload is requested; repeating the same value does
                    // nothing. SV, TV and QV follow the same steps.
                    case "CFG_PV_SELECT":
                        if ((lStateInfo & 8) != 0)
                            break;
                        dblResult = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_PV_SELECT", true), objCurrentCulture.NumberFormat);
                        if (dblResult != dblPV)
                        {
                            dblPV = dblResult;
                            blnPVchanged = true;
                            objAlwaysView.IsPVchanged = true;
                            objAlwaysView.SetPVlabel(GetVariablelabel((int)dblPV, "PV"));
                            blnReloadNeeded = true;
                        }
                        break;

                    case "CFG_SV_SELECT":
                        if ((lStateInfo & 8) != 0)
                            break;
                        dblResult = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_SV_SELECT", true), objCurrentCulture.NumberFormat);
                        if (dblResult != dblSV)
                        {
                            dblSV = dblResult;
                            blnSVchanged = true;
                            objAlwaysView.IsSVchanged = true;
                            objAlwaysView.SetSVlabel(GetVariablelabel((int)dblSV, "SV"));
                            blnReloadNeeded = true;
                        }
                        break;

                    case "CFG_TV_SELECT":
                        if ((lStateInfo & 8) != 0)
                            break;
                        dblResult = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_TV_SELECT", true), objCurrentCulture.NumberFormat);
                        if (dblResult != dblTV)
                        {
                            dblTV = dblResult;
                            blnTVchanged = true;
                            objAlwaysView.IsTVchanged = true;
                            objAlwaysView.SetTVlabel(GetVariablelabel((int)dblTV, "TV"));
                            blnReloadNeeded = true;
                        }
                        break;

                    case "CFG_QV_SELECT":
                        if ((lStateInfo & 8) != 0)
                            break;
                        dblResult = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_QV_SELECT", true), objCurrentCulture.NumberFormat);
                        if (dblResult != dblQV)
                        {
                            dblQV = dblResult;
                            blnQVchanged = true;
                            objAlwaysView.IsQVchanged = true;
                            objAlwaysView.SetQVlabel(GetVariablelabel((int)dblQV, "QV"));
                            blnReloadNeeded = true;
                        }
                        break;

                    // The status byte is masked with 0xC0, which keeps its top two bits. A result
                    // of 0xC0 writes 3 to the display item, and 0x00, 0x40 or 0x80 write 0. For
                    // example, 0xD5 & 0xC0 = 0xC0 gives 3, and 0x47 & 0xC0 = 0x40 gives 0.
                    case "PrimaryValueStatus_Read":
                        int intPrimaryValueStatus = Convert.ToInt32(objSvItems.GetItemCurrentValue("PrimaryValueStatus_Read"));
                        if ((intPrimaryValueStatus & 0xC0) == 0xC0)
                            objSvItems.PutItemValue("PrimaryValueStatus", 3);
                        else
                        {
                            if(((intPrimaryValueStatus & 0xC0) == 0x00) || ((intPrimaryValueStatus & 0xC0) == 0x40) || ((intPrimaryValueStatus & 0xC0) == 0x80))
                                objSvItems.PutItemValue("PrimaryValueStatus", 0);
                            else
                                objSvItems.PutItemValue("PrimaryValueStatus", 0xFF);
                        }
                        break;
                    // The secondary, tertiary and quaternary status items use the same mapping,
                    // each written to the display item shown by its status label.
                    case "SecondaryValueStatus_Read":
                        int intSecondaryValueStatus = Convert.ToInt32(objSvItems.GetItemCurrentValue("SecondaryValueStatus_Read"));
                        if ((intSecondaryValueStatus & 0xC0) == 0xC0)
                            objSvItems.PutItemValue("SecondaryValueStatus", 3);
                        else
                        {
                            if (((intSecondaryValueStatus & 0xC0) == 0x00) || ((intSecondaryValueStatus & 0xC0) == 0x40) || ((intSecondaryValueStatus & 0xC0) == 0x80))
                                objSvItems.PutItemValue("SecondaryValueStatus", 0);
                            else
                                objSvItems.PutItemValue("SecondaryValueStatus", 0xFF);
                        }
                        break;
                    case "TeritiaryValueStatus_Read":
                        int intTeritiaryValueStatus = Convert.ToInt32(objSvItems.GetItemCurrentValue("TeritiaryValueStatus_Read"));
                        if ((intTeritiaryValueStatus & 0xC0) == 0xC0)
                            objSvItems.PutItemValue("TeritiaryValueStatus", 3);
                        else
                        {
                            if (((intTeritiaryValueStatus & 0xC0) == 0x00) || ((intTeritiaryValueStatus & 0xC0) == 0x40) || ((intTeritiaryValueStatus & 0xC0) == 0x80))
                                objSvItems.PutItemValue("TeritiaryValueStatus", 0);
                            else
                                objSvItems.PutItemValue("TeritiaryValueStatus", 0xFF);
                        }
                        break;
                    case "QuaternaryValueStatus_Read":
                        int intQuaternaryValueStatus = Convert.ToInt32(objSvItems.GetItemCurrentValue("QuaternaryValueStatus_Read"));
                        if ((intQuaternaryValueStatus & 0xC0) == 0xC0)
                            objSvItems.PutItemValue("QuaternaryValueStatus", 3);
                        else
                        {
                            if (((intQuaternaryValueStatus & 0xC0) == 0x00) || ((intQuaternaryValueStatus & 0xC0) == 0x40) || ((intQuaternaryValueStatus & 0xC0) == 0x80))
                                objSvItems.PutItemValue("QuaternaryValueStatus", 0);
                            else
                                objSvItems.PutItemValue("QuaternaryValueStatus", 0xFF);
                        }
                        break;

                    default:

                        // Any other dynamic item is forwarded to the sequence whose identifier
                        // equals the item name. The found sequence is kept in objOperateSquence,
                        // which the state-change handler restarts after a state other than
                        // success.
                        if (objItem.ItemType == DTGSVItemType.eDynamisch && objSequenceManager != null)
                        {
                            objOperateSquence = objSequenceManager.GetSequenceByIdentifier(objItem.ItemName);
                            if (objOperateSquence != null)
                                objOperateSquence.RaiseEvent(objItem.ItemName, objCurVal, lStateInfo, bShadowValue);
                        }
                        break;

                }
                return ViewResult.viewNoError;
            }
            catch (Exception ex)
            {
                objDTGDebuggerHelper.DTGTraceMessage(strComponentName, Severity.eBad, ex.Message + ex.StackTrace);
                return ViewResult.viewNoError;
            }
        }

        /// <summary>
        /// Determines the new measurement type
        /// </summary>
        /// <param name="intSensorType">sensor type value</param>
        /// <returns>measurement type</returns>
        private static Constants.EnumMeasurementType fncGetMeasurementType(double intSensorType)
        {
            // Maps a sensor type code by fixed lists. 129 and 130 give pressure; the listed codes
            // and ranges, such as 1 to 3, 11 to 15, 100 to 103 or 240 to 243, give temperature;
            // 251 gives current; 244 to 248 give volt. Anything else, such as 250, gives eNone,
            // while fractional values inside a range, such as 2.5, count for that range.
            if (intSensorType == 129d || intSensorType == 130d)
                return Constants.EnumMeasurementType.ePressure;

            if ((intSensorType >= 1d && intSensorType <= 3d) || (intSensorType >= 11d && intSensorType <= 15d) ||
                intSensorType == 21d || intSensorType == 22d || (intSensorType >= 31d && intSensorType <= 35d) ||
                (intSensorType >= 41d && intSensorType <= 43d) || intSensorType == 51d ||
                (intSensorType >= 61d && intSensorType <= 64d) || (intSensorType >= 71d && intSensorType <= 74d) ||
                intSensorType == 81d || intSensorType == 82d || intSensorType == 91d || intSensorType == 92d)
                return Constants.EnumMeasurementType.eTemperatur;

            if ((intSensorType >= 100d && intSensorType <= 103d) || intSensorType == 106d || (intSensorType >= 240d && intSensorType <= 243d))
                return Constants.EnumMeasurementType.eTemperatur;

            if (intSensorType == 251d)
                return Constants.EnumMeasurementType.eCurrent;

            if (intSensorType >= 244d && intSensorType <= 248d)
                return Constants.EnumMeasurementType.eVolt;

            return Constants.EnumMeasurementType.eNone;
        }

        /// <summary>
        /// Set the View handle and get the reference to different managers        
        /// </summary>
        /// <param name="lViewHandle"></param>
        /// <param name="clsAppletItemManager"></param>
        /// <returns></returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Creates the item wrapper and the sequence manager, takes the culture from the
            // always-view's country code, and registers items. If RegisterFDTItems fails, it
            // returns viewInvalidParameter before anything else is registered. objAlwaysView must
            // already be set by Init, otherwise the culture line throws and the catch closes the
            // control.
            GeneralCodes objRetVal;

            try
            {
                objAppletItemManager = clsAppletItemManager;

                objSvItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                objSequenceManager = new DTGSequenceManager(objSvItems);
                objCurrentCulture = new CultureInfo(objAlwaysView.GetCountryCode);
                objDlg = Dlg.GetInstance;
                if (!objSvItems.RegisterFDTItems())
                {
                    return ViewResult.viewInvalidParameter;
                }

                // These private items carry the connection and release signals that NotifyChanged
                // reacts to. A failed registration is only logged.
                if (objSvItems.Register(DataTypeId.VT_BOOL, "&&private&&Connect", false, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                if (objSvItems.Register(DataTypeId.VT_BOOL, "&&private&&CurrentSource", false, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                if (objSvItems.Register(DataTypeId.VT_EVENT, "&&private&&PreparetoReleaseComm", false, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                if (objSvItems.Register(DataTypeId.VT_EVENT, "&&private&&PreparetoRelease", false, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the Private Applet Item Connect");

                //Register the ITEMS
                objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_InvokeId", false, lViewHandle, ref intFDTInvokeIdHdl, (int)0, (short)0);
                // The registration calls fill the three handle fields by ref, and each unregister
                // result that follows is checked and a failure shown with normal severity.
                objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&ActiveX_Viewname", false, lViewHandle, ref intFDTActiveXViewNameHdl, (int)0, (short)0);
                objAppletItemManager.fncRegisterViewAtAppletItem("&&private_FDT&&FDT_Operation", false, lViewHandle, ref intFDTOperationHdl, (int)0, (short)0);

                //Unregister the ITEMS
                objRetVal = (GeneralCodes)(objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTInvokeIdHdl, false));
                if (objRetVal != GeneralCodes.noError)
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.eNormal, "Unregister AppletItems inside ActiveX &&private_FDT&&FDT_InvokeId FAILED");

                objRetVal = (GeneralCodes)(objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTActiveXViewNameHdl, false));
                if (objRetVal != GeneralCodes.noError)
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.eNormal, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");

                objRetVal = (GeneralCodes)(objAppletItemManager.fncUnRegisterViewAtAppletItem(lViewHandle, intFDTOperationHdl, false));
                if (objRetVal != GeneralCodes.noError)
                    objDlg.DTGErrorMsg(strComponentName, SeverityLevel.eNormal, "Unregister AppletItems inside ActiveX &&private_FDT&&ActiveX_Viewname FAILED");
                // Selection and sensor type items are registered with shadow true, matching the
                // shadow reads in NotifyChanged and LoadObserveObjects.
                if (objSvItems.Register(DataTypeId.VT_R8, "CFG_PV_SELECT", true, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CFG_PV_SELECT");

                if (objSvItems.Register(DataTypeId.VT_R8, "CFG_SV_SELECT", true, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CFG_SV_SELECT");

                if (objSvItems.Register(DataTypeId.VT_R8, "CFG_TV_SELECT", true, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CFG_TV_SELECT");

                if (objSvItems.Register(DataTypeId.VT_R8, "CFG_QV_SELECT", true, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_CFG_QV_SELECT");

                if (objSvItems.Register(DataTypeId.VT_R8, "SENSORTYPE1", true, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_SENSORTYPE1");

                if (objSvItems.Register(DataTypeId.VT_R8, "SENSORTYPE2", true, DTGSVItemType.eDBM) == null)
                    DebugTrace.LogError(strComponentName, "Failed to Register the SVD_SENSORTYPE1");

                // Status items exist only for HART revision 7. The *_Read items feed the status
                // mapping in NotifyChanged, and the plain items receive the mapped values that the
                // status labels display.
                if (objAlwaysView.HARTRevision == 7)
                {
                    if (objSvItems.Register(DataTypeId.VT_UI1, "PrimaryValueStatus_Read", true, -1, (short)10,
                        DTGSVItemType.eDBM) == null)
                        DebugTrace.LogError(strComponentName, "Failed to Register the PrimaryValueStatus_Read");
                    if (objSvItems.Register(DataTypeId.VT_UI1, "SecondaryValueStatus_Read", true, -1, (short)10,
                        DTGSVItemType.eDBM) == null)
                        DebugTrace.LogError(strComponentName, "Failed to Register the SecondaryValueStatus_Read");
                    if (objSvItems.Register(DataTypeId.VT_UI1, "TeritiaryValueStatus_Read", true, -1, (short)10,
                        DTGSVItemType.eDBM) == null)
                        DebugTrace.LogError(strComponentName, "Failed to Register the TeritiaryValueStatus_Read");
                    if (objSvItems.Register(DataTypeId.VT_UI1, "QuaternaryValueStatus_Read", true, -1, (short)10,
                        DTGSVItemType.eDBM) == null)
                        DebugTrace.LogError(strComponentName, "Failed to Register the QuaternaryValueStatus_Read");
                    if (objSvItems.Register(DataTypeId.VT_UI1, "PrimaryValueStatus", false, DTGSVItemType.eDBM) == null)
                        DebugTrace.LogError(strComponentName, "Failed to Register the PrimaryValueStatus");
                    if (objSvItems.Register(DataTypeId.VT_UI1, "SecondaryValueStatus", false, DTGSVItemType.eDBM) == null)
                        DebugTrace.LogError(strComponentName, "Failed to Register the SecondaryValueStatus");
                    if (objSvItems.Register(DataTypeId.VT_UI1, "TeritiaryValueStatus", false, DTGSVItemType.eDBM) == null)
                        DebugTrace.LogError(strComponentName, "Failed to Register the TeritiaryValueStatus");
                    if (objSvItems.Register(DataTypeId.VT_UI1, "QuaternaryValueStatus", true, DTGSVItemType.eDBM) == null)
                        DebugTrace.LogError(strComponentName, "Failed to Register the QuaternaryValueStatus");
                }

                // A connection is requested only while the Connect item has not reported true.
                if (!blnConnected)
                    objSvItems.Connect("");

                // RegisterEvent and LoadObserveObjects run on the UI thread and are each waited
                // for with EndInvoke, so objObserveObjects is ready by the time this method
                // returns.
                if (InvokeRequired)
                {
                    IAsyncResult iresult = BeginInvoke((MethodInvoker)delegate
                    {
                        RegisterEvent();
                    });
                    EndInvoke(iresult);
                }
                else
                {
                    RegisterEvent();
                }

                if (InvokeRequired)
                {
                    IAsyncResult iresult = BeginInvoke((MethodInvoker)delegate
                    {
                        LoadObserveObjects();
                    });
                    EndInvoke(iresult);
                }
                else
                {
                    LoadObserveObjects();
                }
                return ViewResult.viewNoError;
            }
            catch (NullReferenceException ex)
            {
                // A null reference, for example because objAlwaysView is not yet set, closes the
                // control and reports an invalid parameter to the host.
                CloseOnError(ex);
                return ViewResult.viewInvalidParameter;
            }
        }

        /// <summary>
        /// Event to trigger when a sequence's state changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void objSeqOperate_SequenceStateChanged(object sender, SequenceStateEventArgs e)
        {
            // A write error sets blnReadActive. The next success then sets blnAdjustActive and
            // runs a pending reload on the UI thread, so only the first success after a write
            // error reloads, and none do once blnAdjustActive is set.
            try
            {
                if (e.SeqState == Sequence.eSQ_WRITE_ERROR)
                {
                    blnReadActive = true;
                    return;
                }

                if (e.SeqState == Sequence.eSQ_SUCCESS && blnReadActive == true && blnAdjustActive == false)
                {
                    blnAdjustActive = true;
                    blnReadActive = false;
                    if (blnReloadNeeded)
                    {
                        blnReloadNeeded = false;
                        if (InvokeRequired)
                        {
                            IAsyncResult iresult = BeginInvoke((MethodInvoker)delegate
                            {
                                ReloadOperate();
                            });
                            EndInvoke(iresult);
                        }
                        else
                        {
                            ReloadOperate();
                        }
                    }

                }
                // Any state other than success restarts objOperateSquence, the sequence last found
                // in NotifyChanged's default branch, if there is one. The catch does the same, so
                // an exception during the reload still restarts it.
                if (e.SeqState != Sequence.eSQ_SUCCESS && objOperateSquence != null)
                    objOperateSquence.DOAction(Sequence.eSQ_START);
            }
            catch (Exception)
            {
                if (e.SeqState != Sequence.eSQ_SUCCESS && objOperateSquence != null)
                    objOperateSquence.DOAction(Sequence.eSQ_START);
            }
        }

        /// <summary>
        /// Show the view
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Show()
        {
            return ViewResult.viewNoError;
        }

        /// <summary>
        /// Gets the translated text from resource
        /// </summary>
        /// <param name="ResourceId">Resource ID String</param>
        /// <returns>Translated String</returns>
        private string GetResourceID(string ResourceId)
        {
            // Same substitution as IResource.GetTextFromResource: once a selection has changed,
            // that variable's trend caption id becomes its label id. For example, DTM_TREND_TV
            // with TV selection 8 becomes DTM_TV_ELECTRONICS_TEMPERATURE. This method has no null
            // check on objAlwaysView.
            if (blnPVchanged && ResourceId == "DTM_TREND_PV")
                ResourceId = GetVariablelabel((int)dblPV, "PV");
            if (blnSVchanged && ResourceId == "DTM_TREND_SV")
                ResourceId = GetVariablelabel((int)dblSV, "SV");
            if (blnTVchanged && ResourceId == "DTM_TREND_TV")
                ResourceId = GetVariablelabel((int)dblTV, "TV");
            if (blnQVchanged && ResourceId == "DTM_TREND_QV")
                ResourceId = GetVariablelabel((int)dblQV, "QV");
            return ((IResource)objAlwaysView).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// Gets the translated text from resource
        /// </summary>
        /// <param name="ResourceId"></param>
        /// <returns></returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            // Without an always-view the id itself is returned, so callers receive the raw id
            // instead of an exception.
            if (objAlwaysView == null)
            {
                return ResourceId;
            }

            // The captions DTM_TREND_PV to DTM_TREND_QV are swapped only after their selection
            // changed, so until then the generic caption text is shown.
            if (blnPVchanged && ResourceId == "DTM_TREND_PV")
                ResourceId = GetVariablelabel((int)dblPV, "PV");
            if (blnSVchanged && ResourceId == "DTM_TREND_SV")
                ResourceId = GetVariablelabel((int)dblSV, "SV");
            if (blnTVchanged && ResourceId == "DTM_TREND_TV")
                ResourceId = GetVariablelabel((int)dblTV, "TV");
            if (blnQVchanged && ResourceId == "DTM_TREND_QV")
                ResourceId = GetVariablelabel((int)dblQV, "QV");
            return ((IResource)objAlwaysView).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// Checks DTM is launched from the from MDI
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            set
            {
                // Only true has an effect. The header menu strip is emptied, the identification
                // button disabled and the status bar hidden, and the toolbar is shown alone
                // without the help button, the print button or the fourth separator.
                if (value == true)
                {
                    dtgHeaderBar1.HeaderBarMenuStrip.Items.Clear();
                    dtgHeaderBar1.EnableIdentificationButton = false;
                    dtgStatusBar1.Visible = false;
                    dtgHeaderBar1.ShowOnlyToolBar = true;
                    dtgHeaderBar1.CheckNavigationButton = true;
                    dtgHeaderBar1.NavigationToolStripMenuItem.Checked = false;
                    dtgHeaderBar1.HeaderBarToolStripSeparator4.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripHelpButton.Visible = false;
                    dtgHeaderBar1.HeaderBarToolStripPrintButton.Visible = false;
                }
            }
        }

        /// <summary>
        /// Performs the auditTrail variable Event
        /// </summary>
        /// <param name="ParameterName">Parameter Name</param>
        /// <param name="ChangedFrom">Orginal Value</param>
        /// <param name="ChangedTo">Changed Value</param>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
            // Forwarded to the FDT manager. After Cleanup sets the reference to null, audit events
            // are dropped without error.
            if (objFDTManagerRef != null)
            {
                objFDTManagerRef.ProcessAuditTrailVariableEvent(ParameterName, ChangedFrom, ChangedTo);
            }

        }

        /// <summary>
        /// Sets the variable state in DTO
        /// </summary>
        /// <param name="ObjectName">Paramter Name</param>
        /// <param name="ParameterState">Paramter State</param>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        /// <summary>
        /// Gets the Icon from Resource File
        /// </summary>
        /// <param name="ResourceId">Icon Resource ID</param>
        /// <returns>Icon</returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Returns null before Init has set the always-view or after Cleanup has cleared it;
            // the image getter below behaves the same way.
            if (objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)objAlwaysView).GetIconFromResource(ResourceId);
        }

        /// <summary>
        /// Gets the Ima from resource
        /// </summary>
        /// <param name="ResourceId">Resource ID</param>
        /// <returns>Image</returns>
        Image IResource.GetImageFromResource(string ResourceId)
        {
            if (objAlwaysView == null)
            {
                return null;
            }
            return ((IResource)objAlwaysView).GetImageFromResource(ResourceId);
        }

        /// <summary>
        /// On Initiating EasySetUp Mode
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        /// <summary>
        /// Move To next Control
        /// </summary>
        /// <param name="NextControlIndex"></param>
        /// <param name="IsLastControl"></param>
        /// <param name="IsError"></param>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        /// <summary>
        /// Initializes the COM ActiveX
        /// </summary>
        /// <param name="invokeId">Invocation Id</param>
        /// <param name="functionCall">invoking function</param>
        /// <param name="dtm">FDTManager Reference</param>
        /// <returns></returns>
        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // The host calls this first. It wires this control to the FDT manager, starts the
            // form, builds the tree, initialises the observe page, registers the item handler and,
            // unless the device is in HART read-only mode, starts a read sequence. It returns
            // false at the first failing step.
            bool blnRegistred;

            GeneralCodes objRetVal;

            try
            {
                // A DTM that is not an IFDTManagerCallback makes the cast yield null, and the next
                // call then throws; the catch turns that into CloseOnError and returns false.
                if (dtm == null)
                {
                    return false;
                }
                objFDTManagerRef = dtm as IFDTManagerCallback;
                blnRegistred = false;

                objDTMStartAlwaysCallback = objFDTManagerRef.FetchStartAlwaysView();
                objAlwaysView = (IAlwaysView)objDTMStartAlwaysCallback;

                // Read-only mode decides later whether a read sequence starts and which observe
                // objects LoadObserveObjects uses.
                blnHARTReadOnlyModeEnabled = objAlwaysView.GetHARTReadOnlyMode == ReadOnlyMode.Enabled ? true : false;

                objIView = this;
                // Registers this control as its own IView. If the manager refuses, Init returns
                // false before anything else is set up.
                blnRegistred = objFDTManagerRef.InvokeSVAppletRegisterView(ref objIView, invokeId, functionCall);
                
                if (!blnRegistred)
                {
                    DebugTrace.LogError(strComponentName, "Retruning Since not Registered");
                    return false;
                }
                //specify which applet item are you gonna use, use like a temporary reference.
                objAppletItemManager = objFDTManagerRef.FetchAppletItemmanager();
                // The form is started by reference under this class's full name; any result other
                // than noError fails Init.
                objRetVal = objAppletItemManager.fncStartFormbyRef(ref objIView, "GALRENEX.Operate");
                if (objRetVal != GeneralCodes.noError)
                {
                    return false;
                }

                strInvokeID = invokeId;                

                // DTMHelper receives shared references. objSvItems and objDlg are assigned only in
                // SetAppletItemManagRef, so the helper gets real values only if that call ran
                // before this point.
                DTMHelper.objAlwaysView = objAlwaysView;
                DTMHelper.objSvItems = objSvItems;
                DTMHelper.objDlg = objDlg;

                // MakeTree and observe1.Init both touch controls, so they are marshalled to the UI
                // thread and waited for. observe1.Init uses the objObserveObjects that
                // LoadObserveObjects built earlier.
                if (InvokeRequired)
                {
                    IAsyncResult iresult = BeginInvoke((MethodInvoker)delegate
                    {
                        MakeTree();
                    });
                    EndInvoke(iresult);
                }
                else
                {
                    MakeTree();
                }
                if (InvokeRequired)
                {
                    IAsyncResult iresult = BeginInvoke((MethodInvoker)delegate
                    {
                        observe1.Init(objAppletItemManager, ((IResource)objAlwaysView), objObserveObjects);
                    });
                    EndInvoke(iresult);
                }
                else
                {
                    observe1.Init(objAppletItemManager, ((IResource)objAlwaysView), objObserveObjects);
                }
                // The item handler is registered only after the tree and the observe page exist.
                dtgCtrlItemHandler1.Register(objAppletItemManager, this);
                // In HART read-only mode no read sequence runs. Otherwise the sequence name
                // depends on revision 7, objSeqOperate_SequenceStateChanged handles its state
                // changes, and Force starts it at once.
                if (!blnHARTReadOnlyModeEnabled)
                {
                    if (objAlwaysView.HARTRevision == 7)
                    {
                        objSeqOperate = objSequenceManager.RegisterSequence("OPERATE_READ_HART7", (short)0);
                    }
                    else
                    {
                        objSeqOperate = objSequenceManager.RegisterSequence("OPERATE_READ", (short)0);
                    }
                    objSeqOperate.SequenceStateChanged += new EventHandler<SequenceStateEventArgs>(objSeqOperate_SequenceStateChanged);
                    objRetVal = objSeqOperate.Force();
                }

                // The size is set only when this code is already on the UI thread.
                if (!InvokeRequired)
                {
                    this.Size = new Size(758, 644);
                }
                return true;
            }
            catch (NullReferenceException ex)
            {
                CloseOnError(ex);
                return false;
            }
        }

        /// <summary>
        /// Release resources before releasing this ActiveX
        /// </summary>
        /// <returns></returns>
        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Reports true to the host even when Cleanup hit a null reference.
            Cleanup();
            return true;
        }

        /// <summary>
        /// Gets the context help ID
        /// </summary>
        int IContextHelp.ContextHelpID
        {
            get
            {
                // LCID 1031 (German, Germany) selects the German help id table, and any other
                // culture the default one. Within each table, blnObserve chooses the Observe or
                // Trend topic, and objCurrentCulture must already be set for this property to
                // work.
                if (objCurrentCulture.LCID.Equals(1031))
                {
                    if (blnObserve == true)
                        return Convert.ToInt32(HelpDefines_German.HID_BedienenGtBeobachten, objCurrentCulture.NumberFormat);
                    else
                        return Convert.ToInt32(HelpDefines_German.HID_BedienenGtTrend, objCurrentCulture.NumberFormat);
                }
                else
                {
                    if (blnObserve == true)
                        return Convert.ToInt32(HelpIdDefine.HID_OperateGtObserve, objCurrentCulture.NumberFormat);
                    else
                        return Convert.ToInt32(HelpIdDefine.HID_OperateGtTrend, objCurrentCulture.NumberFormat);
                }

            }
        }

        /// <summary>
        /// DtgButtonControl1, cancel button click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgButtonControl1_CancelButtonClick(object sender, EventArgs e)
        {
            // Bound to button 3 (Close) and also called by CloseOnError with placeholder
            // arguments. Pending edits are discarded before the control asks to be closed.
            dtgCtrlItemHandler1.DiscardDataChanges();
            objSvItems.CloseActivex(strInvokeID);
        }

        /// <summary>
        /// Header bar navigation click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtgHeaderBar1_NavigationClick(object sender, EventArgs e)
        {
            // Copies the header button state to the menu check and shows or hides the tree, the
            // reverse of the menu handler.
            if (dtgHeaderBar1.CheckNavigationButton)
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

        /// <summary>
        /// Event called when help button is pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>

        private void onHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 goes straight to the help helper with the configured file name, without the
            // empty-name and file-existence checks that ShowHelp makes.
            string objHelpFilename = objSvItems.FetchHelpFileName();
            objHelp.ShowHelp(this, Convert.ToInt32(objAlwaysView.GetCountryCode), objHelpFilename);

        }

        /// <summary>
        /// On Change of Culture Reload the operate Screen
        /// </summary>
        private void ReloadOperate()
        {
            // Trend enable flags and graph types are stored before LoadObserveObjects rebuilds the
            // observe list and the trend filter, and SetCurrentState inside RegisterAgain restores
            // them afterwards. RegisterAgain is queued with BeginInvoke and not waited for, so off
            // the UI thread Focus may run before it.
            StoreCurrentState();
            LoadObserveObjects();
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    RegisterAgain();
                });
            }
            else
            {
                RegisterAgain();
            }
            Focus();
        }

        /// <summary>
        /// Assigns the new ranges
        /// </summary>
        private void AssignNewRanges()
        {
            // For each of SV, TV and QV whose selection changed, puts the matching OverallObjects
            // entry in that variable's slot and appends its 1-based number (index + 1) to
            // strTrend. Each variable owns a block of six entries: SV 1 to 6, TV 7 to 12, QV 13 to
            // 18. Selections 2, 3, 4 and 7 share one entry, and 5 and 6 choose by the measurement
            // type of sensor 1 or 2.
            if (blnSVchanged)
            {
                // Selections outside 0 to 8, including the initial -1, match no case and leave
                // both the slot and strTrend unchanged.
                switch (Convert.ToInt32(dblSV))
                {
                    case 0:
                        tempobserveObjects[1] = OverallObjects[1];
                        strTrend += "2;";
                        break;
                    case 1:
                        tempobserveObjects[1] = OverallObjects[2];
                        strTrend += "3;";
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                        tempobserveObjects[1] = OverallObjects[3];
                        strTrend += "4;";
                        break;
                    // Selection 5 takes the temperature entry when sensor 1 measures temperature
                    // and the other entry otherwise. For SV with a temperature sensor 1, slot 1
                    // gets OverallObjects[5] and "6;" is appended.
                    case 5:
                        if (enmMeasType1 == Constants.EnumMeasurementType.eTemperatur)
                        {
                            tempobserveObjects[1] = OverallObjects[5];
                            strTrend += "6;";
                        }
                        else
                        {
                            tempobserveObjects[1] = OverallObjects[6];
                            strTrend += "7;";
                        }
                        break;
                    case 6:
                        if (enmMeasType2 == Constants.EnumMeasurementType.eTemperatur)
                        {
                            tempobserveObjects[1] = OverallObjects[5];
                            strTrend += "6;";
                        }
                        else
                        {
                            tempobserveObjects[1] = OverallObjects[6];
                            strTrend += "7;";
                        }
                        break;
                    case 8:
                        tempobserveObjects[1] = OverallObjects[4];
                        strTrend += "5;";
                        break;
                }
            }
            // The TV block uses entries 7 to 12. For example, TV selection 1 puts
            // OverallObjects[8] in slot 2 and appends "9;".
            if (blnTVchanged)
            {
                switch (Convert.ToInt32(dblTV))
                {
                    case 0:
                        tempobserveObjects[2] = OverallObjects[7];
                        strTrend += "8;";
                        break;
                    case 1:
                        tempobserveObjects[2] = OverallObjects[8];
                        strTrend += "9;";
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                        tempobserveObjects[2] = OverallObjects[9];
                        strTrend += "10;";
                        break;
                    case 5:
                        if (enmMeasType1 == Constants.EnumMeasurementType.eTemperatur)
                        {
                            tempobserveObjects[2] = OverallObjects[11];
                            strTrend += "12;";
                        }
                        else
                        {
                            tempobserveObjects[2] = OverallObjects[12];
                            strTrend += "13;";
                        }
                        break;
                    case 6:
                        if (enmMeasType2 == Constants.EnumMeasurementType.eTemperatur)
                        {
                            tempobserveObjects[2] = OverallObjects[11];
                            strTrend += "12;";
                        }
                        else
                        {
                            tempobserveObjects[2] = OverallObjects[12];
                            strTrend += "13;";
                        }
                        break;
                    case 8:
                        tempobserveObjects[2] = OverallObjects[10];
                        strTrend += "11;";
                        break;
                }
            }
            // The QV block uses entries 13 to 18. For example, QV selection 8 puts
            // OverallObjects[16] in slot 3 and appends "17;".
            if (blnQVchanged)
            {
                switch (Convert.ToInt32(dblQV))
                {
                    case 0:
                        tempobserveObjects[3] = OverallObjects[13];
                        strTrend += "14;";
                        break;
                    case 1:
                        tempobserveObjects[3] = OverallObjects[14];
                        strTrend += "15;";
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 7:
                        tempobserveObjects[3] = OverallObjects[15];
                        strTrend += "16;";
                        break;
                    case 5:
                        if (enmMeasType1 == Constants.EnumMeasurementType.eTemperatur)
                        {
                            tempobserveObjects[3] = OverallObjects[17];
                            strTrend += "18;";
                        }
                        else
                        {
                            tempobserveObjects[3] = OverallObjects[18];
                            strTrend += "19;";
                        }
                        break;
                    case 6:
                        if (enmMeasType2 == Constants.EnumMeasurementType.eTemperatur)
                        {
                            tempobserveObjects[3] = OverallObjects[17];
                            strTrend += "18;";
                        }
                        else
                        {
                            tempobserveObjects[3] = OverallObjects[18];
                            strTrend += "19;";
                        }
                        break;
                    case 8:
                        tempobserveObjects[3] = OverallObjects[16];
                        strTrend += "17;";
                        break;
                }
            }
        }

        /// <summary>
        /// Load the observe objects
        /// </summary>
        private GeneralCodes LoadObserveObjects()
        {
            // Slot 0 always holds entry 0 and slot 4 entry 19, while slots 1 to 3 start at entries
            // 1, 7 and 13 on the first call and then follow AssignNewRanges. For example, with SV
            // 5 (sensor 1 temperature), TV 1 and QV 0 all changed, strTrend becomes
            // "1;6;9;14;20;".
            OverallObjects = objSvItems.GetObserveObjects();
            GeneralCodes objRetVal = GeneralCodes.somethingHappened;
            if (blnFirstTime)
            {
                tempobserveObjects = new ObserveObject_struct[OverallObjects.Length];
                tempobserveObjects[1] = OverallObjects[1];
                tempobserveObjects[2] = OverallObjects[7];
                tempobserveObjects[3] = OverallObjects[13];
                blnFirstTime = false;
            }
            tempobserveObjects[0] = OverallObjects[0];
            strTrend = "1;";
            // In HART read-only mode no sequence reads the selections, so all four are read here
            // directly and marked changed, which makes AssignNewRanges place every slot.
            if (blnHARTReadOnlyModeEnabled)
            {
                blnPVchanged = true;
                blnSVchanged = true;
                blnTVchanged = true;
                blnQVchanged = true;
                dblQV = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_QV_SELECT", true), objCurrentCulture.NumberFormat);
                dblTV = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_TV_SELECT", true), objCurrentCulture.NumberFormat);
                dblSV = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_SV_SELECT", true), objCurrentCulture.NumberFormat);
                dblPV = Convert.ToDouble(objSvItems.GetItemCurrentValue("CFG_PV_SELECT", true), objCurrentCulture.NumberFormat);
            }
            AssignNewRanges();
            tempobserveObjects[4] = OverallObjects[19];
            strTrend += "20;";
            // In read-only mode the five slots are replaced by entries 20 to 24 in a fresh array,
            // while strTrend keeps the list built above.
            if (objAlwaysView.GetHARTReadOnlyMode == ReadOnlyMode.Enabled)
            {
                tempobserveObjects = new ObserveObject_struct[OverallObjects.Length];
                tempobserveObjects[0] = OverallObjects[20];
                tempobserveObjects[1] = OverallObjects[21];
                tempobserveObjects[2] = OverallObjects[22];
                tempobserveObjects[3] = OverallObjects[23];
                tempobserveObjects[4] = OverallObjects[24];
            }

            // Slots whose DisplaySVDObject is set are packed in slot order into a five-element
            // array, so an empty slot shifts the later entries forward.
            objObserveObjects = new ObserveObject_struct[5];
            int counter = 0;
            for (int index = 0; index < tempobserveObjects.Length; index++)
            {
                if (tempobserveObjects[index].DisplaySVDObject != null)
                {
                    objObserveObjects[counter++] = tempobserveObjects[index];
                }
            }
            // The filter string is written to TREND_FILTER, and the result of that write is what
            // this method returns.
            objRetVal = PutObjectValue("TREND_FILTER", strTrend, DataTypeId.VT_BSTR, false);
            return objRetVal;
        }

        /// <summary>
        /// Puts the Object Value
        /// </summary>
        /// <param name="objectName">Object Name</param>
        /// <param name="Value">Value</param>
        /// <param name="dataType">Data Type</param>
        /// <param name="blnShadow">Shadow Enable/Disable</param>
        /// <returns>Generalcode. noError,if succesfull</returns>
        private GeneralCodes PutObjectValue(string objectName, object Value, DataTypeId dataType, bool blnShadow)
        {
            // Registers the item on demand when the wrapper does not know it, then writes the
            // value. An empty name or a missing wrapper leaves the result at somethingHappened,
            // and a null reference is logged rather than rethrown.
            GeneralCodes objRetVal = GeneralCodes.somethingHappened;

            try
            {
                if (!string.IsNullOrEmpty(objectName))
                {
                    if (objSvItems != null)
                    {
                        if (objSvItems.GetItemByName(objectName) == null)
                            objSvItems.Register(dataType, objectName, blnShadow, DTGSVItemType.eDBM);
                        objRetVal = objSvItems.PutItemValue(objectName, Value);
                    }
                }
                objSvItems.UnRegister(objSvItems.GetItemByName(objectName));
            }
            catch (NullReferenceException ex)
            {
                DebugTrace.LogError(strComponentName, ex.Message);
            }
            return objRetVal;
        }

        /// <summary>
        /// Get the UINT value
        /// </summary>
        /// <param name="strObjectName">Object Name</param>
        /// <param name="shadow">Shadow Enable/Disable</param>
        /// <param name="dblResult">Reference</param>
        /// <returns>GeneralCode</returns>
        internal GeneralCodes GetItemUIntValue(string strObjectName, bool shadow, out double dblResult)
        {
            // Reads in two steps, name to handle and then handle to value. dblResult stays 0
            // unless both steps succeed, and the first failing code is returned.
            int aplItemHdl = -1;
            dblResult = 0;
            GeneralCodes objRetCode = GeneralCodes.somethingHappened;
            objRetCode = objAppletItemManager.GetItemHandle(strObjectName, out aplItemHdl);
            if (objRetCode == GeneralCodes.noError)
            {
                double dblRetVal = 0;
                objRetCode = objAppletItemManager.fncGetUInt(aplItemHdl, ref dblRetVal, shadow);
                if (objRetCode == GeneralCodes.noError)
                    dblResult = dblRetVal;

            }
            return objRetCode;
        }

        /// <summary>
        /// Get the boolean value for the object
        /// </summary>
        /// <param name="strObjectName">object Name</param>
        /// <param name="shadow">Shadow enable/disable</param>
        /// <param name="blnResult">Reference</param>
        /// <returns></returns>
        internal GeneralCodes GetItemBooleanValue(string strObjectName, bool shadow, out bool blnResult)
        {
            // Same two-step read for booleans; blnResult stays false if either step fails.
            int aplItemHdl = -1;
            blnResult = false;
            GeneralCodes objRetCode = GeneralCodes.somethingHappened;
            objRetCode = objAppletItemManager.GetItemHandle(strObjectName, out aplItemHdl);
            if (objRetCode == GeneralCodes.noError)
            {
                bool blnRetVal = false;
                objRetCode = objAppletItemManager.fncGetBoolean(aplItemHdl, ref blnRetVal, shadow);
                if (objRetCode == GeneralCodes.noError)
                    blnResult = blnRetVal;

            }
            return objRetCode;
        }
        
        /// <summary>
        ///Store Current state
        /// </summary>
        private void StoreCurrentState()
        {
            // Reads the non-shadow values of the five enable flags and the five graph types into
            // the arrays. A failed read leaves false or 0 in its slot.
            GeneralCodes objRetVal = GeneralCodes.invalidDataType;
            objRetVal = GetItemBooleanValue("PRIMARY_VALUE_ENABLE", false, out arrblnCheckState[0]);
            objRetVal = GetItemBooleanValue("SECOND_VALUE_ENABLE", false, out arrblnCheckState[1]);
            objRetVal = GetItemBooleanValue("THIRD_VALUE_ENABLE", false, out arrblnCheckState[2]);
            objRetVal = GetItemBooleanValue("FOURTH_VALUE_ENABLE", false, out arrblnCheckState[3]);
            objRetVal = GetItemBooleanValue("PRIMARY_CURR_ENABLE", false, out arrblnCheckState[4]);

            objRetVal = GetItemUIntValue("PRIMARY_VALUE_GraphType", false, out arrdblGraphType[0]);
            objRetVal = GetItemUIntValue("SECOND_VALUE_GraphType", false, out arrdblGraphType[1]);
            objRetVal = GetItemUIntValue("THIRD_VALUE_GraphType", false, out arrdblGraphType[2]);
            objRetVal = GetItemUIntValue("FOURTH_VALUE_GraphType", false, out arrdblGraphType[3]);
            objRetVal = GetItemUIntValue("PRIMARY_CURR_GraphType", false, out arrdblGraphType[4]);
            if (objRetVal == GeneralCodes.invalidDataType)
            {
                DebugTrace.LogError(strComponentName, "Failed to Store CurrentState");
            }
            return;
        }

        /// <summary>
        ///Set Current State
        /// </summary>
        private void SetCurrentState()
        {
            // Writes the stored arrays back, registering items on demand: enable flags as VT_BOOL
            // and graph types as VT_UI2.
            GeneralCodes objRetVal = GeneralCodes.somethingHappened;
            objRetVal = PutObjectValue("PRIMARY_VALUE_ENABLE", arrblnCheckState[0], DataTypeId.VT_BOOL, false);
            objRetVal = PutObjectValue("SECOND_VALUE_ENABLE", arrblnCheckState[1], DataTypeId.VT_BOOL, false);
            objRetVal = PutObjectValue("THIRD_VALUE_ENABLE", arrblnCheckState[2], DataTypeId.VT_BOOL, false);
            objRetVal = PutObjectValue("FOURTH_VALUE_ENABLE", arrblnCheckState[3], DataTypeId.VT_BOOL, false);
            objRetVal = PutObjectValue("PRIMARY_CURR_ENABLE", arrblnCheckState[4], DataTypeId.VT_BOOL, false);

            objRetVal = PutObjectValue("PRIMARY_VALUE_GraphType", arrdblGraphType[0], DataTypeId.VT_UI2, false);
            objRetVal = PutObjectValue("SECOND_VALUE_GraphType", arrdblGraphType[1], DataTypeId.VT_UI2, false);
            objRetVal = PutObjectValue("THIRD_VALUE_GraphType", arrdblGraphType[2], DataTypeId.VT_UI2, false);
            objRetVal = PutObjectValue("FOURTH_VALUE_GraphType", arrdblGraphType[3], DataTypeId.VT_UI2, false);
            objRetVal = PutObjectValue("PRIMARY_CURR_GraphType", arrdblGraphType[4], DataTypeId.VT_UI2, false);
            if (objRetVal == GeneralCodes.somethingHappened)
            {
                DebugTrace.LogError(strComponentName, "Failed to Set CurrentState");
            }
            return;
        }

        /// <summary>
        /// Register the items again
        /// </summary>
        private void RegisterAgain()
        {
            // Unregisters the item handler, re-initialises the observe page with the new
            // objObserveObjects, registers the handler again and then restores the trend state. A
            // null reference from observe1.Init is logged, and the remaining steps still run.
            if (dtgCtrlItemHandler1 != null)
            {
                dtgCtrlItemHandler1.UnRegister();
            }
            try
            {
                observe1.Init(objAppletItemManager, ((IResource)objAlwaysView), objObserveObjects);
            }
            catch (NullReferenceException)
            {
                DebugTrace.LogError(strComponentName, "Failed to register DTGObserve");
            }

            if (dtgCtrlItemHandler1 != null)
            {
                dtgCtrlItemHandler1.Register(objAppletItemManager, this);
            }
            SetCurrentState();
        }

        /// <summary>
        /// Gets the variable label based on the value input
        /// </summary>
        /// <param name="value">Value to find the string</param>
        /// <param name="Var">string</param>
        /// <returns>String</returns>
        private static string GetVariablelabel(int value, string Var)
        {
            // Builds the label resource id from a selection value and a variable tag. For example,
            // (2, "SV") gives "DTM_SV_DIFF_SENSOR1-SENSOR2" and (8, "PV") gives
            // "DTM_PV_ELECTRONICS_TEMPERATURE"; values outside 0 to 8 return null.
            switch (value)
            {
                case 0:
                    return "DTM_" + Var + "_SENSOR1";
                case 1:
                    return "DTM_" + Var + "_SENSOR2";
                case 2:
                    return "DTM_" + Var + "_DIFF_SENSOR1-SENSOR2";
                case 3:
                    return "DTM_" + Var + "_DIFF_SENSOR2-SENSOR1";
                case 4:
                    return "DTM_" + Var + "_AVERAGE_SENSOR1_SENSOR2";
                case 5:
                    return "DTM_" + Var + "_ELECTRICAL_INPUT1";
                case 6:
                    return "DTM_" + Var + "_ELECTRICAL_INPUT2";
                case 7:
                    return "DTM_" + Var + "_REDUNDANCY_SENSOR1_SENSOR2";
                case 8:
                    return "DTM_" + Var + "_ELECTRONICS_TEMPERATURE";
            }
            return null;
        }

        /// <summary>
        /// Release Unmanaged resources if Disposing is true
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; when disposing is false,
            // only the base class runs.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This Method initializes the Component
        /// </summary>
        private void InitializeComponent()
        { 
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Operate));
            this.dtgCtrlItemHandler1 = new DRAVEVIO.DTM500.Library.DTGCtrlItemHandler();
            this.dtgHeaderBar1 = new DRAVEVIO.DTM500.Library.DTGHeaderBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radTreeView1 = new Telerik.WinControls.UI.RadTreeView();
            this.dtgButtonControl1 = new DRAVEVIO.DTM500.Library.DTGButtonControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.observe1 = new DRAVEVIO.DTM500.Library.Observe();
            this.dtgTrend1 = new DRAVEVIO.DTM500.Library.DTGTrend();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dtglblWindowName = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.dtgStatusBar1 = new DRAVEVIO.DTM500.Library.DTGStatusBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();            
            this.dtgLabelTextUnit4 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit1 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit3 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLabelTextUnit2 = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtgCtrlItemHandler1
            // 
            this.dtgCtrlItemHandler1.BackColor = System.Drawing.Color.Azure;
            this.dtgCtrlItemHandler1.Location = new System.Drawing.Point(49, 552);
            this.dtgCtrlItemHandler1.Name = "dtgCtrlItemHandler1";
            this.dtgCtrlItemHandler1.RegisterStatus = false;
            this.dtgCtrlItemHandler1.Size = new System.Drawing.Size(60, 20);
            this.dtgCtrlItemHandler1.TabIndex = 3;
            this.dtgCtrlItemHandler1.Visible = false;
            // 
            // dtgHeaderBar1
            // 
            this.dtgHeaderBar1.BackColor = System.Drawing.Color.White;
            this.dtgHeaderBar1.CheckDataBase = false;
            this.dtgHeaderBar1.CheckDevice = false;
            this.dtgHeaderBar1.CheckFromDevice = false;
            this.dtgHeaderBar1.CheckIdentificationButton = true;
            this.dtgHeaderBar1.CheckNavigationButton = true;
            this.dtgHeaderBar1.CheckToDevice = false;
            this.dtgHeaderBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtgHeaderBar1.EnableButtonAdjustSetValue = false;
            this.dtgHeaderBar1.EnableButtonCalibration = false;
            this.dtgHeaderBar1.EnableButtonDataBase = true;
            this.dtgHeaderBar1.EnableButtonDevice = true;
            this.dtgHeaderBar1.EnableButtonDevReset = false;
            this.dtgHeaderBar1.EnableButtonDiagnosis = false;
            this.dtgHeaderBar1.EnableButtonLoadFromDatabase = true;
            this.dtgHeaderBar1.EnableButtonNew = true;
            this.dtgHeaderBar1.EnableButtonObserve = false;
            this.dtgHeaderBar1.EnableButtonOptions = false;
            this.dtgHeaderBar1.EnableButtonSaveToDatabase = true;
            this.dtgHeaderBar1.EnableButtonSimulation = false;
            this.dtgHeaderBar1.EnableButtonTrend = false;
            this.dtgHeaderBar1.EnableEditMenus = true;
            this.dtgHeaderBar1.EnableFromDeviceButton = false;
            this.dtgHeaderBar1.EnableIdentificationButton = true;
            this.dtgHeaderBar1.EnableNavigationButton = true;
            this.dtgHeaderBar1.EnableSepratorFirst = true;
            this.dtgHeaderBar1.EnableSepratorSecond = true;
            this.dtgHeaderBar1.EnableToDeviceButton = false;
            this.dtgHeaderBar1.Location = new System.Drawing.Point(0, 0);
            this.dtgHeaderBar1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.dtgHeaderBar1.Name = "dtgHeaderBar1";
            this.dtgHeaderBar1.ShowMenuAndIdent = false;
            this.dtgHeaderBar1.ShowMenuAndTool = false;
            this.dtgHeaderBar1.ShowOnlyMenuBar = false;
            this.dtgHeaderBar1.ShowOnlyToolBar = false;
            this.dtgHeaderBar1.Size = new System.Drawing.Size(758, 117);
            this.dtgHeaderBar1.TabIndex = 4;
            this.dtgHeaderBar1.ToolTipFromDevice = "DTM_Tooltip_FromDevicePartial";
            this.dtgHeaderBar1.ToolTipHelpButton = "DTM_Tooltip_Help";
            this.dtgHeaderBar1.ToolTipHideIdentification = "DTM_Tooltip_Show_Hide_Identification";
            this.dtgHeaderBar1.ToolTipHideNavigation = "DTM_Tooltip_Show_Hide_Navigation";
            this.dtgHeaderBar1.ToolTipLoadFromDatabase = "DTM_Tooltip_LoadFromDatabase";
            this.dtgHeaderBar1.ToolTipNew = "DTM_Tooltip_New";
            this.dtgHeaderBar1.ToolTipPrintButton = "DTM_Tooltip_Print";
            this.dtgHeaderBar1.ToolTipSaveToDatabase = "DTM_Tooltip_SaveToDatabase";
            this.dtgHeaderBar1.ToolTipTextAdjustSetVal = "DTM_Tooltip_AdjustSet";
            this.dtgHeaderBar1.ToolTipTextCalibration = "DTM_Tooltip_Calibration";
            this.dtgHeaderBar1.ToolTipTextDataBase = "DTM_Tooltip_DataSource_Database";
            this.dtgHeaderBar1.ToolTipTextDesc = "DTM_Tooltip_Desc";
            this.dtgHeaderBar1.ToolTipTextDescValue = "DTM_Tooltip_DescVal";
            this.dtgHeaderBar1.ToolTipTextDevice = "DTM_Tooltip_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceDataSet = "DTM_Tooltip_DataSource_Device";
            this.dtgHeaderBar1.ToolTipTextDeviceReset = "DTM_Tooltip_DevReset";
            this.dtgHeaderBar1.ToolTipTextDeviceValue = "DTM_Tooltip_DeviceVal";
            this.dtgHeaderBar1.ToolTipTextDiagnosis = "DTM_Tooltip_Diagnosis";
            this.dtgHeaderBar1.ToolTipTextObserve = "DTM_Tooltip_Observe";
            this.dtgHeaderBar1.ToolTipTextOptionButton = "DTM_Tooltip_OptionButton";
            this.dtgHeaderBar1.ToolTipTextSimulation = "DTM_Tooltip_Simulation";
            this.dtgHeaderBar1.ToolTipTextTag = "DTM_Tooltip_Tag";
            this.dtgHeaderBar1.ToolTipTextTagValue = "DTM_Tooltip_TagValue";
            this.dtgHeaderBar1.ToolTipTextTrend = "DTM_Tooltip_Trend";
            this.dtgHeaderBar1.ToolTipToDevice = "DTM_Tooltip_ToDevicePartial";
            this.dtgHeaderBar1.VisibleButtonAdjustSetValue = false;
            this.dtgHeaderBar1.VisibleButtonCalibration = false;
            this.dtgHeaderBar1.VisibleButtonDataBase = false;
            this.dtgHeaderBar1.VisibleButtonDevice = false;
            this.dtgHeaderBar1.VisibleButtonDevReset = false;
            this.dtgHeaderBar1.VisibleButtonDiagnosis = false;
            this.dtgHeaderBar1.VisibleButtonFromDevice = false;
            this.dtgHeaderBar1.VisibleButtonLoadFromDatabase = false;
            this.dtgHeaderBar1.VisibleButtonNew = false;
            this.dtgHeaderBar1.VisibleButtonObserve = false;
            this.dtgHeaderBar1.VisibleButtonOptions = false;
            this.dtgHeaderBar1.VisibleButtonSaveToDatabase = false;
            this.dtgHeaderBar1.VisibleButtonSimulation = false;
            this.dtgHeaderBar1.VisibleButtonToDevice = false;
            this.dtgHeaderBar1.VisibleButtonTrend = false;
            this.dtgHeaderBar1.VisibleSepratorFirst = false;
            this.dtgHeaderBar1.VisibleSepratorSecond = false;
            this.dtgHeaderBar1.HelpButtonClick += new System.EventHandler(this.dtgHeaderBar1_HelpButtonClick);
            this.dtgHeaderBar1.HideNavClick += new System.EventHandler(this.dtgHeaderBar1_NavigationClick);
            this.dtgHeaderBar1.HideIdentificationClick += new System.EventHandler(this.dtgHeaderBar1_HeaderClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 117);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dtgButtonControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Size = new System.Drawing.Size(758, 483);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.TabIndex = 7;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radTreeView1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(161, 479);
            this.panel1.TabIndex = 0;
            // 
            // radTreeView1
            // 
            this.radTreeView1.AccessibleName = "RadTreeView";
            this.radTreeView1.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.radTreeView1.AllowDefaultContextMenu = false;
            this.radTreeView1.BackColor = System.Drawing.Color.Transparent;
            this.radTreeView1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radTreeView1.BackgroundImage")));
            this.radTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radTreeView1.Font = new System.Drawing.Font("Tahoma", 8.6F);
            this.radTreeView1.Location = new System.Drawing.Point(0, 0);
            this.radTreeView1.Margin = new System.Windows.Forms.Padding(0);
            this.radTreeView1.Name = "radTreeView1";
            this.radTreeView1.Padding = new System.Windows.Forms.Padding(4);
            this.radTreeView1.ShowLines = true;
            this.radTreeView1.Size = new System.Drawing.Size(159, 477);
            this.radTreeView1.TabIndex = 7;
            this.radTreeView1.Text = "radTreeView1";
            this.radTreeView1.ThemeName = "ApplicationDefault";
            this.radTreeView1.NodeMouseUp += new Telerik.WinControls.UI.RadTreeView.TreeViewMouseEventHandler(this.radTreeView1_NodeMouseUp);
            // 
            // dtgButtonControl1
            // 
            this.dtgButtonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtgButtonControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dtgButtonControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dtgButtonControl1.Button1Enabled = false;
            this.dtgButtonControl1.Button1Text = "DTGBUTTONCONTROL_OK";
            this.dtgButtonControl1.Button2Enabled = false;
            this.dtgButtonControl1.Button2Text = "DTGBUTTONCONTROL_APPLY";
            this.dtgButtonControl1.Button3Enabled = true;
            this.dtgButtonControl1.Button3Text = "DTGBUTTONCONTROL_CLOSE";
            this.dtgButtonControl1.Button4Enabled = false;
            this.dtgButtonControl1.Button4Text = "Apply";
            this.dtgButtonControl1.Location = new System.Drawing.Point(0, 445);
            this.dtgButtonControl1.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.dtgButtonControl1.Name = "dtgButtonControl1";
            this.dtgButtonControl1.ShowButton1 = false;
            this.dtgButtonControl1.ShowButton2 = false;
            this.dtgButtonControl1.ShowButton3 = true;
            this.dtgButtonControl1.ShowButton4 = false;
            this.dtgButtonControl1.Size = new System.Drawing.Size(593, 33);
            this.dtgButtonControl1.TabIndex = 3;
            this.dtgButtonControl1.Button3Click += new System.EventHandler(this.dtgButtonControl1_CancelButtonClick);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.AutoScroll = true;
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.observe1);
            this.panel3.Controls.Add(this.dtgTrend1);
            this.panel3.Location = new System.Drawing.Point(0, 29);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 0, 0, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(593, 412);
            this.panel3.TabIndex = 2;
            // 
            // observe1
            // 
            this.observe1.AutoScroll = true;
            this.observe1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.observe1.Location = new System.Drawing.Point(0, 0);
            this.observe1.Margin = new System.Windows.Forms.Padding(0);
            this.observe1.Name = "observe1";
            this.observe1.ObjectNameObserve = "ObserveData";
            this.observe1.Size = new System.Drawing.Size(635, 455);
            this.observe1.TabIndex = 1;
            // 
            // dtgTrend1
            // 
            this.dtgTrend1.AreaColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.dtgTrend1.CaptionId = null;
            this.dtgTrend1.ChartBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            this.dtgTrend1.ConfigFilename = "DRAVEVIO_TTX300-HART Trend.xml";
            this.dtgTrend1.DrawGrid = false;
            this.dtgTrend1.EnableAutoSave = false;
            this.dtgTrend1.EnableAutoScroll = true;
            this.dtgTrend1.EnableZoom = false;
            this.dtgTrend1.GridColor = System.Drawing.Color.Black;
            this.dtgTrend1.HelpContextId = 0;
            this.dtgTrend1.Location = new System.Drawing.Point(18, 13);
            this.dtgTrend1.LogFilename = "";
            this.dtgTrend1.Name = "dtgTrend1";
            this.dtgTrend1.ObjectNameTrend = "TrendData";
            this.dtgTrend1.SavePath = null;
            this.dtgTrend1.Size = new System.Drawing.Size(625, 421);
            this.dtgTrend1.StatusType = DRAVEVIO.DTM500.Library.enmStatusType.OnChange;
            this.dtgTrend1.TabIndex = 0;
            this.dtgTrend1.TimeBase = "0";
            this.dtgTrend1.TimeScopeInSeconds = 60;
            this.dtgTrend1.ToolTipTextId = null;
            this.dtgTrend1.XAxisIntervals = 5;
            this.dtgTrend1.YAxisIntervals = 5;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dtglblWindowName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(593, 25);
            this.panel2.TabIndex = 0;
            // 
            // dtglblWindowName
            // 
            this.dtglblWindowName.AutoSize = true;
            this.dtglblWindowName.Caption = "Name";
            this.dtglblWindowName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtglblWindowName.LabelTextID = "";
            this.dtglblWindowName.Location = new System.Drawing.Point(13, 3);
            this.dtglblWindowName.Name = "dtglblWindowName";
            this.dtglblWindowName.ObjectNameLabel = "";
            this.dtglblWindowName.SetPrecision = ((short)(0));
            this.dtglblWindowName.Size = new System.Drawing.Size(49, 17);
            this.dtglblWindowName.TabIndex = 2;
            this.dtglblWindowName.Text = "Name";
            this.dtglblWindowName.ToolTipTextID = "";
            // 
            // dtgStatusBar1
            // 
            this.dtgStatusBar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dtgStatusBar1.BackgroundImage")));
            this.dtgStatusBar1.ChangeDirectOnDevice = false;
            this.dtgStatusBar1.CommunicationActive = false;
            this.dtgStatusBar1.CommunicationInProgress = false;
            this.dtgStatusBar1.ConnectionState = DRAVEVIO.DTM500.Library.ConnectionState.NonPlugged;
            this.dtgStatusBar1.CustomSequenceRegiser = false;
            this.dtgStatusBar1.DataSetSource = DRAVEVIO.DTM500.Library.DataSource.Temporary;
            this.dtgStatusBar1.DeviceDiagnosisStatus = DRAVEVIO.DTM500.Library.DeviceDiagnosisStatus.EVENTSTATUSINVALID;
            this.dtgStatusBar1.DirectMode = false;
            this.dtgStatusBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dtgStatusBar1.InstanceDataSet = DRAVEVIO.DTM500.Library.InstanceDataSet.Both;
            this.dtgStatusBar1.IsCommunicationSet = false;
            this.dtgStatusBar1.Location = new System.Drawing.Point(0, 600);
            this.dtgStatusBar1.Margin = new System.Windows.Forms.Padding(0);
            this.dtgStatusBar1.Name = "dtgStatusBar1";
            this.dtgStatusBar1.ProgressBarMaximum = 100;
            this.dtgStatusBar1.ProgressBarMinimum = 0;
            this.dtgStatusBar1.ProgressBarValue = 0;
            this.dtgStatusBar1.SequenceObjects = new string[0];
            this.dtgStatusBar1.Size = new System.Drawing.Size(758, 44);
            this.dtgStatusBar1.TabIndex = 5;
            this.dtgStatusBar1.UserRole = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Location = new System.Drawing.Point(18, 454);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(604, 151);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "DTM_OBSERVE_VALUE_STATUS";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.tableLayoutPanel1.Controls.Add(this.dtgLabelTextUnit4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.dtgLabelTextUnit1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dtgLabelTextUnit3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dtgLabelTextUnit2, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.69231F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.30769F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(591, 126);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dtgLabelTextUnit4
            // 
            this.dtgLabelTextUnit4.AcceptsReturn = false;
            this.dtgLabelTextUnit4.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit4.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit4.AutoSize = true;
            this.dtgLabelTextUnit4.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit4.CaptionLabel = "DTM_TREND_QV";
            this.dtgLabelTextUnit4.CaptionUnit = null;
            this.dtgLabelTextUnit4.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit4.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit4.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit4.HideSelection = true;
            this.dtgLabelTextUnit4.LabelTextId = "DTM_TREND_QV";
            this.dtgLabelTextUnit4.LeftLabel = 0;
            this.dtgLabelTextUnit4.LeftText = 216;
            this.dtgLabelTextUnit4.LeftUnit = 0;
            this.dtgLabelTextUnit4.Lines = new string[0];
            this.dtgLabelTextUnit4.Location = new System.Drawing.Point(3, 98);
            this.dtgLabelTextUnit4.MaxLength = 32767;
            this.dtgLabelTextUnit4.MaxLimt = "";
            this.dtgLabelTextUnit4.MinLimt = "";
            this.dtgLabelTextUnit4.Multiline = false;
            this.dtgLabelTextUnit4.Name = "dtgLabelTextUnit4";
            this.dtgLabelTextUnit4.ObjectNameDispVal = "";
            this.dtgLabelTextUnit4.ObjectNameText = "QuaternaryValueStatus";
            this.dtgLabelTextUnit4.ObjectNameUnit = "Unit";
            this.dtgLabelTextUnit4.PasswordChar = '\0';
            this.dtgLabelTextUnit4.ReadOnly = true;
            this.dtgLabelTextUnit4.RegisterStatusText = false;
            this.dtgLabelTextUnit4.RegisterStatusUnit = false;
            this.dtgLabelTextUnit4.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit4.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ICON_INFORMATION;
            this.dtgLabelTextUnit4.SetPrecision = ((short)(0));
            this.dtgLabelTextUnit4.ShowIcon = true;
            this.dtgLabelTextUnit4.Size = new System.Drawing.Size(464, 20);
            this.dtgLabelTextUnit4.SuppressResize = false;
            this.dtgLabelTextUnit4.TabIndex = 3;
            this.dtgLabelTextUnit4.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit4.TextWidth = 248;
            this.dtgLabelTextUnit4.ToolTipIcon = null;
            this.dtgLabelTextUnit4.ToolTipText = "";
            this.dtgLabelTextUnit4.UnitTextId = "";
            this.dtgLabelTextUnit4.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit4.VisibleLabel = true;
            this.dtgLabelTextUnit4.VisibleUnit = false;
            this.dtgLabelTextUnit4.WidthLabel = 186;
            this.dtgLabelTextUnit4.WidthUnit = 53;
            this.dtgLabelTextUnit4.WordWrap = true;
            // 
            // dtgLabelTextUnit1
            // 
            this.dtgLabelTextUnit1.AcceptsReturn = false;
            this.dtgLabelTextUnit1.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit1.AutoSize = true;
            this.dtgLabelTextUnit1.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit1.CaptionLabel = "DTM_TREND_PV";
            this.dtgLabelTextUnit1.CaptionUnit = null;
            this.dtgLabelTextUnit1.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit1.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit1.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit1.HideSelection = true;
            this.dtgLabelTextUnit1.LabelTextId = "DTM_TREND_PV";
            this.dtgLabelTextUnit1.LeftLabel = 0;
            this.dtgLabelTextUnit1.LeftText = 216;
            this.dtgLabelTextUnit1.LeftUnit = 506;
            this.dtgLabelTextUnit1.Lines = new string[0];
            this.dtgLabelTextUnit1.Location = new System.Drawing.Point(3, 3);
            this.dtgLabelTextUnit1.MaxLength = 32767;
            this.dtgLabelTextUnit1.MaxLimt = "";
            this.dtgLabelTextUnit1.MinLimt = "";
            this.dtgLabelTextUnit1.Multiline = false;
            this.dtgLabelTextUnit1.Name = "dtgLabelTextUnit1";
            this.dtgLabelTextUnit1.ObjectNameDispVal = "";
            this.dtgLabelTextUnit1.ObjectNameText = "PrimaryValueStatus";
            this.dtgLabelTextUnit1.ObjectNameUnit = "";
            this.dtgLabelTextUnit1.PasswordChar = '\0';
            this.dtgLabelTextUnit1.ReadOnly = true;
            this.dtgLabelTextUnit1.RegisterStatusText = false;
            this.dtgLabelTextUnit1.RegisterStatusUnit = false;
            this.dtgLabelTextUnit1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit1.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ICON_INFORMATION;
            this.dtgLabelTextUnit1.SetPrecision = ((short)(0));
            this.dtgLabelTextUnit1.ShowIcon = true;
            this.dtgLabelTextUnit1.Size = new System.Drawing.Size(500, 20);
            this.dtgLabelTextUnit1.SuppressResize = true;
            this.dtgLabelTextUnit1.TabIndex = 0;
            this.dtgLabelTextUnit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit1.TextWidth = 284;
            this.dtgLabelTextUnit1.ToolTipIcon = null;
            this.dtgLabelTextUnit1.ToolTipText = "";
            this.dtgLabelTextUnit1.UnitTextId = "";
            this.dtgLabelTextUnit1.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit1.VisibleLabel = true;
            this.dtgLabelTextUnit1.VisibleUnit = false;
            this.dtgLabelTextUnit1.WidthLabel = 186;
            this.dtgLabelTextUnit1.WidthUnit = 56;
            this.dtgLabelTextUnit1.WordWrap = true;
            // 
            // dtgLabelTextUnit3
            // 
            this.dtgLabelTextUnit3.AcceptsReturn = false;
            this.dtgLabelTextUnit3.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit3.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit3.AutoSize = true;
            this.dtgLabelTextUnit3.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit3.CaptionLabel = "DTM_TREND_TV";
            this.dtgLabelTextUnit3.CaptionUnit = null;
            this.dtgLabelTextUnit3.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit3.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit3.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit3.HideSelection = true;
            this.dtgLabelTextUnit3.LabelTextId = "DTM_TREND_TV";
            this.dtgLabelTextUnit3.LeftLabel = 0;
            this.dtgLabelTextUnit3.LeftText = 216;
            this.dtgLabelTextUnit3.LeftUnit = 0;
            this.dtgLabelTextUnit3.Lines = new string[0];
            this.dtgLabelTextUnit3.Location = new System.Drawing.Point(3, 68);
            this.dtgLabelTextUnit3.MaxLength = 32767;
            this.dtgLabelTextUnit3.MaxLimt = "";
            this.dtgLabelTextUnit3.MinLimt = "";
            this.dtgLabelTextUnit3.Multiline = false;
            this.dtgLabelTextUnit3.Name = "dtgLabelTextUnit3";
            this.dtgLabelTextUnit3.ObjectNameDispVal = "";
            this.dtgLabelTextUnit3.ObjectNameText = "TeritiaryValueStatus";
            this.dtgLabelTextUnit3.ObjectNameUnit = "Unit";
            this.dtgLabelTextUnit3.PasswordChar = '\0';
            this.dtgLabelTextUnit3.ReadOnly = true;
            this.dtgLabelTextUnit3.RegisterStatusText = false;
            this.dtgLabelTextUnit3.RegisterStatusUnit = false;
            this.dtgLabelTextUnit3.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit3.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ICON_INFORMATION;
            this.dtgLabelTextUnit3.SetPrecision = ((short)(0));
            this.dtgLabelTextUnit3.ShowIcon = true;
            this.dtgLabelTextUnit3.Size = new System.Drawing.Size(464, 20);
            this.dtgLabelTextUnit3.SuppressResize = false;
            this.dtgLabelTextUnit3.TabIndex = 2;
            this.dtgLabelTextUnit3.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit3.TextWidth = 248;
            this.dtgLabelTextUnit3.ToolTipIcon = null;
            this.dtgLabelTextUnit3.ToolTipText = "";
            this.dtgLabelTextUnit3.UnitTextId = "";
            this.dtgLabelTextUnit3.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit3.VisibleLabel = true;
            this.dtgLabelTextUnit3.VisibleUnit = false;
            this.dtgLabelTextUnit3.WidthLabel = 186;
            this.dtgLabelTextUnit3.WidthUnit = 53;
            this.dtgLabelTextUnit3.WordWrap = true;
            // 
            // dtgLabelTextUnit2
            // 
            this.dtgLabelTextUnit2.AcceptsReturn = false;
            this.dtgLabelTextUnit2.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit2.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLabelTextUnit2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLabelTextUnit2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLabelTextUnit2.AutoSize = true;
            this.dtgLabelTextUnit2.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLabelTextUnit2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLabelTextUnit2.CaptionLabel = "DTM_TREND_SV";
            this.dtgLabelTextUnit2.CaptionUnit = null;
            this.dtgLabelTextUnit2.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLabelTextUnit2.CycleTimeText = ((short)(0));
            this.dtgLabelTextUnit2.CycleTimeUnit = ((short)(0));
            this.dtgLabelTextUnit2.HideSelection = true;
            this.dtgLabelTextUnit2.LabelTextId = "DTM_TREND_SV";
            this.dtgLabelTextUnit2.LeftLabel = 0;
            this.dtgLabelTextUnit2.LeftText = 216;
            this.dtgLabelTextUnit2.LeftUnit = 0;
            this.dtgLabelTextUnit2.Lines = new string[0];
            this.dtgLabelTextUnit2.Location = new System.Drawing.Point(3, 34);
            this.dtgLabelTextUnit2.MaxLength = 32767;
            this.dtgLabelTextUnit2.MaxLimt = "";
            this.dtgLabelTextUnit2.MinLimt = "";
            this.dtgLabelTextUnit2.Multiline = false;
            this.dtgLabelTextUnit2.Name = "dtgLabelTextUnit2";
            this.dtgLabelTextUnit2.ObjectNameDispVal = "";
            this.dtgLabelTextUnit2.ObjectNameText = "SecondaryValueStatus";
            this.dtgLabelTextUnit2.ObjectNameUnit = "Unit";
            this.dtgLabelTextUnit2.PasswordChar = '\0';
            this.dtgLabelTextUnit2.ReadOnly = true;
            this.dtgLabelTextUnit2.RegisterStatusText = false;
            this.dtgLabelTextUnit2.RegisterStatusUnit = false;
            this.dtgLabelTextUnit2.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLabelTextUnit2.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.ICON_INFORMATION;
            this.dtgLabelTextUnit2.SetPrecision = ((short)(0));
            this.dtgLabelTextUnit2.ShowIcon = true;
            this.dtgLabelTextUnit2.Size = new System.Drawing.Size(464, 20);
            this.dtgLabelTextUnit2.SuppressResize = false;
            this.dtgLabelTextUnit2.TabIndex = 1;
            this.dtgLabelTextUnit2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLabelTextUnit2.TextWidth = 248;
            this.dtgLabelTextUnit2.ToolTipIcon = null;
            this.dtgLabelTextUnit2.ToolTipText = "";
            this.dtgLabelTextUnit2.UnitTextId = "";
            this.dtgLabelTextUnit2.UseSystemPasswordChar = false;
            this.dtgLabelTextUnit2.VisibleLabel = true;
            this.dtgLabelTextUnit2.VisibleUnit = false;
            this.dtgLabelTextUnit2.WidthLabel = 186;
            this.dtgLabelTextUnit2.WidthUnit = 53;
            this.dtgLabelTextUnit2.WordWrap = true;
            // 
            // Operate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.dtgStatusBar1);
            this.Controls.Add(this.dtgHeaderBar1);
            this.Controls.Add(this.dtgCtrlItemHandler1);
            this.Name = "Operate";
            this.Size = new System.Drawing.Size(758, 644);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radTreeView1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
