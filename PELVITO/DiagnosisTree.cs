/*
 * Shows a device's diagnosis state as a RadTreeView holding a health root, six fixed category
 * nodes and further nodes read from a diagnosis XML file, in either a read-only Overview mode or a
 * check-box OverviewSimulation mode. SetAppletItemManagRef has to run first: it creates the shared
 * DTGSVItems collection and registers the private status and connect items that the rest of the
 * class reads and writes. Initialize then builds the tree, stores a DiagNodeProperties in each
 * node's Tag and registers it. NotifyChanged keeps a connected flag that gates a 10-second timer
 * refresh of the nodes' messages. In simulation mode, the IRegUnregister commit and discard calls
 * write the nodes' check states back to their enable items.
 */
#region using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using System.Diagnostics;
using System.Globalization;
using System.Xml;
using System.Threading;
using System.Timers;
using System.IO;

using Telerik.WinControls.UI;
using GALRENEX;

#endregion

namespace PELVITO
{
    /// <summary>
    /// User control for Diagnosis Tree.
    /// </summary>
    public sealed class DiagnosisTree : UserControl, IView, IResource, IRegUnregister
    {
        #region Constants
        /// <summary> selected COMDTM server Constant.</summary>
        private const int USR_REFRESH_DIAG = 100;
        /// <summary>Component Name</summary>
        private const string COMPONENT_NAME = "Diagnosis Tree";
        #endregion

        #region event

        /// <summary>
        /// Raised from diagProperties_RadTreeNodeDataHandler when a node's DiagNodeProperties fires
        /// RadTreeNodeDataHandler, carrying that node and its integer value. Initialize attaches
        /// that handler only to nodes built from the configuration XML, not to the six fixed
        /// category nodes.
        /// </summary>
        internal event EventHandler<CustomDiagnosisInfo> UpdateDiagRecordingEventHandler;

        #endregion Event

        #region Public Properties
        /// <summary>property for configuration file name</summary>
        public string ConfigFileName
        {
            // Holds only a file name. Initialize combines it with the directory of the device help
            // file, so it has to be set before Initialize runs.
            get
            {
                return strConfigFileName;
            }
            set
            {
                strConfigFileName = value;
            }
        }
        #endregion

