/*
 * Loads one diagnosis entry from an XML node, binds its value and enable items to the shared
 * DTGSVItems collection, and turns the device value into tree-node decoration: cause and action
 * child nodes, an icon index and, for the overview, icons and health text rolled up to ancestor
 * nodes. The XML constructor reads the properties and builds the items. Register then registers
 * them, reads the current value and refreshes the node. Later changes arrive through the value
 * item's ValueChanged event, which sets a flag that the two refresh methods consume, so each new
 * value redraws once. SetModifiedState drives a separate checked/modified icon scheme and
 * propagates it to the parent, and UnRegister releases the registered items.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Telerik.WinControls.UI;
using DRAVEVIO.DTM500.Library;
using GALRENEX;


namespace PELVITO
{
    /// <summary>
    /// Holds one diagnosis node's settings and the RadTreeNode it decorates. Instances built with
    /// the tree-node constructor carry no XML data, so their condition list stays null and both
    /// refresh methods return at once.
    /// </summary>
    internal sealed class DiagNodeProperties
    {
        #region Constant
        private const string COMPONENT_NAME = "DiagNodeProperties";

        #endregion
        #region Members
        /// <summary>
        /// Culture used for all number parsing here. It starts as LCID 1033 and is replaced by the
        /// view's country code when properties load from XML, so the tree-node constructor keeps
        /// 1033.
        /// </summary>
        private System.Globalization.CultureInfo objCulture = new System.Globalization.CultureInfo(1033);
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        internal DTGSVItems objSvItems;
        internal DTGSVItem objSvItemEnable;
        /// <summary>
        /// Item carrying the diagnosis value; its ValueChanged event feeds objDiagValue.
        /// </summary>
        private DTGSVItem objSvItemValue;

        private IDlg objDlg;

        private String strObjectValue;
        private String strObjectEnable;
        /// <summary>
        /// Latest diagnosis value, set by Register or by the ValueChanged handler, and compared as
        /// an Int32 against each condition's Value.
        /// </summary>
        private Object objDiagValue;
        /// <summary>
        /// Out target for the TryParse of each condition value in SetMessageNodesForOverview.
        /// </summary>
        private int intResult;
        /// <summary>
        /// Set when a new value arrives and cleared by whichever refresh method runs, so a refresh
        /// with no new value does nothing.
        /// </summary>
        private bool blnValueChanged;

        private IAlwaysView alwaysView;
        private XmlNode xNode;
        private string name;
        private Availability availability;
        private string parentName;
        private string displayText;
        internal DiagnosisControlType controlType;
        /// <summary>
        /// One entry per ReadValue element, in document order; it stays null if GetChildNodes
        /// returns null.
        /// </summary>
        private List<MessageConditionStruct> messageCondition;

        /// <summary>
        /// Tree node this entry decorates. It is set by the first constructor or by the
        /// DiagRadTreeNode setter, and must be set before Register or either refresh method runs.
        /// </summary>
        private RadTreeNode diagRadTreeNode;
        private bool initialCheckState;
        #endregion

        #region Events

        /// <summary>
        /// Invoked by SetMessageNodesForOverview for each matching condition, passing the node and
        /// the value as an Int32.
        /// </summary>
        public event RadTreeNodeData RadTreeNodeDataHandler;

        #endregion

        #region Constructors
        /// <summary>
        /// Wraps an existing tree node without XML, so no value or enable item is created and the
        /// refresh paths have nothing to draw.
        /// </summary>
        public DiagNodeProperties(bool initCheckState, RadTreeNode RadTreeNode, DTGSVItems objSvItems)
        {
            initialCheckState = initCheckState;
            diagRadTreeNode = RadTreeNode;
            this.objSvItems = objSvItems;
        }

        /// <summary>
        /// Requires a non-null alwaysView, which LoadProperties uses for the culture and resource
        /// strings. Items are created here but are not registered until Register is called.
        /// </summary>
        public DiagNodeProperties(XmlNode node, DTGSVItems objSvItems, IAlwaysView alwaysView, DiagnosisControlType controlType) 
        {
            this.xNode = node;
            this.objSvItems = objSvItems;
            this.alwaysView= alwaysView;
            this.controlType= controlType;
            LoadProperties();
        }
        #endregion

        #region Properties
        public string Name
        {
            get
            {
                return name;
            }
        }

        internal Availability Availability
        {
            get { return availability; }
        }

        public string ParentName
        {
            get
            {
                return parentName;
            }
        }

        public string  DisplayText
        {
            get
            {
                return displayText;
            }
        }

        public List<MessageConditionStruct> MessageCondition
        {
            get {
                return messageCondition; 
            }
        }

        public RadTreeNode DiagRadTreeNode
        {
            get { return diagRadTreeNode; }
            set { diagRadTreeNode = value; }
        }

        public bool InitialCheckState
        {
            get { return initialCheckState; }
            set { initialCheckState = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Reads each optional child element, and a missing element leaves its field null or
        /// default. Name, DisplayText, DiagCause and DiagAction are resource keys resolved through
        /// alwaysView, while Parent, Severity, IconIndex and Value are kept as raw text.
        /// </summary>
        private void LoadProperties()
        {
            // Set first so that the Available parse below uses the view's culture.
            objCulture= new System.Globalization.CultureInfo(alwaysView.GetCountryCode);
            XmlNode tmpNode = null;

            tmpNode = XMLHelper.GetSpecificNode(xNode, "Name");
            if (tmpNode != null)
            {
                name = alwaysView.LoadResString(XMLHelper.GetNodeValue(tmpNode));
            }

            tmpNode = XMLHelper.GetSpecificNode(xNode, "Parent");
            if (tmpNode != null)
            {
                parentName = XMLHelper.GetNodeValue(tmpNode);
            }

            tmpNode = XMLHelper.GetSpecificNode(xNode, "DisplayText");
            if (tmpNode != null)
            {
                displayText = alwaysView.LoadResString(XMLHelper.GetNodeValue(tmpNode));
            }

            tmpNode = XMLHelper.GetSpecificNode(xNode, "SVDObjectValue");
            if (tmpNode != null)
            {
                strObjectValue = XMLHelper.GetNodeValue(tmpNode);
            }

            tmpNode = XMLHelper.GetSpecificNode(xNode, "SVDObjectEnable");
            if (tmpNode != null)
            {
                strObjectEnable = XMLHelper.GetNodeValue(tmpNode);
            }

            tmpNode = XMLHelper.GetSpecificNode(xNode, "Available");
            if (tmpNode != null)
            {
                // Available holds an integer that is cast directly to the Availability enum; a
                // non-numeric value throws FormatException out of the constructor.
                availability = (Availability)(int.Parse(XMLHelper.GetNodeValue(tmpNode), objCulture));
            }

            XmlNode conditionNode = XMLHelper.GetSpecificNode(xNode, "MessageCondition");
            // The MessageCondition element must be present, because its ChildNodes are read
            // without a null check.
            XmlNode[] readValueNodes = XMLHelper.GetChildNodes(conditionNode.ChildNodes, "ReadValue");
            if (readValueNodes != null)
            {
                messageCondition = new List<MessageConditionStruct>();
                XmlNode tmp;
                MessageConditionStruct messageConditionValue;
                // Each ReadValue becomes one struct. Value and IconIndex stay as text and are
                // parsed only later, when the node is refreshed.
                foreach (XmlNode node in readValueNodes)
                {
                    messageConditionValue = new MessageConditionStruct();
                    tmp = XMLHelper.GetSpecificNode(node, "Value");
                    messageConditionValue.value = XMLHelper.GetNodeValue(tmp);
                    tmp = XMLHelper.GetSpecificNode(node, "DiagCause");
                    messageConditionValue.diagCause = alwaysView.LoadResString(XMLHelper.GetNodeValue(tmp));
                    tmp = XMLHelper.GetSpecificNode(node, "DiagAction");
                    messageConditionValue.diagAction = alwaysView.LoadResString(XMLHelper.GetNodeValue(tmp));
                    tmp = XMLHelper.GetSpecificNode(node, "Severity");
                    messageConditionValue.severity = XMLHelper.GetNodeValue(tmp);
                    tmp = XMLHelper.GetSpecificNode(node, "IconIndex");
                    messageConditionValue.iconIndex = XMLHelper.GetNodeValue(tmp);

                    messageCondition.Add(messageConditionValue);

                }
            }

            // Runs last because it needs the strObjectValue and strObjectEnable names read above.
            InitSVdObjects();
        }

        /// <summary>
        /// Refreshes the node for the overview: it rebuilds the children, sets the icon from the
        /// matching condition, then rolls icons up to the parent and grandparent and sets the
        /// health text. It runs only when a value is present, conditions exist and the flag reports
        /// a new value. The flag is cleared before any work, so an exception does not cause the
        /// same value to be redrawn.
        /// </summary>
        internal void SetMessageNodesForOverview()
        {
            if (objDiagValue == null || messageCondition == null)
            {
                return;
            }

            if (!blnValueChanged)
            {
                return;
            }
            blnValueChanged = false;

            try
            {
                // Children are cleared even if no condition matches, so an old cause and action
                // never remain after a new value.
                DiagRadTreeNode.Nodes.Clear();
                RadTreeNode message = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode action = new RadTreeNode("DTM_DIAG_SUGG_ACT");

                // A positive value looks for a matching condition; zero resets the icon to 2 and
                // hides the node; a negative value leaves icon and visibility as they were.
                if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                {
                    foreach (MessageConditionStruct messageConditionValue in messageCondition)
                    {
                        // An unparsable condition value ends the whole method here, skipping any
                        // later conditions and the ancestor roll-up below.
                        if (!int.TryParse(messageConditionValue.value, System.Globalization.NumberStyles.Any, objCulture.NumberFormat, out intResult))
                        {
                            return;
                        }

                        // Example: with value 4 and conditions whose Value is 1 and 4, only the
                        // second condition changes the node, and the node takes that condition's
                        // IconIndex.
                        if (intResult == Convert.ToInt32(objDiagValue, objCulture.NumberFormat))
                        {
                            message.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE")  + ": " + messageConditionValue.diagCause;
                            action.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT") + ": " + messageConditionValue.diagAction;

                            // Cause and action nodes are added only when their text is non-empty,
                            // although their Text is set either way.
                            if (!string.IsNullOrEmpty(messageConditionValue.diagCause))
                            {
                                diagRadTreeNode.Nodes.Add(message);
                            }

                            if (!string.IsNullOrEmpty(messageConditionValue.diagAction))
                            {
                                diagRadTreeNode.Nodes.Add(action);
                            }

                            // IconIndex is parsed with int.Parse, so a bad entry throws
                            // FormatException, which none of the catch blocks below handles.
                            diagRadTreeNode.ImageIndex = int.Parse(messageConditionValue.iconIndex, objCulture.NumberFormat);
                            diagRadTreeNode.SelectedImageIndex = int.Parse(messageConditionValue.iconIndex, objCulture.NumberFormat);
                            diagRadTreeNode.Visible = true;

                            //call delegate to update main node
                            RadTreeNodeDataHandler(diagRadTreeNode, Convert.ToInt32(objDiagValue, objCulture.NumberFormat));
                        }
                    }
                } 
                else
                {
                    if(Convert.ToInt32(objDiagValue, objCulture.NumberFormat) == 0)
                    {
                        diagRadTreeNode.ImageIndex = 2;
                        diagRadTreeNode.SelectedImageIndex = 2;
                        diagRadTreeNode.Visible = false;
                    }
                }

                // The health node itself is skipped. For any other node with an ancestor at depth
                // Level - 1, that ancestor's icon is recomputed only when it differs from this
                // node's icon.
                if (diagRadTreeNode.Name != "nodeHealth" && diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null)
                {
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                    {
                        // Resets the ancestor to 2 and then keeps the highest child ImageIndex;
                        // with children at 2, 5 and 3, the parent ends at 5.
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = 2;
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = 2;

                        foreach (RadTreeNode child in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                        {
                            if (child.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                            {
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = child.ImageIndex;
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = child.ImageIndex;
                            }
                        }
                    }

                    // The same roll-up one level higher, but using >=, so ties also rewrite the
                    // ancestor. Only this branch updates the health text.
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex != diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = 2;
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = 2;

                        foreach (RadTreeNode child in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Nodes)
                        {
                            if (child.ImageIndex >= child.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex)
                            {
                                child.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = child.ImageIndex;
                                child.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = child.SelectedImageIndex;
                            }
                        }
                        // Called only when the grandparent's icon was recomputed just above.
                        setRootNodeText(diagRadTreeNode);
                    }
                    //JIRA : MTT_DTM-110
                    if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                    {
                        // Expands only for positive values, so the matching cause and action
                        // become visible; a value of zero leaves expansion unchanged.
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                        diagRadTreeNode.Expand();
                    }
                }
            }
            catch (NullReferenceException Ex)
            {
                // Null, memory and index errors are logged and the method returns; an
                // InvalidOperationException is dropped without logging.
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DTM Diagnosis", Ex.Message + " \n" + Ex.StackTrace);
            }
            catch (InsufficientMemoryException Ex)
            {
               DRAVEVIO.DTM500.Library.DebugTrace.LogError("DTM Diagnosis", Ex.Message + " \n" + Ex.StackTrace);
            }
            catch (IndexOutOfRangeException Ex)
            {
                 DRAVEVIO.DTM500.Library.DebugTrace.LogError("DTM Diagnosis", Ex.Message + " \n" + Ex.StackTrace);
            }
            catch(InvalidOperationException)
            {
                //Ignore this exception
            }
            
        }
        /// <summary>
        /// Maps the icon of the ancestor at depth Level - 2 to a health text and writes the
        /// matching DeviceDiagnosisStatus into the private DiagnosisStatus item that InitSVdObjects
        /// registers. An icon matching none of the five ImageListIconIndex values leaves both the
        /// text and the item unchanged. The comparison uses SelectedImageIndex, which the roll-up
        /// copies from the same child as ImageIndex.
        /// </summary>
        private void setRootNodeText(RadTreeNode diagRadTreeNode)
        {
            try
            {
                if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.OK, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_OK");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.OK);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Fail, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_FAILURE");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.Failure);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Maintenance, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_MAINTENANCE_REQUEST");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.MaintenanceRequest);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.OutOfSpecs, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_OUT_OF_SPECIFICATION");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.OutOfSpecification);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex == Convert.ToInt32(ImageListIconIndex.Test, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text = alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_FUNCTION_CHECK");
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus", DeviceDiagnosisStatus.FunctionCheck);
                }

            }
            catch (IndexOutOfRangeException Ex)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DTM Diagnosis", Ex.Message + " \n" + Ex.StackTrace);
            }
            catch (NullReferenceException Ex)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DTM Diagnosis", Ex.Message + " \n" + Ex.StackTrace);
            }
            catch (InvalidOperationException)
            {
                //Ignore this exception
            }
        }

        /// <summary>
        /// Simulation counterpart of SetMessageNodesForOverview, with the same guards and flag
        /// handling. It keeps the node's checked state, hides the checkboxes on cause and action,
        /// and updates only the direct parent's icon. It makes no visibility change, raises no
        /// event, and does no grandparent roll-up or health text.
        /// </summary>
        internal void SetMessageNodesForOverviewSimulation()
        {
            bool chkStatus = false;
            if (objDiagValue == null || messageCondition == null)
            {
                return;
            }

            if (!blnValueChanged)
            {
                return;
            }
            blnValueChanged = false;
            try
            {
                DiagRadTreeNode.Nodes.Clear();

                // The checked state is captured before the children are cleared and applied again
                // when a condition matches.
                if (diagRadTreeNode.Checked)
                {
                    chkStatus = true;
                }
                RadTreeNode message = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode action = new RadTreeNode("DTM_DIAG_SUGG_ACT");

                if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                {
                    foreach (MessageConditionStruct messageConditionValue in messageCondition)
                    {
                        // Unlike the overview, this uses int.Parse, so a non-numeric condition
                        // value throws FormatException instead of returning quietly.
                        if (int.Parse(messageConditionValue.value, objCulture.NumberFormat) == Convert.ToInt32(objDiagValue, objCulture.NumberFormat))
                        {
                            message.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE") + ": " + messageConditionValue.diagCause;
                            action.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT") + ": " + messageConditionValue.diagAction;
                            if (!string.IsNullOrEmpty(messageConditionValue.diagCause))
                            {
                                diagRadTreeNode.Nodes.Add(message);
                            }

                            if (!string.IsNullOrEmpty(messageConditionValue.diagAction))
                            {
                                diagRadTreeNode.Nodes.Add(action);
                            }

                            message.ShowCheckBox = false;
                            action.ShowCheckBox = false;

                            if (chkStatus)
                            {
                                diagRadTreeNode.Checked = true;
                            }

                            diagRadTreeNode.ImageIndex = int.Parse(messageConditionValue.iconIndex, objCulture.NumberFormat);
                            diagRadTreeNode.SelectedImageIndex = int.Parse(messageConditionValue.iconIndex, objCulture.NumberFormat);
                        }
                    }
                }
                else
                {
                    // Any value of zero or below resets the icon to 2, including negative values.
                    diagRadTreeNode.ImageIndex = 2;
                    diagRadTreeNode.SelectedImageIndex = 2;
                }

                // Same parent roll-up as the overview: reset the parent to 2, then keep the
                // highest child icon.
                if (diagRadTreeNode.Name != "nodeHealth" && diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null)
                {
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = 2;
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = 2;

                        foreach (RadTreeNode child in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                        {
                            if (child.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                            {
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = child.ImageIndex;
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = child.ImageIndex;
                            }
                        }
                    }

                    //JIRA : MTT_DTM-110
                    if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                        diagRadTreeNode.Expand();
                    }
                }
            }
            catch (NullReferenceException Ex)
            {
                 DRAVEVIO.DTM500.Library.DebugTrace.LogError("DTM Diagnosis", Ex.Message + " \n" + Ex.StackTrace);
            }
            catch (InsufficientMemoryException Ex)
            {
                 DRAVEVIO.DTM500.Library.DebugTrace.LogError("DTM Diagnosis", Ex.Message + " \n" + Ex.StackTrace);
            }
            catch (IndexOutOfRangeException Ex)
            {
                DRAVEVIO.DTM500.Library.DebugTrace.LogError("DTM Diagnosis", Ex.Message + " \n" + Ex.StackTrace);
            }
            catch (InvalidOperationException)
            {
                //Ignore this exception
            }
            
        }

        /// <summary>
        /// Ensures the private DiagnosisStatus item exists in the shared objSvItems, registering it
        /// only when the lookup finds none. It then builds the value and enable items from their
        /// names. These items are only built here and are registered later by Register. The result
        /// is true on every path.
        /// </summary>
        public bool InitSVdObjects()
        {
            bool bret;

            if(objSvItems.GetItemByName("&&private&&DiagnosisStatus")== null)
            {
                 bret = objSvItems.Register(DataTypeId.Int32, "&&private&&DiagnosisStatus", false, DTGSVItemType.PrivateSVDItem) != null;
            }

            if (strObjectEnable != null && strObjectEnable.Length > 0)
            {
                objSvItemEnable = new DTGSVItem(strObjectEnable, DataTypeId.Int32, 0, false);
                objSvItemEnable.ItemType = DTGSVItemType.PrivateSVDItem;
                
            }

            if (strObjectValue != null && strObjectValue.Length > 0)
            {
                objSvItemValue = new DTGSVItem(strObjectValue, DataTypeId.Int32, 0, false);
                objSvItemValue.ItemType = DTGSVItemType.PrivateSVDItem;
                // Only the value item is watched; the enable item has no handler.
                objSvItemValue.ValueChanged += new EventHandler<ValueChangedEventArgs>(objSvItemValue_ValueChanged);
            }
            return true;
        }

        /// <summary>
        /// Stores a differing value and raises blnValueChanged. The tree is redrawn later by a
        /// refresh method, not in this handler.
        /// </summary>
        void objSvItemValue_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Value != objDiagValue)
            {
                objDiagValue = e.Value;
                blnValueChanged = true;
            }
        }

        /// <summary>
        /// With AllowPencil, a checked node shows the Modified icon. An unchecked node goes from
        /// Modified back to OK, and from any other non-OK icon to Modified. Without AllowPencil,
        /// only initialCheckState is cleared and the icons are left unchanged.
        /// </summary>
        public void SetModifiedState(bool AllowPencil)
        {
            try
            {
                if (AllowPencil)
                {
                    if (diagRadTreeNode.Checked)
                    {
                        if (diagRadTreeNode.ImageIndex != Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                        }
                    }
                    else
                    {
                        if (diagRadTreeNode.ImageIndex == Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.OK, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.OK, objCulture);
                        }
                        else if (diagRadTreeNode.ImageIndex != Convert.ToInt32(ImageListIconIndex.OK, objCulture))
                        {
                            diagRadTreeNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                            diagRadTreeNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.Modified, objCulture);
                        }
                    }
                    // The parent is recomputed after every call with AllowPencil, even when this
                    // node's icon did not change.
                    UpdateParent(diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1));
                }
                else
                {
                    initialCheckState = false;
                }
            }
            catch (NullReferenceException NullReference)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.ERROR, NullReference.Message + NullReference.StackTrace);
            }
            catch (IndexOutOfRangeException IndexOutOfRange)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.ERROR, IndexOutOfRange.Message + IndexOutOfRange.StackTrace);
            }
        }

        /// <summary>
        /// Starts from NotModified and scans the children. The first child showing Modified wins at
        /// once and ends the scan; otherwise the highest child ImageIndex is kept. Example: if a
        /// child above NotModified comes first and is followed by a Modified child, the parent
        /// takes the first child's icon, then Modified, and ignores any later children.
        /// </summary>
        private void UpdateParent(RadTreeNode radParentNode)
        {
            radParentNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified, objCulture);
            radParentNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified, objCulture);
            foreach (RadTreeNode child in radParentNode.Nodes)
            {
                if (child.ImageIndex == Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                {
                    radParentNode.ImageIndex = child.ImageIndex;
                    radParentNode.SelectedImageIndex = child.ImageIndex;
                    break;
                }
                if (child.ImageIndex > radParentNode.ImageIndex)
                {
                    radParentNode.ImageIndex = child.ImageIndex;
                    radParentNode.SelectedImageIndex = child.ImageIndex;
                }
            }
        }
        /// <summary>
        /// Registers the value item, then the enable item, then refreshes the node according to
        /// controlType. The returned flag is the result of the last registration attempted, so a
        /// failed value registration is masked by a successful enable registration.
        /// </summary>
        public bool Register()
        {
            bool bret = true;

            try
            {
                if (objSvItemValue != null)
                {
                    bret = objSvItems.Register(objSvItemValue);
                    if (bret)
                    {
                        // The current value is read only after a successful registration. This
                        // read does not set blnValueChanged, so the refresh below draws only if a
                        // ValueChanged event has already raised the flag.
                        objDiagValue = objSvItems.GetItemCurrentValue(objSvItemValue);
                    }
                }

                if (objSvItemEnable != null)
                {
                    bret = objSvItems.Register(objSvItemEnable);
                }

                // Other control types register their items without refreshing the tree.
                if(controlType == DiagnosisControlType.Overview)
                {
                    SetMessageNodesForOverview();
                }
                else if (controlType == DiagnosisControlType.OverviewSimulation)
                {
                    SetMessageNodesForOverviewSimulation();
                }
                return bret;
            }
            catch (NullReferenceException Ex)
            {
                // The dialog singleton is fetched on the first error and then reused.
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }

                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.ERROR, Ex.Message + Ex.StackTrace);
                // Returns the flag as it stood when the exception occurred.
                return bret;
            }
            catch (InvalidOperationException e)
            {
                if (objDlg == null)
                {
                    objDlg = Dlg.GetInstance;
                }

                objDlg.DTGErrorMsg(COMPONENT_NAME, SeverityLevel.ERROR, e.Message + e.StackTrace);
                return bret;
            }
        }

        /// <summary>
        /// Releases the enable item, then the value item; the DiagnosisStatus item is not
        /// unregistered here.
        /// </summary>
        public void UnRegister()
        {
            if (objSvItemEnable != null)
            {
                objSvItems.UnRegister(objSvItemEnable);
            }

            if (objSvItemValue != null)
            {
                objSvItems.UnRegister(objSvItemValue);
            }
        }
        #endregion
    }
}
