/*
 * Builds a page of two group boxes, one for the range of the primary value and one for the current
 * output. Each row is a label-text-unit or label-combo-unit control that carries an item name, a
 * unit item name and a resource key. The designer code writes the key itself as each caption, and
 * RefreshStrings later replaces it with the translated text from the start-always view.
 * SetAppletItemManagRef builds the item wrapper from the handle the item manager assigns, and
 * Destroy disposes it. Resource requests from the controls go up to the hosting parent, which
 * therefore must implement IResource.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using GALRENEX;

namespace PELVITO
{
    /// <summary>
    /// Parameterize page for the current output: unit and range of the primary value, damping,
    /// output reaction on a fault, the fault currents and the alarm limits. The controls are bound
    /// to their items by the item handler of the Parameterize screen that hosts the page.
    /// </summary>
    public sealed class Parameter_Setup : UserControl, IView, IResource
    {
        private const string COMPONENT_NAME = "HART Parameterize-Parameter Setup";

        private IContainer components = null;
        /// <summary>
        /// Set by SetAlwaysViewObject; RefreshStrings uses the view passed to it rather than this
        /// field.
        /// </summary>
        private IAlwaysView objAlwaysView;
        /// <summary>
        /// Null until SetAppletItemManagRef creates it with the view handle; Destroy disposes it.
        /// </summary>
        private DTGSVItems objDtgItems;

        private GroupBox gbRange;
        private GroupBox gbCurrentOutput;
        private DTGLblCmbUnit dtgLcuPrimaryUnits;
        private DTGLabelTextUnit dtgLtuRangeLow;
        private DTGLabelTextUnit dtgLtuRangeHigh;
        private DTGLabelTextUnit dtgLtuDamping;
        private DTGLblCmbUnit dtgLcuAoReaction;
        private DTGLabelTextUnit dtgLtuUnderrange;
        private DTGLabelTextUnit dtgLtuOverrange;
        private DTGLabelTextUnit dtgLtuAlarmLow;
        private DTGLabelTextUnit dtgLtuAlarmHigh;

        public Parameter_Setup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the start-always view, which serves the page's strings.
        /// </summary>
        public void SetAlwaysViewObject(IAlwaysView objAlwaysView)
        {
            this.objAlwaysView = objAlwaysView;
        }

        /// <summary>
        /// Translates the captions; the designer puts the resource key in each caption.
        /// </summary>
        public void RefreshStrings(IAlwaysView objAlwaysView)
        {
            // With no view, the captions stay the resource keys the designer set.
            if (null != objAlwaysView)
            {
                gbRange.Text = objAlwaysView.LoadResString("DTM_PARAMETERSETUP");
                gbCurrentOutput.Text = objAlwaysView.LoadResString("DTM_CURRENT_OUTPUT");
                // Only the direct children of the two group boxes are visited, so a control nested
                // one level deeper would keep its key as caption.
                foreach (Control objControl in gbRange.Controls)
                {
                    RefreshCaption(objControl, objAlwaysView);
                }
                foreach (Control objControl in gbCurrentOutput.Controls)
                {
                    RefreshCaption(objControl, objAlwaysView);
                }
            }
        }

        /// <summary>
        /// Looks the text up by the control's LabelTextId, not by its current caption, so a
        /// repeated call, such as after a language change, still finds the key. Controls of any
        /// other type are left unchanged.
        /// </summary>
        private static void RefreshCaption(Control objControl, IAlwaysView objAlwaysView)
        {
            DTGLabelTextUnit objLtu = objControl as DTGLabelTextUnit;
            DTGLblCmbUnit objLcu = objControl as DTGLblCmbUnit;
            if (objLtu != null)
            {
                objLtu.CaptionLabel = objAlwaysView.LoadResString(objLtu.LabelTextId);
            }
            else if (objLcu != null)
            {
                objLcu.CaptionLabel = objAlwaysView.LoadResString(objLcu.LabelTextId);
            }
        }

        #region IView Members

        ViewResult IView.SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            // The handle is the one the item manager assigned to this view at registration; the
            // wrapper reaches the items through it.
            objDtgItems = new DTGSVItems(clsAppletItemManager, lViewHandle);
            return ViewResult.eOK;
        }

        /// <summary>
        /// The page takes no action on item changes.
        /// </summary>
        ViewResult IView.NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.eOK;
        }

        ViewResult IView.Destroy()
        {
            if (objDtgItems != null)
            {
                objDtgItems.Dispose();
            }
            return ViewResult.eOK;
        }

        ViewResult IView.Hide()
        {
            return ViewResult.eOK;
        }

        ViewResult IView.Show()
        {
            return ViewResult.eOK;
        }

        #endregion

        #region IResource Members

        /// <summary>
        /// Forwarded to the parent; a parent that does not implement IResource makes this cast
        /// throw.
        /// </summary>
        Icon IResource.GetIconFromResource(string ResourceId)
        {
            return ((IResource)Parent).GetIconFromResource(ResourceId);
        }

        Image IResource.GetImageFromResource(string ResourceId)
        {
            return ((IResource)Parent).GetImageFromResource(ResourceId);
        }

        string IResource.GetTextFromResource(string ResourceId)
        {
            return ((IResource)Parent).GetTextFromResource(ResourceId);
        }

        /// <summary>
        /// The page keeps no launch mode, audit trail, data state or easy-setup step, so these
        /// members do nothing.
        /// </summary>
        void IResource.IsLaunchedFromEasySetUp()
        {
        }

        bool IResource.IsLaunchedfromMDI
        {
            set { }
        }

        void IResource.PerformAuditTrailVariableEvent(string ParameterName, string ChangedFrom, string ChangedTo)
        {
        }

        void IResource.UpdateParameterDataState(string ObjectName, DataState ParameterState)
        {
        }

        void IResource.NextClickedinEasySetup(ref int NextControlIndex, ref bool IsLastControl, ref bool IsError)
        {
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Rows sit 26 pixels apart from 21 down to 125. The last row ends at 119 in the 130-high
        /// range box and at 145 in the 156-high output box.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbRange = new GroupBox();
            this.gbCurrentOutput = new GroupBox();
            this.dtgLcuPrimaryUnits = NewCombo("dtgLcuPrimaryUnits", "DTM_UNIT", "PRIMARY_UNITS", 21);
            this.dtgLtuRangeLow = NewText("dtgLtuRangeLow", "DTM_RANGE_LOW", "PRIMARY_RANGE_LOW", "PRIMARY_UNITS", 47);
            this.dtgLtuRangeHigh = NewText("dtgLtuRangeHigh", "DTM_RANGE_HIGH", "PRIMARY_RANGE_HIGH", "PRIMARY_UNITS", 73);
            this.dtgLtuDamping = NewText("dtgLtuDamping", "DTM_DAMPING", "PRIMARY_DAMP", "", 99);
            this.dtgLcuAoReaction = NewCombo("dtgLcuAoReaction", "DTM_AO_REACTION", "AO_REACTION", 21);
            this.dtgLtuUnderrange = NewText("dtgLtuUnderrange", "DTM_AO_UNDERRANGE", "AO_UNDERRANGE_VALUE", "", 47);
            this.dtgLtuOverrange = NewText("dtgLtuOverrange", "DTM_AO_OVERRANGE", "AO_OVERRANGE_VALUE", "", 73);
            this.dtgLtuAlarmLow = NewText("dtgLtuAlarmLow", "DTM_ALARM_LOW", "PRIMARY_ALARM_LOW_LIMIT", "PRIMARY_UNITS", 99);
            this.dtgLtuAlarmHigh = NewText("dtgLtuAlarmHigh", "DTM_ALARM_HIGH", "PRIMARY_ALARM_HIGH_LIMIT", "PRIMARY_UNITS", 125);
            this.dtgLtuDamping.CaptionUnit = "s";
            this.dtgLtuUnderrange.CaptionUnit = "mA";
            this.dtgLtuOverrange.CaptionUnit = "mA";
            this.gbRange.SuspendLayout();
            this.gbCurrentOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRange
            // 
            this.gbRange.Controls.Add(this.dtgLcuPrimaryUnits);
            this.gbRange.Controls.Add(this.dtgLtuRangeLow);
            this.gbRange.Controls.Add(this.dtgLtuRangeHigh);
            this.gbRange.Controls.Add(this.dtgLtuDamping);
            this.gbRange.Location = new Point(18, 13);
            this.gbRange.Name = "gbRange";
            this.gbRange.Size = new Size(533, 130);
            this.gbRange.TabIndex = 0;
            this.gbRange.TabStop = false;
            this.gbRange.Text = "DTM_PARAMETERSETUP";
            // 
            // gbCurrentOutput
            // 
            this.gbCurrentOutput.Controls.Add(this.dtgLcuAoReaction);
            this.gbCurrentOutput.Controls.Add(this.dtgLtuUnderrange);
            this.gbCurrentOutput.Controls.Add(this.dtgLtuOverrange);
            this.gbCurrentOutput.Controls.Add(this.dtgLtuAlarmLow);
            this.gbCurrentOutput.Controls.Add(this.dtgLtuAlarmHigh);
            this.gbCurrentOutput.Location = new Point(18, 153);
            this.gbCurrentOutput.Name = "gbCurrentOutput";
            this.gbCurrentOutput.Size = new Size(533, 156);
            this.gbCurrentOutput.TabIndex = 1;
            this.gbCurrentOutput.TabStop = false;
            this.gbCurrentOutput.Text = "DTM_CURRENT_OUTPUT";
            // 
            // Parameter_Setup
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gbRange);
            this.Controls.Add(this.gbCurrentOutput);
            this.Name = "Parameter_Setup";
            this.Size = new Size(615, 384);
            this.gbRange.ResumeLayout(false);
            this.gbRange.PerformLayout();
            this.gbCurrentOutput.ResumeLayout(false);
            this.gbCurrentOutput.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lays a row out as a 150-wide label at 0, a 150-wide text at 160 and a 60-wide unit at
        /// 316, inside a 400 by 20 control, with values shown to 2 decimals. Damping and the fault
        /// currents pass an empty unit item name and get fixed unit captions afterwards.
        /// </summary>
        private static DTGLabelTextUnit NewText(string strName, string strTextId, string strObjectName, string strUnitObjectName, int intTop)
        {
            DTGLabelTextUnit objLtu = new DTGLabelTextUnit();
            objLtu.Name = strName;
            objLtu.CaptionLabel = strTextId;
            objLtu.LabelTextId = strTextId;
            objLtu.ObjectNameText = strObjectName;
            objLtu.ObjectNameUnit = strUnitObjectName;
            objLtu.SetPrecision = 2;
            objLtu.LeftText = 160;
            objLtu.LeftUnit = 316;
            objLtu.WidthLabel = 150;
            objLtu.TextWidth = 150;
            objLtu.WidthUnit = 60;
            objLtu.Location = new Point(8, intTop);
            objLtu.Size = new Size(400, 20);
            return objLtu;
        }

        /// <summary>
        /// Uses the same label and combo columns as NewText but has no unit item. DropDownList lets
        /// the user pick only the listed entries.
        /// </summary>
        private static DTGLblCmbUnit NewCombo(string strName, string strTextId, string strObjectName, int intTop)
        {
            DTGLblCmbUnit objLcu = new DTGLblCmbUnit();
            objLcu.Name = strName;
            objLcu.CaptionLabel = strTextId;
            objLcu.LabelTextId = strTextId;
            objLcu.ObjectNameCombo = strObjectName;
            objLcu.ObjectNameUnit = "";
            objLcu.LeftCombo = 160;
            objLcu.WidthLabel = 150;
            objLcu.ComboWidth = 150;
            objLcu.DropDownStyle = ComboBoxStyle.DropDownList;
            objLcu.Location = new Point(8, intTop);
            objLcu.Size = new Size(400, 21);
            return objLcu;
        }

        #endregion
    }
}