        #region Constructor
        /// <summary>Default Constructor</summary>
        public DiagnosisTree()
        {
            // Designer setup comes first so the tree, group box and image list exist. The resource
            // server is set to en-US, and FillImageList later draws its icons from it.
            InitializeComponent();
            objResourseServer = new ResourceServer();
            objResourseServer.SetCulture("en-US");
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// To FIlL the Image list
        /// </summary>
        private void FillImageList()
        {
            // Rebuilds the list from scratch, replacing any images the designer loaded. Icons are
            // appended in a fixed order, so with all seven found the indices are 0 blank, 1
            // changed by user, 2 OK, 3 maintenance, 4 off specification, 5 under test and 6
            // failure; the rest of the class uses 1, 2 and 5. A missing icon is skipped rather
            // than padded, which moves every later icon down one index.
            if (imglstIcons.Images.Count > 0)
                imglstIcons.Images.Clear();
            Icon imgIcon = objResourseServer.GetIcon("Blank");
            if (imgIcon != null)
                imglstIcons.Images.Add(imgIcon);

            imgIcon = objResourseServer.GetIcon("value_is_changed_by_user");
            if (imgIcon != null)
                imglstIcons.Images.Add(imgIcon);

            imgIcon = objResourseServer.GetIcon("device_ok");
            if (imgIcon != null)
                imglstIcons.Images.Add(imgIcon);

            imgIcon = objResourseServer.GetIcon("device_maintenance_required");
            if (imgIcon != null)
                imglstIcons.Images.Add(imgIcon);

            imgIcon = objResourseServer.GetIcon("device_off_specification");
            if (imgIcon != null)
                imglstIcons.Images.Add(imgIcon);

            imgIcon = objResourseServer.GetIcon("device_under_test");
            if (imgIcon != null)
                imglstIcons.Images.Add(imgIcon);

            imgIcon = objResourseServer.GetIcon("device_failure");
            if (imgIcon != null)
                imglstIcons.Images.Add(imgIcon);
        }

        /// <summary>
        /// To Set IconReference in SV Object
        /// </summary>
        internal void SetIconInStatusBar()
        {
            // Publishes the root node's icon as the device status item. The selected-image index
            // is compared with each ImageListIconIndex value in turn (OK, Fail, Maintenance,
            // OutOfSpecs, Test), and an index matching none of them writes NotInitialized. Needs
            // objDtgItems from SetAppletItemManagRef and the root node added by Initialize.
            if (tvwDiagnosisSettings != null)
            {
                if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == System.Convert.ToInt32(ImageListIconIndex.OK, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.OK);                 
                }
                else if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == System.Convert.ToInt32(ImageListIconIndex.Fail, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.Fail);
                }
                else if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == System.Convert.ToInt32(ImageListIconIndex.Maintenance, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.Maintenance);                   
                }
                else if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == System.Convert.ToInt32(ImageListIconIndex.OutOfSpecs, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.OutOfSpecs);
                }
                else if (tvwDiagnosisSettings.Nodes[0].SelectedImageIndex == System.Convert.ToInt32(ImageListIconIndex.Test, objCurrentCulture.NumberFormat))
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.Test);
                }
                else
                {
                    objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.NotInitialized);
                }
            }
        }

		/// <summary>
		/// To Refresh all individual nodes
		/// To handle PIR #4574
		/// </summary>
		/// <param name="node"></param>
		private void RefreshIndividualNodes(RadTreeNode node)
        {
            try
            {
                // Walks the tree depth first, asking each DiagNodeProperties to rebuild its
                // message nodes for the current mode. The timer passes the untagged root in
                // directly, so its children are still reached, although the recursion itself skips
                // any child whose Tag is null, together with that child's subtree.
                if (node != null)
                {
                    DiagNodeProperties diagProperties = node.Tag as DiagNodeProperties;

                    if (diagProperties != null)
                    {
                        if (DiagnosisControlType.Overview == diagProperties.controlType)
                        {
                            diagProperties.SetMessageNodesForOverview();
                        }
                        else if (DiagnosisControlType.OverviewSimulation == diagProperties.controlType)
                        {
                            diagProperties.SetMessageNodesForOverviewSimulation();
                        }
                    }

                    // if there is no node , return
                    if (node.Nodes.Count == 0)
                        return;

                    // Children are copied into the shared col field before recursing. Each foreach
                    // keeps its own reference to the list it started with, so a deeper call that
                    // replaces col does not disturb the loop above it.
                    col = new List<RadTreeNode>();

                    // list of nodes
                    col.AddRange(node.Nodes);

                    foreach (RadTreeNode nd in col)
                    {
                        // downward recursion for all child nodes
                        if (nd.Tag != null)
                            RefreshIndividualNodes(nd);
                    }
                }
            }
            catch (NullReferenceException nullRef)
            {
                // Each recursive call has its own handler, so one of these exceptions is logged
                // and ends only the current node's pass; the parent's loop carries on with its
                // next sibling.
                DebugTrace.LogError(COMPONENT_NAME, nullRef.Message);
            }
            catch (IndexOutOfRangeException outOfRange)
            {
                DebugTrace.LogError(COMPONENT_NAME, outOfRange.Message);
            }
            catch (System.IO.InternalBufferOverflowException bufferOverFlow)
            {
                DebugTrace.LogError(COMPONENT_NAME, bufferOverFlow.Message);
            }
        }

        #region Timer for Updating Diagnosis Tree at every 10 seconds
        /// <summary>
        /// Enable/Disable the timer for Updating Diagnosis Tree at every 10 seconds
        /// </summary>
        /// <param name="Enable"></param>
        internal void EnableTimer(bool Enable)
        {
            // Enabling creates the timer once and reuses it on later calls. Disabling disposes it
            // and clears the field, so the next enable builds a fresh timer.
            if (Enable)
            {
                if (tmrDiagTree == null)
                {
                    tmrDiagTree = new System.Timers.Timer();
                    // Interval is in milliseconds, so 10000 gives one refresh every 10 seconds.
                    tmrDiagTree.Interval = 10000; //updating in every 10 seconds
                    tmrDiagTree.Elapsed += new ElapsedEventHandler(tmrDiagTree_Elapsed);
                    // With SynchronizingObject set to this control, Elapsed is marshalled onto the
                    // UI thread, which lets the handler work on tree nodes directly.
                    tmrDiagTree.SynchronizingObject = this;
                    tmrDiagTree.Start();
                }
                tmrDiagTree.Enabled = true;
            }
            else
            {
                if (tmrDiagTree != null)
                {
                    try
                    {
                        // Nulling the field after Dispose lets CleanUp and a later
                        // EnableTimer(true) see that no timer is active.
                        tmrDiagTree.Enabled = false;
						tmrDiagTree.Dispose();
						tmrDiagTree = null;
					}
                    catch (NullReferenceException)
                    {
                    }
                }
            }
        }
        /// <summary>The tmrDiagTree_Elapsed.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void tmrDiagTree_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Refresh is skipped while blnConnected is false, and NotifyChanged sets that flag
            // from the Connect item. The flag starts true, so refreshes run until a disconnect is
            // reported.
            if (tvwDiagnosisSettings.Nodes[0] != null && blnConnected) 
            {
                RefreshIndividualNodes(tvwDiagnosisSettings.Nodes[0]);
            }
        }
        #endregion
        #endregion Methods

        #region Other Events

        /// <summary>To Set Minimum Size to the Diagnosis Tree UI</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void DiagnosisTree_Resize(object sender, EventArgs e)
        {
            // Enforces a minimum size of 546 by 288, the designer size. Setting Width or Height
            // here raises Resize again, but the second pass finds the size already large enough
            // and changes nothing.
            if (this.Width < 546)
            {
                this.Width = 546;
            }
            if (this.Height < 288)
            {
                this.Height = 288;
            }
        }

        #endregion Other Events

        #region  RadTreeNode Methods

        /// <summary>
        /// To Set Style for Diagnosis Node 
        /// </summary>
        internal void SetTreeViewStyle()
        {
            // Overview hides check boxes, so the tree is read-only, while OverviewSimulation keeps
            // them for editing; both modes use the same monitoring caption. Any other control type
            // leaves the designer defaults, where check boxes are on.
            if (controlType == DiagnosisControlType.Overview)
            {
                // this is read only mode of the treeview
                tvwDiagnosisSettings.CheckBoxes = false;
                gbxDiagTree.Text = objAlwaysView.LoadResString("DTM_DIAGNOSISMONITORING");
                tvwDiagnosisSettings.ShowItemToolTips = false;              

            }
            else if (controlType == DiagnosisControlType.OverviewSimulation)
            {
                tvwDiagnosisSettings.CheckBoxes = true;
                gbxDiagTree.Text = objAlwaysView.LoadResString("DTM_DIAGNOSISMONITORING");
                tvwDiagnosisSettings.ShowItemToolTips = false;
            }
        }

        /// <summary>
        /// To GetNodeByKey
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private RadTreeNode GetNodeByKey(RadTreeNode parent, string key)
        {
            // Depth-first, pre-order search below parent that returns the first descendant whose
            // Name equals key. Parent itself is never compared, and null comes back when nothing
            // matches. For example, Initialize passes the root and a ParentName such as nodeSensor
            // to find that fixed category.
            foreach (RadTreeNode node in parent.Nodes)
            {
                if (node.Name == key)
                {
                    return node;
                }

                if (node.Nodes.Count > 0)
                {
                    RadTreeNode foundNode = GetNodeByKey(node, key);
                    if (foundNode != null)
                    {
                        return foundNode;
                    }
                }
            }

            return null;
        }

        /// <summary>To Set Diagproperty for Fixed Nodes</summary>
        private void SetDiagpropForFixedNodes()
        {
            // Builds the six fixed category nodes under the root. XML nodes from the configuration
            // file later find their parents among these by Name through GetNodeByKey, so the Name
            // strings set here act as lookup keys.
            RadTreeNode childNode = null;
            RadTreeNode parentNode = null;

            // Root icon and text depend on the mode: icon 5 with the test label in simulation,
            // icon 2 with the OK label in overview. Any other control type leaves both unset.
            if (controlType == DiagnosisControlType.OverviewSimulation)
            {
                rootNode.ImageIndex = 5;
                rootNode.SelectedImageIndex = 5;
                rootNode.Text = objAlwaysView.LoadResString("DTM_HEALTH") + " : " + objAlwaysView.LoadResString("DTM_DEV_TEST");
            }

            else if (controlType == DiagnosisControlType.Overview)
            {
                rootNode.ImageIndex = 2;
                rootNode.SelectedImageIndex = 2;
                rootNode.Text = objAlwaysView.LoadResString("DTM_HEALTH") + " : " + objAlwaysView.LoadResString("DTM_NAMUR_OK");
            }

            parentNode = rootNode;

            #region Node for Electronics

            childNode = new RadTreeNode("nodeElectronics");
            childNode.Name = "nodeElectronics";
            parentNode.Nodes.Add(childNode);

            // Each DiagNodeProperties receives the node's current Checked value, the node itself
            // and the shared item collection. The node's Tag holds it so that tree walks can find
            // it.
            DiagNodeProperties nodeProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
                        
            childNode.Tag = nodeProperties;
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_ELECTRONICS");

            #endregion Node for Electronics

            #region Node for Sensor

            childNode = new RadTreeNode("nodeSensor");
            childNode.Name = "nodeSensor";
            parentNode.Nodes.Add(childNode);

            nodeProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
                        
            childNode.Tag = nodeProperties;
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_SENSOR_ACT");

            #endregion Node for Sensor

            #region Node for Installation

            childNode = new RadTreeNode("nodeInstallation");
            childNode.Name = "nodeInstallation";
            parentNode.Nodes.Add(childNode);

            nodeProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
            
            childNode.Tag = nodeProperties;
            // Only the Installation category calls InitSVdObjects on its properties; the other
            // five categories do not.
            nodeProperties.InitSVdObjects();
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_INSTAL_STARTUP");
            
            #endregion Node for Installation

            #region Node for Process

            childNode = new RadTreeNode("nodeProcess");
            childNode.Name = "nodeProcess";
            parentNode.Nodes.Add(childNode);

            nodeProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
            
            childNode.Tag = nodeProperties;
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_PROCESS");

            #endregion Node for Process

            #region Node for Operating Conditions

            childNode = new RadTreeNode("nodeOperatingConditions");
            childNode.Name = "nodeOperatingConditions";
            parentNode.Nodes.Add(childNode);

            nodeProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
            
            childNode.Tag = nodeProperties;
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_OPER_COND");

            #endregion Node for Operating Conditions

            #region Node for others

            childNode = new RadTreeNode("nodeOthers");
            childNode.Name = "nodeOthers";
            parentNode.Nodes.Add(childNode);

            nodeProperties = new DiagNodeProperties(childNode.Checked, childNode, objDtgItems);
            
            childNode.Tag = nodeProperties;
            childNode.Text = objAlwaysView.LoadResString("DTM_DIAG_OTHERS");

            #endregion Node for others

            // Every category gets icon 2 in both modes, so only the root's icon differs between
            // modes.
            foreach (RadTreeNode node in tvwDiagnosisSettings.Nodes[0].Nodes)
            {
                node.SelectedImageIndex = 2;
                node.ImageIndex = 2;
            }
            // Expanding the root shows the categories. Only simulation mode later calls ExpandAll
            // to open the deeper levels.
            parentNode.Expand();
        }
        #endregion RadTreeNode Methods

        #region IView Interface Implementation

        #region IView Methods

        /// <summary>To Initialize the UI</summary>
        internal void Initialize(IAlwaysView objAlwaysView, DiagnosisControlType controlType)
        {
            // Order matters here. blnAllowPencil stays false while nodes are built, so
            // NodeCheckedChanged does not mark the data as modified. objDtgItems must already
            // exist from SetAppletItemManagRef, because the fixed nodes and the help-file lookup
            // both use it.
            dataStateValue = DataState.Clean;
            blnAllowPencil = false;
            this.objAlwaysView = objAlwaysView;
            this.controlType = controlType;
            // set the tree view visual style based upon control type
            SetTreeViewStyle();

            // fill up the image list
            FillImageList();

            try
            {
                // set diag properties for fixed nodes
                rootNode = tvwDiagnosisSettings.Nodes.Add("nodeHealth");

                if (rootNode.Nodes.Count > 0)
                {
                    rootNode.Nodes.Clear();
                }

               SetDiagpropForFixedNodes();

                #region Load configuration xml file

                // The config file is looked up beside the help file: the help file name is
                // resolved against the installation root, its directory is taken, and
                // ConfigFileName is combined with that directory. For example, root C:\App, help
                // file Docs\dev.chm and ConfigFileName diag.xml give C:\App\Docs\diag.xml. If the
                // help file name is already rooted, Path.Combine returns it unchanged and the
                // installation root plays no part.
                string helpFileName = string.Empty;
                helpFileName = objDtgItems.FetchHelpFileName();

                IDlg objDtgDlg = Dlg.GetInstance;

                helpFileName = System.IO.Path.Combine(objDtgDlg.GetInstallationRoot, helpFileName);

                // To load diagnosis config xml
                helpFileName = System.IO.Path.Combine(Path.GetDirectoryName(helpFileName), strConfigFileName);

                XmlDocument docToLoad = new XmlDocument();
                // With XmlResolver set to null, XmlDocument does not fetch any external DTD or
                // entity that the file refers to.
                docToLoad.XmlResolver = null;

                docToLoad.Load(helpFileName);

                #endregion Load configuration xml file
               
                // Collects the DiagNode elements under Diagnosis; each one becomes a RadTreeNode,
                // processed in file order.
                XmlNode[] selectednodes = XMLHelper.GetSpecificNode(docToLoad, "Diagnosis", "DiagNode");

                #region Node for others
                foreach (XmlNode node in selectednodes)
                {
                    DiagNodeProperties oNodeProp = new DiagNodeProperties(node, objDtgItems, objAlwaysView, controlType);

                    RadTreeNode oRadTreeNode = new RadTreeNode(oNodeProp.Name);
                    oRadTreeNode.Text = oNodeProp.Name;

                    oNodeProp.DiagRadTreeNode = oRadTreeNode;
                    oRadTreeNode.Tag = oNodeProp;
                    //adding handler
                    oNodeProp.RadTreeNodeDataHandler += new RadTreeNodeData(diagProperties_RadTreeNodeDataHandler);

                    // A parent must already be in the tree, so an XML node can only hang under a
                    // fixed category or under an earlier node in the file that was actually added.
                    // When no match is found the node is dropped, although its data handler has
                    // already been attached.
                    RadTreeNode parentNode = GetNodeByKey(tvwDiagnosisSettings.Nodes[0], oNodeProp.ParentName);
                    if (parentNode != null)
                    {
                        oRadTreeNode.Name = oNodeProp.Name;
                        // Availability decides placement: Overview nodes appear only in overview
                        // mode, OverviewSimln nodes appear in both modes, and any other value is
                        // never added. In simulation mode the node starts unchecked.
                        if (oNodeProp.Availability == Availability.Overview)
                        {
                            if (controlType == DiagnosisControlType.Overview)
                            {
                                oRadTreeNode.ImageIndex = 2;
                                oRadTreeNode.SelectedImageIndex = 2;
                                oRadTreeNode.ToolTipText = "";
                                parentNode.Nodes.Add(oRadTreeNode);
                            }
                        }
                        else if (oNodeProp.Availability == Availability.OverviewSimln)
                        {
                            if (controlType == DiagnosisControlType.Overview)
                            {
                                oRadTreeNode.ImageIndex = 2;
                                oRadTreeNode.SelectedImageIndex = 2;
                                oRadTreeNode.ToolTipText = "";
                                parentNode.Nodes.Add(oRadTreeNode);
                            }
                            else if (controlType == DiagnosisControlType.OverviewSimulation)
                            {
                                oRadTreeNode.ImageIndex = 2;
                                oRadTreeNode.SelectedImageIndex = 2;
                                oRadTreeNode.Checked = false;
                                oRadTreeNode.ToolTipText = "";
                                parentNode.Nodes.Add(oRadTreeNode);
                            }
                        }

                        // Every XML-built node is hidden in overview mode, so only the root and
                        // the categories remain visible there.
                        if (controlType == DiagnosisControlType.Overview)
                        {
                            oRadTreeNode.Visible = false; //for batch configuration
                        }
                    }
                }

                // Register runs once over the finished tree. Every node that was placed gets its
                // properties registered, while nodes that were never added do not.
                RegisterNodes(tvwDiagnosisSettings.Nodes[0]);

                #endregion Node for others
                if (controlType == DiagnosisControlType.OverviewSimulation)
                {
                    tvwDiagnosisSettings.ExpandAll();
                }

                // Reached only when the whole build succeeds. After a NullReferenceException the
                // flag stays false, so later check changes are not marked as modified.
                blnAllowPencil = true;
            }
            catch (NullReferenceException nullRef)
            {
                // Errors go to the dialog singleton, which is fetched the first time one is
                // needed.
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Exception, nullRef.Message + nullRef.StackTrace);
            }
        }

        /// <summary>To Register all nodes.</summary>
        /// <param name="node">The node.</param>
        private void RegisterNodes(RadTreeNode node)
        {
                // Registers this node's properties, then recurses into a copy of the children. A
                // child with a null Tag is skipped together with its subtree, while the root,
                // which has no properties, is still descended into when passed directly.
                DiagNodeProperties diagProperties = node.Tag as DiagNodeProperties;

                if (diagProperties != null)
                {
                    diagProperties.Register();
                }
                // if there is no node , return
                if (node.Nodes.Count == 0)
                    return;

                List<RadTreeNode> col = new List<RadTreeNode>();

                // list of nodes
                col.AddRange(node.Nodes);

                foreach (RadTreeNode nd in col)
                {
                    // downward recursion for all child nodes
                    if (nd.Tag != null)
                        RegisterNodes(nd);
                }
            
        }

        /// <summary>To UnRegister all nodes</summary>
        private void UnRegisterNodes(RadTreeNode node)
        {
            // Mirror of RegisterNodes that unregisters each DiagNodeProperties depth first. It
            // iterates the live child collection rather than a copy.
            DiagNodeProperties diagProperties = node.Tag as DiagNodeProperties;

            if (diagProperties != null)
            {
                diagProperties.UnRegister();
            }
            // if there is no node , return
            if (node.Nodes.Count == 0)
                return;

            foreach (RadTreeNode nd in node.Nodes)
            {
                // downward recursion for all child nodes
                if (nd.Tag != null)
                    UnRegisterNodes(nd);
            }
        }

        /// <summary>To Get Data State for Control Data Changed</summary>
        private static bool getPropogateState(RadTreeNode node)
        {
            // True only when every direct child is checked, and true for a node with no children.
            // For example, children checked, unchecked, checked give true && true && false &&
            // true, which ends as false.
            bool retVal = true;
            foreach (RadTreeNode childNode in node.Nodes)
            {
                retVal = retVal && childNode.Checked;
            }
            return retVal;
        }

        ///<summary>To Discard the changes.</summary>
        ///<param name="discard">The discard.</param>
        private void Change(bool discard)
        {
            // Commit and discard act only in simulation mode; in overview mode nothing is written.
            if (controlType == DiagnosisControlType.OverviewSimulation)
            {
                RadTreeNode node = tvwDiagnosisSettings.Nodes[0];
                updateCheckState(node, discard);
            }
                
        }

        /// <summary>To Update the Check State of Node</summary>
        /// <param name="parentNode">parentNode value.</param>
        /// <param name="discard">The discard.</param>
        private void updateCheckState(RadTreeNode parentNode, bool discard)
        {
            if (parentNode != null)
            {
                foreach (RadTreeNode currentNode in parentNode.Nodes)
                {
                    // Tag is cast directly, so a null Tag skips the node and its subtree, while a
                    // Tag of any other type throws InvalidCastException.
                    DiagNodeProperties diagProperties = (DiagNodeProperties)currentNode.Tag;
                    if (diagProperties != null)
                    {
                        // On commit, a node showing icon 1 goes back to icon 2 and its
                        // InitialCheckState is set to false.
                        if (!discard && currentNode.ImageIndex == 1) // indicated user has changed the settings
                        {
                            currentNode.ImageIndex = 2; //reset the modified state
                            currentNode.SelectedImageIndex = 2;
                            diagProperties.InitialCheckState = false;
                        }
                        // A node without an enable item is left alone, but its children are still
                        // visited. Commit writes the node's current Checked value; discard writes
                        // back InitialCheckState and leaves the tree's own check box and icon as
                        // they are. Failed writes are only logged, so the IRegUnregister callers
                        // still report true.
                        if (diagProperties.objSvItemEnable != null)
                        {
                            if (!discard)
                            {
                                GeneralCodes retVal = 
                                    objDtgItems.PutItemValue(diagProperties.objSvItemEnable.ItemName, currentNode.Checked);
                                if (retVal != GeneralCodes.OK)
                                {
                                    DebugTrace.LogError(COMPONENT_NAME, "PutItemValue failed for discard = false");
                                }
                            }
                            else
                            {
                                GeneralCodes retVal = 
                                    objDtgItems.PutItemValue(diagProperties.objSvItemEnable.ItemName, 
                                    diagProperties.InitialCheckState);
                                if (retVal != GeneralCodes.OK)
                                {
                                    DebugTrace.LogError(COMPONENT_NAME, "PutItemValue failed for discard = true");
                                }
                            }
                        }
                        if (currentNode.Nodes.Count > 0)
                        {
                            updateCheckState(currentNode, discard);
                        }
                    }
                }
            }
        }

        internal Boolean GetCheckState(string nodeName)
        {
            // Looks only at the grandchildren of the root, which are the direct children of the
            // categories; deeper nodes are not searched. Returns true only for a checked node with
            // the given Name, and false when that node is unchecked or absent.
            foreach (RadTreeNode node in tvwDiagnosisSettings.Nodes[0].Nodes)
            {
                foreach (RadTreeNode childNode in node.Nodes)
                {
                    if (childNode.Name == nodeName && childNode.Checked)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>To Clear the Nodes in tvwDiagnosisSettings</summary>
        internal void ClearNodes()
        {
            try
            {
                // Unregisters before clearing, so each DiagNodeProperties is detached while its
                // node is still reachable. The listed exceptions are swallowed so that teardown of
                // a disposed control continues without error.
                if (tvwDiagnosisSettings.Nodes.Count > 0 && tvwDiagnosisSettings.Nodes[0] != null)
                {
                    UnRegisterNodes(tvwDiagnosisSettings.Nodes[0]);
                    tvwDiagnosisSettings.Nodes.Clear();     
                }
            }
            catch (IndexOutOfRangeException)
            {
                //if the array doesnot have any value, then don't raise exception
            }
            catch (NullReferenceException)
            {
                //object was disposed, no need to raise
            }
            catch (InvalidOperationException)
            {
                //object is diposed, no clean up required.
            }
        }
        /// <summary>To clean up when device disconnected.</summary>
        internal void CleanUp()
        {
            // Stops and disposes the timer without touching the tree. Because the field is
            // cleared, EnableTimer(true) afterwards creates a new timer.
            if (tmrDiagTree != null)
            {
                try
                {
                    tmrDiagTree.Stop();                
                    tmrDiagTree.Dispose();
                    tmrDiagTree = null;
                }
                catch (ObjectDisposedException)
                {
                    //timer is diposed, no clean up required.
                }
            }
        }

        #endregion IView Methods

        private void tvwDiagnosisSettings_NodeCheckedChanged(object sender, RadTreeViewEventArgs e)
        {
            try
            {
                // Ignored for null nodes, for untagged nodes such as the root, and for level 1
                // category nodes. Only the XML-built nodes reach SetModifiedState.
                if (e.Node == null)
                    return;

                if (e.Node.Tag == null)
                    return;

                if (e.Node.Level == 1)
                    return;

                DiagNodeProperties nodeProp = (DiagNodeProperties)e.Node.Tag;
                // SetModifiedState gets blnAllowPencil, which is false during Initialize. The data
                // state becomes Modified only after the build, and returns to Clean only when
                // Initialize runs again.
                nodeProp.SetModifiedState(blnAllowPencil);

                if (blnAllowPencil)
                {
                    dataStateValue = DataState.Modified;
                }
            }
            catch (NullReferenceException nullRef)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }
                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.Exception, nullRef.Message + nullRef.StackTrace);
            }
            catch (InvalidOperationException)
            {
                //handler is diposed, no clean up required.
            }
        }

        private void diagProperties_RadTreeNodeDataHandler(RadTreeNode node, int value)
        {
            // Forwards a node's data change as CustomDiagnosisInfo, with this control as the
            // sender; nothing happens when there are no subscribers.
            if (UpdateDiagRecordingEventHandler != null)
            {
                UpdateDiagRecordingEventHandler(this, new CustomDiagnosisInfo(node, value));
            }
        }

        /// <summary>
        /// Destroy method. To dispose the dtgItems objects
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Destroy()
        {
            // Disposes the item collection created in SetAppletItemManagRef and reports OK.
            if (objDtgItems != null)
                objDtgItems.Dispose();

            return ViewResult.OK;
        }

        /// <summary>
        /// Hide method
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Hide()
        {
            // Show and Hide need no work and return OK.
            return ViewResult.OK;
        }

        /// <summary>
        /// Notify changed method. To update the controls 
        /// when there is event for any vaiable registered
        /// </summary>
        /// <param name="lAppletItemHandle"></param>
        /// <param name="bShadowValue"></param>
        /// <param name="lStateInfo"></param>
        /// <param name="lUserlong"></param>
        /// <returns></returns>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            // A notification carrying the VALUE_IS_INVALID bit is dropped, as is one whose handle
            // maps to no item or to an item with no name.
            if ((lStateInfo & (int)DtgItemNotificationKind.VALUE_IS_INVALID) > 0)
                return ViewResult.OK;
            DTGSVItem item = objDtgItems.GetItemByHandle(lAppletItemHandle);
            if (item == null || item.ItemName == null)
                return ViewResult.OK;
            object objValue = objDtgItems.GetItemCurrentValue(item);
            try
            {
                // Notification-only items raise their event on the UI thread. From another thread
                // the call is queued with BeginInvoke, so this method returns before any
                // subscriber runs.
                if (item.ItemType == DTGSVItemType.NOTIFicationOnly)
                {
					if (this.InvokeRequired)
					{
						MethodInvoker methodInvoker = () => item.RaiseEvent(objValue, lStateInfo, bShadowValue);
						this.BeginInvoke(methodInvoker); //Asynchronous call to avoid dead lock in FDM/PACTWARE
					}
					else
					{
                        item.RaiseEvent(objValue, lStateInfo, bShadowValue);
					}
                    
                }

                // The Connect item drives blnConnected, which gates the timer refresh. Its value
                // is converted to Int16 with the en-US number format and compared with
                // ConnectState; a state other than Connected or Disconnected leaves the flag
                // unchanged.
                if (item.ItemName == "&&private&&Connect")
                {
                    ConnectState state = 0;
                    state = (ConnectState)System.Convert.ToInt16(objDtgItems.GetItemCurrentValue("&&private&&Connect"), objCurrentCulture.NumberFormat);
                    if (state == ConnectState.Connected)
                    {
                        blnConnected = true;

                    }
                    else if (state == ConnectState.Disconnected)
                    {
                        blnConnected = false;

                    }
                } 
                
                return ViewResult.OK;
            }
            catch (Exception ex)
            {
                // Any exception thrown in this block is logged and still reported to the caller as
                // OK.
                DebugTrace.LogError(COMPONENT_NAME, ex.Message + ex.StackTrace);
                return ViewResult.OK;
            }
        }

        /// <summary>
        /// New method
        /// </summary>
        /// <param name="lViewHandle"></param>
        /// <param name="clsAppletItemManager"></param>
        /// <returns></returns>
        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // Must run before Initialize, because it creates objDtgItems, which the rest of the
            // class reads and writes.
            ViewResult retVal = ViewResult.NOT_OK;
            bool IsRegisteredSuccessfully = true;
           
            try
            {

                objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
                if (objDtgItems == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to retrieve any items using DTGSVItems ");
                    return ViewResult.NOT_OK;
                }

                // Both private items are registered as notification-only integer enums. A failure
                // on the first does not stop the second, and the result is OK only when both
                // succeed.
                if(objDtgItems.Register(DataTypeId.IntegerEnum, "&&private&&DiagnosisStatus", false, DTGSVItemType.NOTIFicationOnly) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to register &&private&&DiagnosisStatus");
                    IsRegisteredSuccessfully = false;
                }

                if (this.objDtgItems.Register(DataTypeId.IntegerEnum,
                "&&private&&Connect",
                false, DTGSVItemType.NOTIFicationOnly) == null)
                {
                    DebugTrace.LogError(COMPONENT_NAME, "Failed to Register SVD Object: PRIV_APPLETITEM_CONNECT");
                    IsRegisteredSuccessfully = false;

                } 
            if (IsRegisteredSuccessfully)
            {
                retVal = ViewResult.OK;
            }
            else
            {
                retVal = ViewResult.NOT_OK;
            }
            return retVal;
            }
            catch(NullReferenceException)
            {
                // These two exception types give NOT_OK instead of propagating; any other
                // exception type still reaches the caller.
                return ViewResult.NOT_OK;
            }
            catch (InvalidOperationException)
			{
				return ViewResult.NOT_OK;
			}
        }

        /// <summary>
        /// Show method
        /// </summary>
        /// <returns></returns>
        ViewResult IView.Show()
        {
            return ViewResult.OK;
        }

        #endregion IView Interface Implementation

        #region IResource Interface Implementation

        #region IResource Methods

        /// <summary>
        /// To Get Icon from Resource
        /// </summary>
        /// <param name="ResourceId"></param>
        /// <returns></returns>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            // Resource lookups are delegated to the parent control, which must implement
            // IResource. A parent of another type gives InvalidCastException, and a missing parent
            // gives NullReferenceException.
            return ((IResource)(object)Parent).GetIconFromResource(ResourceId);
        }

        /// <summary>
        /// To Get Image From Resource
        /// </summary>
        /// <param name="ResourceId"></param>
        /// <returns></returns>
        System.Drawing.Image IResource.GetImageFromResource(string ResourceId)
        {
            return ((IResource)(object)Parent).GetImageFromResource(ResourceId);
        }

        /// <summary>
        /// To Get Text From Resource
        /// </summary>
        /// <param name="ResourceId"></param>
        /// <returns></returns>
        string IResource.GetTextFromResource(string ResourceId)
        {
            return ((IResource)(object)Parent).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// To Set the IsLaunchedFromEasySetUp property value
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        /// <summary>
        /// To Set the IsLaunchedfromMDI property value
        /// </summary>
        bool IResource.IsLaunchedfromMDI
        {
            // The setter accepts the value and discards it; the other empty IResource members
            // likewise do nothing.
            set
            {
            }
        }

        /// <summary>
        /// To Perform any Audit Trail Variable Event
        /// </summary>
        /// <param name="ParameterName"></param>
        /// <param name="ChangedFrom"></param>
        /// <param name="ChangedTo"></param>
        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        /// <summary>
        /// To update the parameter state in the status bar
        /// </summary>
        /// <param name="ObjectName"></param>
        /// <param name="ParameterState"></param>
        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        /// <summary>
        /// To enable/disable tabs when using easy setup next button
        /// </summary>
        /// <param name="NextControlIndex"></param>
        /// <param name="IsLastControl"></param>
        /// <param name="IsError"></param>
        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion IResource Methods

        #endregion IResource Interface Implementation

        #region IContext Interface

        #region IContext Methods

        /// <summary>To Commit the Parameter Change.</summary>
        /// <returns>bool.</returns>
        bool IRegUnregister.CommitParameterChange()
        {
            // Writes each simulation node's check state to its enable item, and returns true even
            // when some of those writes failed.
            Change(false);
            return true;
        }

        /// <summary>To Get Data State for Control Data Changed</summary>
        /// <returns>DataState.</returns>
        DataState IRegUnregister.ControlDataChanged()
        {
            // Reports Modified after a user check change that follows Initialize, and Clean
            // otherwise.
            return dataStateValue;
        }

        /// <summary>To Discard the Parameter Change</summary>
        /// <returns>bool.</returns>
        bool IRegUnregister.DiscardParameterChange()
        {
            // Restores each enable item to its node's InitialCheckState, then returns true.
            Change(true);
            return true;
        }

        /// <summary>To refresh the resource string</summary>
        /// <returns>bool.</returns>
        bool IRegUnregister.RefreshResourceString()
        {
            return true;

        }

        /// <summary>
        /// To register dtg items
        /// </summary>
        /// <param name="clsAppletItemManager"></param>
        /// <param name="Parent"></param>
        /// <returns></returns>
        GeneralCodes IRegUnregister.Register(IAppletItemManager clsAppletItemManager, IResource Parent)
        {
            // Does no work and returns OK; the items are registered in SetAppletItemManagRef.
            return GeneralCodes.OK;
        }

        /// <summary>
        /// To unregister dtg items
        /// </summary>
        /// <returns></returns>
        GeneralCodes IRegUnregister.UnRegister()
        {
            // Resets the shared diagnosis status to NotInitialized. It uses objDtgItems, so it
            // depends on SetAppletItemManagRef having run.
            objDtgItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.NotInitialized);
            return GeneralCodes.OK;
        }


        #endregion IContext Methods

        #endregion IContext Interface

        #region Component Designer generated code

        /// <summary>Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the image list. The timer is released
            // separately by CleanUp or EnableTimer(false).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosisTree));
            this.gbxDiagTree = new System.Windows.Forms.GroupBox();
            this.tvwDiagnosisSettings = new Telerik.WinControls.UI.RadTreeView();
            this.imglstIcons = new System.Windows.Forms.ImageList(this.components);
            this.gbxDiagTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvwDiagnosisSettings)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxDiagTree
            // 
            this.gbxDiagTree.Controls.Add(this.tvwDiagnosisSettings);
            this.gbxDiagTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxDiagTree.Location = new System.Drawing.Point(0, 0);
            this.gbxDiagTree.Name = "gbxDiagTree";
            this.gbxDiagTree.Size = new System.Drawing.Size(546, 288);
            this.gbxDiagTree.TabIndex = 0;
            this.gbxDiagTree.TabStop = false;
            this.gbxDiagTree.Text = "DTM_DIAGTREE";
            // 
            // tvwDiagnosisSettings
            // 
            this.tvwDiagnosisSettings.AccessibleName = "RadTreeView";
            this.tvwDiagnosisSettings.AccessibleRole = System.Windows.Forms.AccessibleRole.List;
            this.tvwDiagnosisSettings.AllowDefaultContextMenu = false;
            this.tvwDiagnosisSettings.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.tvwDiagnosisSettings.CheckBoxes = true;
            this.tvwDiagnosisSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwDiagnosisSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvwDiagnosisSettings.ImageList = this.imglstIcons;
            this.tvwDiagnosisSettings.LoadOnDemand = true;
            this.tvwDiagnosisSettings.Location = new System.Drawing.Point(3, 16);
            this.tvwDiagnosisSettings.Name = "tvwDiagnosisSettings";
            this.tvwDiagnosisSettings.ShowExpandCollapse = false;
            this.tvwDiagnosisSettings.ShowLines = true;
            this.tvwDiagnosisSettings.Size = new System.Drawing.Size(540, 269);
            this.tvwDiagnosisSettings.TabIndex = 0;
            this.tvwDiagnosisSettings.Text = "radTreeView1";
            this.tvwDiagnosisSettings.ThemeName = "ApplicationDefault";
            this.tvwDiagnosisSettings.TriStateMode = true;
            this.tvwDiagnosisSettings.NodeCheckedChanged += new Telerik.WinControls.UI.RadTreeView.TreeViewEventHandler(this.tvwDiagnosisSettings_NodeCheckedChanged);
            // 
            // imglstIcons
            // 
            this.imglstIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglstIcons.ImageStream")));
            this.imglstIcons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DiagnosisTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.gbxDiagTree);
            this.Name = "DiagnosisTree";
            this.Size = new System.Drawing.Size(546, 288);
            this.Resize += new System.EventHandler(this.DiagnosisTree_Resize);
            this.gbxDiagTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvwDiagnosisSettings)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #region variable declaration

        /// <summary>variable to hold data state</summary>
        internal DataState dataStateValue;

        /// <summary>variable for configuration xml file</summary>
        private string strConfigFileName;

        /// <summary>bool to check if pencil mode</summary>
        internal bool blnAllowPencil;

        /// <summary>local referance of DTGSVItems</summary>
        private DTGSVItems objDtgItems;

        /// <summary>
        /// Starts true, so the timer refreshes before any Connect notification arrives;
        /// NotifyChanged updates it after that.
        /// </summary>
        private bool blnConnected = true;

        /// <summary>local referance of IDlg</summary>
        private IDlg objDlg;

        /// <summary>
        /// Source of localized strings for captions and node labels. Initialize sets it and passes
        /// it to each XML-built DiagNodeProperties.
        /// </summary>
        private IAlwaysView objAlwaysView;

        /// <summary>
        /// Created by EnableTimer(true) and released by EnableTimer(false) or CleanUp; null means
        /// no refresh is scheduled.
        /// </summary>
        private System.Timers.Timer tmrDiagTree;

        /// <summary>
        /// Scratch list reused by RefreshIndividualNodes at every level of its recursion.
        /// </summary>
        private List<RadTreeNode> col;
        
        /// <summary>
        /// Set by Initialize, and selects between the read-only Overview behaviour and the editable
        /// OverviewSimulation behaviour throughout the class.
        /// </summary>
        internal DiagnosisControlType controlType;

        /// <summary>culture used for number conversions</summary>
        private CultureInfo objCurrentCulture = new System.Globalization.CultureInfo(1033);

        /// <summary>local referance of IResourceServer</summary>
        private IResourceServer objResourseServer;

        /// <summary>root node of the diagnosis tree</summary>
        private RadTreeNode rootNode;

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hosts the tree; SetTreeViewStyle replaces its designer caption.
        /// </summary>
        private System.Windows.Forms.GroupBox gbxDiagTree;

        /// <summary>
        /// Emptied and refilled by FillImageList; the tree's ImageIndex values point into this
        /// list.
        /// </summary>
        private System.Windows.Forms.ImageList imglstIcons;

        /// <summary>
        /// Nodes[0] is the root built by Initialize, and most methods index it without checking
        /// that it exists.
        /// </summary>
        internal Telerik.WinControls.UI.RadTreeView tvwDiagnosisSettings;

        #endregion variable declaration


    }
}
