using System.ComponentModel;
using System.Windows.Forms;
using GALRENEX;

using System;

namespace PELVITO
{
    public sealed class Communication : UserControl
    {
        private const string COMPONENT_NAME = "ABBDTMTTX200 HART Parameterize-Communication";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private GroupBox gbMeasurementType;
        private GroupBox gbVariableSelection;
        private DRAVEVIO.DTM500.Library.DTGLabel dtgLblLoopCurrent;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLtuPrimaryVariable;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLtuTertiaryVariable;
        private DRAVEVIO.DTM500.Library.DTGLabelTextUnit dtgLtuSecondaryVariable;

        public Communication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Refreshes the strings.
        /// </summary>
        /// <param name="objAlwaysView">The obj always view.</param>
        internal void RefreshStrings(IAlwaysView objAlwaysView)
        {
            if (null != objAlwaysView)
            {
                // Measurement Type Group Box
                gbMeasurementType.Text = objAlwaysView.LoadResString("DTM_MEASURMENT_TYPE");
                this.dtgLtuPrimaryVariable.CaptionLabel = objAlwaysView.LoadResString("DTM_PRIVARIABLE");
                this.dtgLblLoopCurrent.Caption = objAlwaysView.LoadResString("DTM_LOOP_CURRENT");
                       
                // Variable Selection Group Box
                gbVariableSelection.Text = objAlwaysView.LoadResString("DTM_DEV_VAR_SEL");
                this.dtgLtuSecondaryVariable.CaptionLabel = objAlwaysView.LoadResString("DTM_SECVARIABLE");
                this.dtgLtuTertiaryVariable.CaptionLabel = objAlwaysView.LoadResString("DTM_TERVARIABLE");               
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"><c>true</c> if this instance is disposing; otherwise, <c>false</c>.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gbMeasurementType = new System.Windows.Forms.GroupBox();
            this.dtgLblLoopCurrent = new DRAVEVIO.DTM500.Library.DTGLabel();
            this.gbVariableSelection = new System.Windows.Forms.GroupBox();
            this.dtgLtuPrimaryVariable = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLtuSecondaryVariable = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.dtgLtuTertiaryVariable = new DRAVEVIO.DTM500.Library.DTGLabelTextUnit();
            this.gbMeasurementType.SuspendLayout();
            this.gbVariableSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbMeasurementType
            // 
            this.gbMeasurementType.Controls.Add(this.dtgLtuPrimaryVariable);
            this.gbMeasurementType.Controls.Add(this.dtgLblLoopCurrent);
            this.gbMeasurementType.Location = new System.Drawing.Point(18, 13);
            this.gbMeasurementType.Name = "gbMeasurementType";
            this.gbMeasurementType.Size = new System.Drawing.Size(533, 54);
            this.gbMeasurementType.TabIndex = 0;
            this.gbMeasurementType.TabStop = false;
            this.gbMeasurementType.Text = "DTM_MEASURMENT_TYPE";
            // 
            // dtgLblLoopCurrent
            // 
            this.dtgLblLoopCurrent.AutoSize = true;
            this.dtgLblLoopCurrent.Caption = "DTM_LOOP_CURRENT";
            this.dtgLblLoopCurrent.LabelTextID = "DTM_LOOP_CURRENT";
            this.dtgLblLoopCurrent.Location = new System.Drawing.Point(366, 21);
            this.dtgLblLoopCurrent.Name = "dtgLblLoopCurrent";
            this.dtgLblLoopCurrent.ObjectNameLabel = "";
            this.dtgLblLoopCurrent.SetPrecision = 0;
            this.dtgLblLoopCurrent.Size = new System.Drawing.Size(125, 13);
            this.dtgLblLoopCurrent.TabIndex = 8;
            this.dtgLblLoopCurrent.Text = "DTM_LOOP_CURRENT";
            this.dtgLblLoopCurrent.ToolTipTextID = "";
            // 
            // gbVariableSelection
            // 
            this.gbVariableSelection.Controls.Add(this.dtgLtuTertiaryVariable);
            this.gbVariableSelection.Controls.Add(this.dtgLtuSecondaryVariable);
            this.gbVariableSelection.Location = new System.Drawing.Point(18, 73);
            this.gbVariableSelection.Name = "gbVariableSelection";
            this.gbVariableSelection.Size = new System.Drawing.Size(533, 81);
            this.gbVariableSelection.TabIndex = 1;
            this.gbVariableSelection.TabStop = false;
            this.gbVariableSelection.Text = "DTM_DEV_VAR_SEL";
            // 
            // dtgLtuPrimaryVariable
            // 
            this.dtgLtuPrimaryVariable.AcceptsReturn = false;
            this.dtgLtuPrimaryVariable.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLtuPrimaryVariable.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLtuPrimaryVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLtuPrimaryVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLtuPrimaryVariable.AutoSize = true;
            this.dtgLtuPrimaryVariable.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLtuPrimaryVariable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLtuPrimaryVariable.CaptionLabel = "DTM_PRIVARIABLE";
            this.dtgLtuPrimaryVariable.CaptionUnit = null;
            this.dtgLtuPrimaryVariable.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLtuPrimaryVariable.CycleTimeText = ((short)(0));
            this.dtgLtuPrimaryVariable.CycleTimeUnit = ((short)(0));
            this.dtgLtuPrimaryVariable.HideSelection = true;
            this.dtgLtuPrimaryVariable.LabelTextId = "DTM_PRIVARIABLE";
            this.dtgLtuPrimaryVariable.LeftLabel = 0;
            this.dtgLtuPrimaryVariable.LeftText = 160;
            this.dtgLtuPrimaryVariable.LeftUnit = 316;
            this.dtgLtuPrimaryVariable.Lines = new string[0];
            this.dtgLtuPrimaryVariable.Location = new System.Drawing.Point(8, 21);
            this.dtgLtuPrimaryVariable.MaxLength = 32767;
            this.dtgLtuPrimaryVariable.MaxLimt = "";
            this.dtgLtuPrimaryVariable.MinLimt = "";
            this.dtgLtuPrimaryVariable.Multiline = false;
            this.dtgLtuPrimaryVariable.Name = "dtgLtuPrimaryVariable";
            this.dtgLtuPrimaryVariable.ObjectNameDispVal = "";
            this.dtgLtuPrimaryVariable.ObjectNameText = "CFG_PV_SELECT";
            this.dtgLtuPrimaryVariable.ObjectNameUnit = "";
            this.dtgLtuPrimaryVariable.PasswordChar = '\0';
            this.dtgLtuPrimaryVariable.ReadOnly = true;
            this.dtgLtuPrimaryVariable.RegisterStatusText = false;
            this.dtgLtuPrimaryVariable.RegisterStatusUnit = false;
            this.dtgLtuPrimaryVariable.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLtuPrimaryVariable.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Standard;
            this.dtgLtuPrimaryVariable.SetPrecision = 0;
            this.dtgLtuPrimaryVariable.ShowIcon = true;
            this.dtgLtuPrimaryVariable.Size = new System.Drawing.Size(333, 20);
            this.dtgLtuPrimaryVariable.SuppressResize = true;
            this.dtgLtuPrimaryVariable.TabIndex = 2;
            this.dtgLtuPrimaryVariable.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLtuPrimaryVariable.TextWidth = 150;
            this.dtgLtuPrimaryVariable.ToolTipIcon = null;
            this.dtgLtuPrimaryVariable.ToolTipText = "";
            this.dtgLtuPrimaryVariable.UnitTextId = "";
            this.dtgLtuPrimaryVariable.UseSystemPasswordChar = false;
            this.dtgLtuPrimaryVariable.VisibleLabel = true;
            this.dtgLtuPrimaryVariable.VisibleUnit = true;
            this.dtgLtuPrimaryVariable.WidthLabel = 130;
            this.dtgLtuPrimaryVariable.WidthUnit = 15;
            this.dtgLtuPrimaryVariable.WordWrap = true;
            // 
            // dtgLtuSecondaryVariable
            // 
            this.dtgLtuSecondaryVariable.AcceptsReturn = false;
            this.dtgLtuSecondaryVariable.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLtuSecondaryVariable.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLtuSecondaryVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLtuSecondaryVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLtuSecondaryVariable.AutoSize = true;
            this.dtgLtuSecondaryVariable.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLtuSecondaryVariable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLtuSecondaryVariable.CaptionLabel = "DTM_SECVARIABLE";
            this.dtgLtuSecondaryVariable.CaptionUnit = null;
            this.dtgLtuSecondaryVariable.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLtuSecondaryVariable.CycleTimeText = ((short)(0));
            this.dtgLtuSecondaryVariable.CycleTimeUnit = ((short)(0));
            this.dtgLtuSecondaryVariable.HideSelection = true;
            this.dtgLtuSecondaryVariable.LabelTextId = "DTM_SECVARIABLE";
            this.dtgLtuSecondaryVariable.LeftLabel = 0;
            this.dtgLtuSecondaryVariable.LeftText = 160;
            this.dtgLtuSecondaryVariable.LeftUnit = 316;
            this.dtgLtuSecondaryVariable.Lines = new string[0];
            this.dtgLtuSecondaryVariable.Location = new System.Drawing.Point(8, 21);
            this.dtgLtuSecondaryVariable.MaxLength = 32767;
            this.dtgLtuSecondaryVariable.MaxLimt = "";
            this.dtgLtuSecondaryVariable.MinLimt = "";
            this.dtgLtuSecondaryVariable.Multiline = false;
            this.dtgLtuSecondaryVariable.Name = "dtgLtuSecondaryVariable";
            this.dtgLtuSecondaryVariable.ObjectNameDispVal = "";
            this.dtgLtuSecondaryVariable.ObjectNameText = "CFG_SV_SELECT";
            this.dtgLtuSecondaryVariable.ObjectNameUnit = "";
            this.dtgLtuSecondaryVariable.PasswordChar = '\0';
            this.dtgLtuSecondaryVariable.ReadOnly = true;
            this.dtgLtuSecondaryVariable.RegisterStatusText = false;
            this.dtgLtuSecondaryVariable.RegisterStatusUnit = false;
            this.dtgLtuSecondaryVariable.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLtuSecondaryVariable.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Standard;
            this.dtgLtuSecondaryVariable.SetPrecision = 0;
            this.dtgLtuSecondaryVariable.ShowIcon = true;
            this.dtgLtuSecondaryVariable.Size = new System.Drawing.Size(332, 20);
            this.dtgLtuSecondaryVariable.SuppressResize = true;
            this.dtgLtuSecondaryVariable.TabIndex = 2;
            this.dtgLtuSecondaryVariable.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLtuSecondaryVariable.TextWidth = 150;
            this.dtgLtuSecondaryVariable.ToolTipIcon = null;
            this.dtgLtuSecondaryVariable.ToolTipText = "";
            this.dtgLtuSecondaryVariable.UnitTextId = "";
            this.dtgLtuSecondaryVariable.UseSystemPasswordChar = false;
            this.dtgLtuSecondaryVariable.VisibleLabel = true;
            this.dtgLtuSecondaryVariable.VisibleUnit = true;
            this.dtgLtuSecondaryVariable.WidthLabel = 130;
            this.dtgLtuSecondaryVariable.WidthUnit = 15;
            this.dtgLtuSecondaryVariable.WordWrap = true;
            // 
            // dtgLtuTertiaryVariable
            // 
            this.dtgLtuTertiaryVariable.AcceptsReturn = false;
            this.dtgLtuTertiaryVariable.AlignmentLabel = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLtuTertiaryVariable.AlignmentUnit = System.Drawing.ContentAlignment.MiddleLeft;
            this.dtgLtuTertiaryVariable.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.dtgLtuTertiaryVariable.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            this.dtgLtuTertiaryVariable.AutoSize = true;
            this.dtgLtuTertiaryVariable.BackColorControl = System.Drawing.SystemColors.Window;
            this.dtgLtuTertiaryVariable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dtgLtuTertiaryVariable.CaptionLabel = "DTM_TERVARIABLE";
            this.dtgLtuTertiaryVariable.CaptionUnit = null;
            this.dtgLtuTertiaryVariable.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.dtgLtuTertiaryVariable.CycleTimeText = ((short)(0));
            this.dtgLtuTertiaryVariable.CycleTimeUnit = ((short)(0));
            this.dtgLtuTertiaryVariable.HideSelection = true;
            this.dtgLtuTertiaryVariable.LabelTextId = "DTM_TERVARIABLE";
            this.dtgLtuTertiaryVariable.LeftLabel = 0;
            this.dtgLtuTertiaryVariable.LeftText = 160;
            this.dtgLtuTertiaryVariable.LeftUnit = 316;
            this.dtgLtuTertiaryVariable.Lines = new string[0];
            this.dtgLtuTertiaryVariable.Location = new System.Drawing.Point(8, 48);
            this.dtgLtuTertiaryVariable.MaxLength = 32767;
            this.dtgLtuTertiaryVariable.MaxLimt = "";
            this.dtgLtuTertiaryVariable.MinLimt = "";
            this.dtgLtuTertiaryVariable.Multiline = false;
            this.dtgLtuTertiaryVariable.Name = "dtgLtuTertiaryVariable";
            this.dtgLtuTertiaryVariable.ObjectNameDispVal = "";
            this.dtgLtuTertiaryVariable.ObjectNameText = "CFG_TV_SELECT";
            this.dtgLtuTertiaryVariable.ObjectNameUnit = "";
            this.dtgLtuTertiaryVariable.PasswordChar = '\0';
            this.dtgLtuTertiaryVariable.ReadOnly = true;
            this.dtgLtuTertiaryVariable.RegisterStatusText = false;
            this.dtgLtuTertiaryVariable.RegisterStatusUnit = false;
            this.dtgLtuTertiaryVariable.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dtgLtuTertiaryVariable.SetIcon = DRAVEVIO.DTM500.Library.ParameterIcon.Standard;
            this.dtgLtuTertiaryVariable.SetPrecision = 0;
            this.dtgLtuTertiaryVariable.ShowIcon = true;
            this.dtgLtuTertiaryVariable.Size = new System.Drawing.Size(331, 20);
            this.dtgLtuTertiaryVariable.SuppressResize = true;
            this.dtgLtuTertiaryVariable.TabIndex = 2;
            this.dtgLtuTertiaryVariable.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.dtgLtuTertiaryVariable.TextWidth = 150;
            this.dtgLtuTertiaryVariable.ToolTipIcon = null;
            this.dtgLtuTertiaryVariable.ToolTipText = "";
            this.dtgLtuTertiaryVariable.UnitTextId = "";
            this.dtgLtuTertiaryVariable.UseSystemPasswordChar = false;
            this.dtgLtuTertiaryVariable.VisibleLabel = true;
            this.dtgLtuTertiaryVariable.VisibleUnit = true;
            this.dtgLtuTertiaryVariable.WidthLabel = 130;
            this.dtgLtuTertiaryVariable.WidthUnit = 15;
            this.dtgLtuTertiaryVariable.WordWrap = true;
            // Communication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.Controls.Add(this.gbVariableSelection);
            this.Controls.Add(this.gbMeasurementType);
            this.Name = "Communication";
            this.Size = new System.Drawing.Size(574, 182);
            this.gbMeasurementType.ResumeLayout(false);
            this.gbMeasurementType.PerformLayout();
            this.gbVariableSelection.ResumeLayout(false);
            this.gbVariableSelection.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
