/*
 * Keeps one entry of a diagnosis tree in step with a device value. The XML constructor reads the
 * entry's name, parent, display text, availability, data item ids and a table of message
 * conditions, then builds the data items. Register attaches those items to the shared collection
 * and draws the node once. Each ValueChanged event stores the new diagnostic value and sets a flag
 * that the two drawing methods consume, so they redraw only after a change. Drawing finds the
 * matching condition, adds cause and action children, sets the node icon and rolls the highest
 * child icon up to the ancestors; the overview path also writes the shared DiagnosisStatus item.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DRAVEVIO.DTM500.Library;
using Telerik.WinControls.UI;

namespace GALRENEX
{
    /// <summary>
    /// Binds one RadTreeNode to a diagnostic value item and, optionally, an enable item. The XML
    /// constructor feeds the value and message paths. The short constructor feeds the checkbox and
    /// pencil-icon path through SetModifiedState.
    /// </summary>
    internal sealed class DiagNodeProperties
    {
        /// <summary>
        /// Tag passed with every trace message that the catch blocks in this class write.
        /// </summary>
        const string COMPONENT_NAME = "DiagNodeProperties";

        #region Event
        // This will notify the Diagnosis control about the the color change to the root node
        public event RadTreeNodeData RadTreeNodeDataHandler;

        #endregion

        #region DataMembers

        // Object member to change culture to en-US so that decimal point instead of comma used 
        private System.Globalization.CultureInfo objCulture = new System.Globalization.CultureInfo(1033);
        // object reference for debugger
        private DTGDebuggerHelper objDTGDebuggerHelper = DTGDebuggerHelper.GetInstance;

        // object reference for the set of SVDobjects - pointer to  VD collection
        internal DTGSVItems objSvItems;
        // object references to the SVD objects to be read/write
        internal DTGSVItem objSvItemEnable;
        // object reference for the diagnostic message value
        private DTGSVItem objSvItemValue;

        // Initialize the SVdObject - read only string for id
        private string strObjectValue;
        /// <summary>
        /// Item id read from the SVDObjectEnable element; when it is empty or absent, no enable
        /// item is created.
        /// </summary>
        private string strObjectEnable;
        // member used to retrieve 'Diagnostic message' from data node DD-Tag "DiagActive"
        private object objDiagValue;
        /// <summary>
        /// Shared out target for the TryParse in SetMessageNodesForOverview; it holds the last
        /// parsed condition value.
        /// </summary>
        private int intResult;
        // Used to register for new data value only when the value changes
        private bool blnValueChanged;
        /// <summary>
        /// Supplies the culture code and the resource strings. It is set only by the XML
        /// constructor, so paths that load text need an instance built that way.
        /// </summary>
        private IAlwaysView alwaysView;

        // object reference for the repeat item
        private XmlNode xNode;

        // object references to the properties of xml node
        private string name;
        /// <summary>
        /// Read from the Available element as an integer and cast to the enum. It keeps its default
        /// value when the element is missing.
        /// </summary>
        private Availability availability;
        private string parentName;
        private string displayText;
        /// <summary>
        /// Decides which drawing method Register calls: Overview, OverviewSimulation, or neither
        /// for any other value.
        /// </summary>
        internal DiagnosisControlType controlType;

        // object references to message condition display text
        private List<MessageConditionStruct> messageCondition;

        // object references for the Tree Node
        private RadTreeNode diagRadTreeNode;
        // Original state of the checkbox
        private bool initialCheckState;
        #endregion

        #region Constructors
        /// <summary>
        /// Wraps an existing tree node for the checkbox path. No XML is read and no data items are
        /// created, so objCulture stays at the culture set by the field initializer and alwaysView
        /// stays null.
        /// </summary>
        public DiagNodeProperties(bool initCheckState, RadTreeNode RadTreeNode, DTGSVItems objSvItems)
        {
            initialCheckState = initCheckState;
            diagRadTreeNode = RadTreeNode;
            this.objSvItems = objSvItems;
        }

        /// <summary>
        /// Builds the entry from its XML element. alwaysView must be assigned before LoadProperties
        /// runs, because loading reads the culture and resource strings through it. The tree node
        /// is not set here, so DiagRadTreeNode must be assigned before Register draws anything.
        /// </summary>
        public DiagNodeProperties(XmlNode node, DTGSVItems objSvItems, IAlwaysView alwaysView, DiagnosisControlType controlType)
        {
            xNode = node;
            this.objSvItems = objSvItems;
            this.alwaysView = alwaysView;
            this.controlType = controlType;

            // Runs last so that the XML node, the item collection and alwaysView are all in place.
            LoadProperties();
        }

        #endregion

        #region Attributes
        internal Availability Availability
        {
            get { return availability; }
        }
        public string Name
        {
            get { return name; }
        }
        public string ParentName
        {
            get { return parentName; }
        }
        public string DisplayText
        {
            get { return displayText; }
        }
        public List<MessageConditionStruct> MessageCondition
        {
            get { return messageCondition; }
        }
        /// <summary>
        /// The node that the drawing and icon methods change. When it is null, those methods hit
        /// NullReferenceException, which they catch and trace.
        /// </summary>
        public RadTreeNode DiagRadTreeNode
        {
            get { return diagRadTreeNode; }
            set { diagRadTreeNode = value; }
        }
        /// <summary>
        /// Cleared by SetModifiedState(false) and otherwise only read or written through this
        /// property.
        /// </summary>
        public bool InitialCheckState
        {
            get { return initialCheckState; }
            set { initialCheckState = value; }
        }
        #endregion 

        #region Methods
        /// <summary>
        /// Reads each child element that is present and leaves the field's default when one is
        /// absent. Name, display text and the message cause and action texts go through
        /// LoadResString; the parent name, item ids, severity and icon index are kept as raw text.
        /// </summary>
        private void LoadProperties()
        {
            // Replaces the initial culture with the one for the view's country code. Every later
            // numeric parse and convert in this instance uses that culture.
            objCulture = new System.Globalization.CultureInfo(alwaysView.GetCountryCode);

            XmlNode tmpXMLNode = null;

            tmpXMLNode = XMLHelper.GetSpecificNode(xNode, "Name");
            if (tmpXMLNode != null)
            {
                name = alwaysView.LoadResString(XMLHelper.GetNodeValue(tmpXMLNode));
            }

            tmpXMLNode = XMLHelper.GetSpecificNode(xNode, "Parent");
            if (tmpXMLNode != null)
            {
                parentName = XMLHelper.GetNodeValue(tmpXMLNode);
            }

            tmpXMLNode = XMLHelper.GetSpecificNode(xNode, "DisplayText");
            if (tmpXMLNode != null)
            {
                displayText = alwaysView.LoadResString(XMLHelper.GetNodeValue(tmpXMLNode));
            }

            tmpXMLNode = XMLHelper.GetSpecificNode(xNode, "SVDObjectValue");
            if (tmpXMLNode != null)
            {
                strObjectValue = XMLHelper.GetNodeValue(tmpXMLNode);
            }

            tmpXMLNode = XMLHelper.GetSpecificNode(xNode, "SVDObjectEnable");
            if (tmpXMLNode != null)
            {
                strObjectEnable = XMLHelper.GetNodeValue(tmpXMLNode);
            }

            tmpXMLNode = XMLHelper.GetSpecificNode(xNode, "Available");
            if (tmpXMLNode != null)
            {
                // int.Parse throws on non-integer text, and nothing here catches it, so the
                // exception leaves the constructor.
                availability = (Availability)int.Parse(XMLHelper.GetNodeValue(tmpXMLNode), this.objCulture);
            }

            XmlNode MessageConditionNode = XMLHelper.GetSpecificNode(xNode, "MessageCondition");
            // Only the ReadValue children of MessageCondition are collected. When GetChildNodes
            // gives null, messageCondition stays null and both drawing methods return without
            // doing anything.
            XmlNode[] tmpXMLNodeBuffer = XMLHelper.GetChildNodes(MessageConditionNode.ChildNodes, "ReadValue");
            if (tmpXMLNodeBuffer != null)
            {
                messageCondition = new List<MessageConditionStruct>();
                XmlNode tmpXMLNodeReadValue;
                MessageConditionStruct Msg;
                // Each ReadValue becomes one entry, in document order. Duplicates are kept, and
                // they are matched later in this same order.
                foreach (XmlNode tmp in tmpXMLNodeBuffer)
                {
                    Msg = new MessageConditionStruct();
                    tmpXMLNodeReadValue = XMLHelper.GetSpecificNode(tmp, "Value");
                    Msg.value = XMLHelper.GetNodeValue(tmpXMLNodeReadValue);

                    tmpXMLNodeReadValue = XMLHelper.GetSpecificNode(tmp, "DiagCause");
                    Msg.diagCause = alwaysView.LoadResString(XMLHelper.GetNodeValue(tmpXMLNodeReadValue));

                    tmpXMLNodeReadValue = XMLHelper.GetSpecificNode(tmp, "DiagAction");
                    Msg.diagAction = alwaysView.LoadResString(XMLHelper.GetNodeValue(tmpXMLNodeReadValue));

                    tmpXMLNodeReadValue = XMLHelper.GetSpecificNode(tmp, "Severity");
                    Msg.severity = XMLHelper.GetNodeValue(tmpXMLNodeReadValue);

                    tmpXMLNodeReadValue = XMLHelper.GetSpecificNode(tmp, "IconIndex");
                    Msg.iconIndex = XMLHelper.GetNodeValue(tmpXMLNodeReadValue);

                    messageCondition.Add(Msg);
                }
            }

            // Must follow the reads above, because InitSVdObjects builds the data items from
            // strObjectValue and strObjectEnable.
            InitSVdObjects();
        }

        // Get the nodes Text and Image for Overview Diagnosis tab
        internal void SetMessageNodesForOverview()
        {
            // Without a value or a condition table there is nothing to draw. This guard runs
            // before the flag is consumed, so a pending change survives until both exist.
            if (objDiagValue == null || messageCondition == null)
            {
                return;
            }

            // Redraws only after objSvItemValue_ValueChanged has set the flag; repeated calls with
            // no new value do nothing.
            if (!blnValueChanged)
            {
                return;
            }

            // Cleared before the work starts, so a failure or early return below still consumes
            // the change.
            blnValueChanged = false;

            try
            {
                // Clear all the child nodes before updating
                diagRadTreeNode.Nodes.Clear();
                // Both children start with resource keys as their text; the text is replaced only
                // when a condition matches.
                RadTreeNode tmpNodePossibleCause = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode tmpNodeSuggestedAction = new RadTreeNode("DTM_DIAG_SUGG_ACT");
                // If there is no relevant message, then check whether the healthy condition exist
                if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                {
                    // Compares every entry with the current value. For example, with a value of 3
                    // and entries "1" and "3", only the "3" entry adds children and sets the icon.
                    // If several entries match, the last one decides the icon.
                    foreach (MessageConditionStruct tmp in messageCondition)
                    {
                        // if valid message value found, show the message cause and action
                        if (!int.TryParse(tmp.value, System.Globalization.NumberStyles.Any, objCulture.NumberFormat, out intResult))
                        {
                            // A condition value that does not parse ends the whole method at this
                            // point. The children stay cleared, and neither the parent roll-up nor
                            // the status update runs.
                            return;
                        }
                        if (intResult == Convert.ToInt32(objDiagValue, objCulture.NumberFormat))
                        {
                            tmpNodePossibleCause.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE") + ": " + tmp.diagCause;
                            tmpNodeSuggestedAction.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT") + ": " + tmp.diagAction;
                            // Empty cause or action text leaves that child out, while the node
                            // still takes the entry's icon.
                            if (!string.IsNullOrEmpty(tmp.diagCause))
                            {
                                diagRadTreeNode.Nodes.Add(tmpNodePossibleCause);
                            }
                            if (!string.IsNullOrEmpty(tmp.diagAction))
                            {
                                diagRadTreeNode.Nodes.Add(tmpNodeSuggestedAction);
                            }
                            // Setting both indexes keeps the picture the same when the node is
                            // selected.
                            diagRadTreeNode.ImageIndex = int.Parse(tmp.iconIndex, objCulture.NumberFormat);
                            diagRadTreeNode.SelectedImageIndex = int.Parse(tmp.iconIndex, objCulture.NumberFormat);
                            diagRadTreeNode.Visible = true;

                            // Raised once for each matching entry, after the node's icon and
                            // visibility are set.
                            RadTreeNodeDataHandler(diagRadTreeNode, Convert.ToInt32(objDiagValue, objCulture.NumberFormat));
                        }
                    }
                }
                else if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) == 0)
                {
                    // A zero value sets icon 2 and hides the node. A negative value matches
                    // neither branch, so the node keeps its earlier icon and visibility, and its
                    // children remain cleared.
                    diagRadTreeNode.ImageIndex = 2;
                    diagRadTreeNode.SelectedImageIndex = 2;
                    diagRadTreeNode.Visible = false;
                }


                // The node named nodeHealth and nodes with no ancestor one level up skip the icon
                // roll-up.
                if (diagRadTreeNode.Name != "nodeHealth" && diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null)
                {
                    // The ancestor one level up is recomputed only when its icon differs from this
                    // node's. It resets to 2 and then takes the largest child icon; for children
                    // 2, 5 and 3 it goes from 2 to 5 and stays at 5.
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = 2;
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = 2;
                        foreach (RadTreeNode children in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                        {
                            if (children.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                            {
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = children.ImageIndex;
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = children.ImageIndex;
                            }
                        }
                    }

                    // Repeats the roll-up for the ancestor two levels up, comparing with >= and
                    // copying SelectedImageIndex. Only when this branch runs is the root text
                    // refreshed.
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex != diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = 2;
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = 2;
                        foreach (RadTreeNode children in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Nodes)
                        {
                            if (children.ImageIndex >= children.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex)
                            {
                                children.GetParentByDepth(diagRadTreeNode.Level - 2).ImageIndex = children.ImageIndex;
                                children.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex = children.SelectedImageIndex;
                            }
                        }
                        setRootNodeText(diagRadTreeNode);
                    }
                    // Expands this node and its ancestor only when a message is active, so the
                    // cause and action children show.
                    if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                        diagRadTreeNode.Expand();
                    }
                }
            }
            catch (NullReferenceException nullRef)
            {
                // Each catch block traces the exception and returns normally. The caller cannot
                // tell a failed redraw from a successful one.
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullRef.Message + nullRef.StackTrace);
            }
            catch (InsufficientMemoryException insufMem)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, insufMem.Message + insufMem.StackTrace);
            }
            catch (IndexOutOfRangeException indxOutOfRange)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, indxOutOfRange.Message + indxOutOfRange.StackTrace);
            }
            catch (InvalidOperationException invalOp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, invalOp.Message + invalOp.StackTrace);
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name. Reads the SelectedImageIndex of the
        /// ancestor two levels up and tests it against five ImageListIconIndex values, in order. On
        /// the first match it sets that ancestor's health text and writes the matching
        /// DeviceDiagnosisStatus to the shared DiagnosisStatus item. When nothing matches, both the
        /// text and the status stay as they were.
        /// </summary>
        private void setRootNodeText(RadTreeNode diagRadTreeNode)
        {
            try
            {
                if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex ==
                    Convert.ToInt32(ImageListIconIndex.OK, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text =
                        alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_OK");

                    // Update the DiagnosisStatus
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus",
                        DeviceDiagnosisStatus.NoDiagnosisEvents);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex ==
                   Convert.ToInt32(ImageListIconIndex.Fail, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text =
                        alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_FAILURE");

                    // Update the DiagnosisStatus
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus",
                        DeviceDiagnosisStatus.DeviceFailure);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex ==
                  Convert.ToInt32(ImageListIconIndex.Maintenance, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text =
                        alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_MAINTENANCE_REQUEST");

                    // Update the DiagnosisStatus
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus",
                        DeviceDiagnosisStatus.MaintenanceRequired);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex ==
                  Convert.ToInt32(ImageListIconIndex.OutOfSpecs, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text =
                        alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_OUT_OF_SPECIFICATION");

                    // Update the DiagnosisStatus
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus",
                        DeviceDiagnosisStatus.OutOfSpecification);
                }
                else if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).SelectedImageIndex ==
                  Convert.ToInt32(ImageListIconIndex.Test, objCulture))
                {
                    diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 2).Text =
                        alwaysView.LoadResString("DTM_HEALTH") + " : " + alwaysView.LoadResString("DTM_NAMUR_FUNCTION_CHECK");

                    // Update the DiagnosisStatus
                    objSvItems.PutItemValue("&&private&&DiagnosisStatus",
                        DeviceDiagnosisStatus.FunctionCheck);
                }
            }
            catch (IndexOutOfRangeException indxOutOfRange)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, indxOutOfRange.Message + indxOutOfRange.StackTrace);
            }
            catch (NullReferenceException nullRef)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullRef.Message + nullRef.StackTrace);
            }
            catch (InvalidOperationException invalOp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, invalOp.Message + invalOp.StackTrace);
            }
        }

        // Get the nodes Text and Image for Simulation only Diagnosis tab
        internal void SetMessageNodesForOverviewSimulation()
        {
            // assume that the node is not checked
            bool isPhysicalState = false;

            // Unlike the overview path, the flag is checked and cleared before the null guard. A
            // change that arrives while the value or the table is null is therefore consumed
            // without drawing.
            if (!blnValueChanged)
            {
                return;
            }

            blnValueChanged = false;

            if (objDiagValue == null || messageCondition == null)
            {
                return;
            }

            try
            {
                // Clear all the child nodes before updating
                diagRadTreeNode.Nodes.Clear();
                if (diagRadTreeNode.Checked)
                {
                    isPhysicalState = true;
                }

                RadTreeNode tmpNodePossibleCause = new RadTreeNode("DTM_DIAG_POSS_CAUSE");
                RadTreeNode tmpNodeSuggestedAction = new RadTreeNode("DTM_DIAG_SUGG_ACT");
                // If there is no relevant message, then check whether the healthy condition exist
                if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                {
                    // The value is read with int.Parse instead of TryParse. A non-numeric entry
                    // raises FormatException, which is not among the catch blocks below, instead
                    // of ending the method quietly.
                    foreach (MessageConditionStruct tmp in messageCondition)
                    {
                        // if valid message value found, show the message cause and action
                        if (int.Parse(tmp.value, objCulture.NumberFormat) == Convert.ToInt32(objDiagValue, objCulture.NumberFormat))
                        {
                            tmpNodePossibleCause.Text = alwaysView.LoadResString("DTM_DIAG_POSS_CAUSE") + ": " + tmp.diagCause;
                            tmpNodeSuggestedAction.Text = alwaysView.LoadResString("DTM_DIAG_SUGG_ACT") + ": " + tmp.diagAction;
                            if (!string.IsNullOrEmpty(tmp.diagCause))
                            {
                                diagRadTreeNode.Nodes.Add(tmpNodePossibleCause);
                            }
                            if (!string.IsNullOrEmpty(tmp.diagAction))
                            {
                                diagRadTreeNode.Nodes.Add(tmpNodeSuggestedAction);
                            }
                            // The cause and action children get no checkbox, so only the entry
                            // node itself can be checked.
                            tmpNodePossibleCause.ShowCheckBox = false;
                            tmpNodeSuggestedAction.ShowCheckBox = false;
                            if (isPhysicalState)
                            {
                                diagRadTreeNode.Checked = true;
                            }
                            diagRadTreeNode.ImageIndex = int.Parse(tmp.iconIndex, objCulture.NumberFormat);
                            diagRadTreeNode.SelectedImageIndex = int.Parse(tmp.iconIndex, objCulture.NumberFormat);
                        }
                    }
                }
                else
                {
                    // Any value of zero or less gets icon 2, but the node stays visible, unlike
                    // the overview path.
                    diagRadTreeNode.ImageIndex = 2;
                    diagRadTreeNode.SelectedImageIndex = 2;
                }

                // Only the one-level roll-up runs here. There is no second-level roll-up and no
                // setRootNodeText call, so DiagnosisStatus is not written on this path.
                if (diagRadTreeNode.Name != "nodeHealth" && diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1) != null)
                {
                    if (diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex != diagRadTreeNode.ImageIndex)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = 2;
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = 2;
                        foreach (RadTreeNode children in diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Nodes)
                        {
                            if (children.ImageIndex > diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex)
                            {
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).ImageIndex = children.ImageIndex;
                                diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).SelectedImageIndex = children.ImageIndex;
                            }
                        }
                    }

                    // Expands the node and its ancestor only while a message is active.
                    if (Convert.ToInt32(objDiagValue, objCulture.NumberFormat) > 0)
                    {
                        diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1).Expand();
                        diagRadTreeNode.Expand();
                    }
                }
            }
            catch (NullReferenceException nullRef)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullRef.Message + nullRef.StackTrace);
            }
            catch (InsufficientMemoryException insufMem)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, insufMem.Message + insufMem.StackTrace);
            }
            catch (IndexOutOfRangeException indxOutOfRange)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, indxOutOfRange.Message + indxOutOfRange.StackTrace);
            }
            catch (InvalidOperationException invalOp)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, invalOp.Message + invalOp.StackTrace);
            }
        }

        /// <summary>
        /// The shared DiagnosisStatus item is registered only when the collection does not already
        /// have it, so entries that share objSvItems register it once. The enable and value items
        /// are only created here; Register attaches them to the collection. Only the value item
        /// gets a ValueChanged handler. The method returns true on every path that completes.
        /// </summary>
        public bool InitSVdObjects()
        {
            if (objSvItems.GetItemByName("&&private&&DiagnosisStatus") == null)
            {
                objSvItems.Register(DataTypeId.uinteger, "&&private&&DiagnosisStatus", false, DTGSVItemType.SVC_Unspecified);
            }

            if (strObjectEnable != null && strObjectEnable.Length > 0)
            {
                objSvItemEnable = new DTGSVItem(strObjectEnable, DataTypeId.uinteger, 0, false);
                objSvItemEnable.ItemType = DTGSVItemType.SVC_Unspecified;
            }

            if (strObjectValue != null && strObjectValue.Length > 0)
            {
                objSvItemValue = new DTGSVItem(strObjectValue, DataTypeId.uinteger, 0, false);
                objSvItemValue.ItemType = DTGSVItemType.SVC_Unspecified;
                objSvItemValue.ValueChanged += this.objSvItemValue_ValueChanged;
            }

            return true;
        }

        // Register the ValueChanged Event with for diagnostic message value
        void objSvItemValue_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Stores the new value and sets the flag when the incoming object differs from the
            // stored one. The drawing methods read and clear that flag.
            if (e.Value != objDiagValue)
            {
                objDiagValue = e.Value;
                blnValueChanged = true;
            }
        }

        // Method to set the pencil icon while selecting the checkbox and also to update the parent icons
        public void SetModifiedState(bool AllowPencil)
        {
            // With AllowPencil true, checking the node sets the Modified icon. Unchecking a
            // Modified node goes back to OK, and unchecking a node with any other non-OK icon sets
            // Modified. The parent is then recomputed. With AllowPencil false, only
            // initialCheckState is cleared and no icon changes.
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
                    // Passes the ancestor one level up. If it is null, UpdateParent throws
                    // NullReferenceException, which the catch below traces.
                    UpdateParent(diagRadTreeNode.GetParentByDepth(diagRadTreeNode.Level - 1));
                }
                else
                {
                    this.initialCheckState = false;
                }
            }
            catch (NullReferenceException nullRef)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullRef.Message + nullRef.StackTrace);
            }
            catch (IndexOutOfRangeException indxOutOfRange)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, indxOutOfRange.Message + indxOutOfRange.StackTrace);
            }
        }

        //Method to update the image of parent node
        private void UpdateParent(RadTreeNode radParentNode)
        {
            // Starts from NotModified and raises the icon to the largest child icon. The first
            // child with the Modified icon sets the parent icon and stops the scan, so a later
            // child with a larger icon does not replace it.
            radParentNode.ImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified, objCulture);
            radParentNode.SelectedImageIndex = Convert.ToInt32(ImageListIconIndex.NotModified, objCulture);
            foreach (RadTreeNode children in radParentNode.Nodes)
            {
                if (children.ImageIndex == Convert.ToInt32(ImageListIconIndex.Modified, objCulture))
                {
                    radParentNode.ImageIndex = children.ImageIndex;
                    radParentNode.SelectedImageIndex = children.ImageIndex;
                    break;
                }
                else if (children.ImageIndex > radParentNode.ImageIndex)
                {
                    radParentNode.ImageIndex = children.ImageIndex;
                    radParentNode.SelectedImageIndex = children.ImageIndex;
                }
            }
        }

        // register object with SVC dll.
        public bool Register()
        {
            // Starts as true, so an entry with no items reports success.
            bool registerStatus = true;
            try
            {
                if (objSvItemValue != null)
                {
                    // The value item is registered before the enable item. Its current value is
                    // read only when its registration succeeds.
                    registerStatus = objSvItems.Register(objSvItemValue);
                    if (registerStatus)
                    {
                        // Storing the value here does not set blnValueChanged. The drawing call
                        // below redraws only if ValueChanged has already set the flag.
                        objDiagValue = objSvItems.GetItemCurrentValue(objSvItemValue);
                    }
                }
                if (objSvItemEnable != null)
                {
                    // Overwrites the value item's result. The return value is the result of the
                    // last Register call made; for example, if the value item fails and the enable
                    // item succeeds, the method returns true.
                    registerStatus = objSvItems.Register(objSvItemEnable);
                }
                // Drawing runs whatever the registration result was.
                if (controlType == DiagnosisControlType.Overview)
                {
                    SetMessageNodesForOverview();
                }
                else if (controlType == DiagnosisControlType.OverviewSimulation)
                {
                    SetMessageNodesForOverviewSimulation();
                }
                return registerStatus;
            }
            catch (NullReferenceException nullRef)
            {
                objDTGDebuggerHelper.DTGTraceMessage(COMPONENT_NAME, Severity.Error, nullRef.Message + nullRef.StackTrace);
                // The status returned here is whatever was set before the exception.
                return registerStatus;
            }
        }

        // Unregister all the created objects
        public void UnRegister()
        {
            // Releases the enable item first and then the value item, each only when it was
            // created from the XML ids.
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
