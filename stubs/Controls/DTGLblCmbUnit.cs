// Stand-in for the maker's framework library control DTGLblCmbUnit (not to be had): a caption
// label, a combo box and a unit label side by side. Captions are shown as given; a
// DTGCtrlItemHandler fills the combo box with the enumeration of the ObjectNameCombo item, selects
// its value and writes the user's choice.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGLblCmbUnit : UserControl
    {
        private readonly Label label;
        private readonly ComboBox combo;
        private readonly Label unit;
        private readonly ToolTip toolTip = new ToolTip();
        private int leftLabel, widthLabel = 100, leftCombo = 100, comboWidth = 120, leftUnit = 225, widthUnit = 40;
        private bool visibleLabel = true, visibleUnit = true;
        private string toolTipText;
        private object selectedValue;

        public DTGLblCmbUnit()
        {
            label = new Label { Name = "Label", TextAlign = ContentAlignment.MiddleLeft };
            combo = new ComboBox { Name = "ComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            unit = new Label { Name = "Unit", TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(label);
            Controls.Add(combo);
            Controls.Add(unit);
            Size = new Size(270, 21);
            PlaceParts();
        }

        internal ComboBox InnerComboBox
        {
            get { return combo; }
        }

        private void PlaceParts()
        {
            int height = combo.Height;
            label.SetBounds(leftLabel, 0, widthLabel, height);
            combo.SetBounds(leftCombo, 0, comboWidth, height);
            unit.SetBounds(leftUnit, 0, widthUnit, height);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceParts();
        }

        #region Caption and unit
        public string CaptionLabel
        {
            get { return label.Text; }
            set { label.Text = ResourceServer.TextOf(value); }
        }

        public string CaptionUnit
        {
            get { return unit.Text; }
            set { unit.Text = value; }
        }

        public ContentAlignment AlignmentLabel
        {
            get { return label.TextAlign; }
            set { label.TextAlign = value; }
        }

        public ContentAlignment AlignmentUnit
        {
            get { return unit.TextAlign; }
            set { unit.TextAlign = value; }
        }

        public string LabelTextId { get; set; }

        public string UnitTextId { get; set; }

        public bool VisibleLabel
        {
            get { return visibleLabel; }
            set { visibleLabel = value; label.Visible = value; }
        }

        public bool VisibleUnit
        {
            get { return visibleUnit; }
            set { visibleUnit = value; unit.Visible = value; }
        }
        #endregion

        #region Layout
        public int LeftLabel
        {
            get { return leftLabel; }
            set { leftLabel = value; PlaceParts(); }
        }

        public int WidthLabel
        {
            get { return widthLabel; }
            set { widthLabel = value; PlaceParts(); }
        }

        public int LeftCombo
        {
            get { return leftCombo; }
            set { leftCombo = value; PlaceParts(); }
        }

        public int ComboWidth
        {
            get { return comboWidth; }
            set { comboWidth = value; PlaceParts(); }
        }

        public int LeftUnit
        {
            get { return leftUnit; }
            set { leftUnit = value; PlaceParts(); }
        }

        public int WidthUnit
        {
            get { return widthUnit; }
            set { widthUnit = value; PlaceParts(); }
        }

        public bool SuppressResize { get; set; }
        #endregion

        #region Combo box
        public AutoCompleteMode AutoCompleteMode
        {
            get { return combo.AutoCompleteMode; }
            set { combo.AutoCompleteMode = value; }
        }

        public AutoCompleteSource AutoCompleteSource
        {
            get { return combo.AutoCompleteSource; }
            set { combo.AutoCompleteSource = value; }
        }

        public Color BackColorControl
        {
            get { return combo.BackColor; }
            set { combo.BackColor = value; }
        }

        public object DataSource
        {
            get { return combo.DataSource; }
            set { combo.DataSource = value; }
        }

        public DrawMode DrawMode
        {
            get { return combo.DrawMode; }
            set { combo.DrawMode = value; }
        }

        public int DropDownHeight
        {
            get { return combo.DropDownHeight; }
            set { combo.DropDownHeight = value; }
        }

        public ComboBoxStyle DropDownStyle
        {
            get { return combo.DropDownStyle; }
            set { combo.DropDownStyle = value; }
        }

        public int DropDownWidth
        {
            get { return combo.DropDownWidth; }
            set { combo.DropDownWidth = value; }
        }

        /// <summary>Whether the user may choose: the combo box is enabled.</summary>
        public bool Editable
        {
            get { return combo.Enabled; }
            set { combo.Enabled = value; }
        }

        public FlatStyle FlatStyle
        {
            get { return combo.FlatStyle; }
            set { combo.FlatStyle = value; }
        }

        public IFormatProvider FormatInfo
        {
            get { return combo.FormatInfo; }
            set { combo.FormatInfo = value; }
        }

        public bool FormattingEnabled
        {
            get { return combo.FormattingEnabled; }
            set { combo.FormattingEnabled = value; }
        }

        public bool IntegralHeight
        {
            get { return combo.IntegralHeight; }
            set { combo.IntegralHeight = value; }
        }

        /// <summary>Owner-drawn combo boxes only: WinForms ignores it otherwise, and Mono draws no text.</summary>
        public int ItemHeight
        {
            get { return combo.ItemHeight; }
            set
            {
                if (combo.DrawMode != DrawMode.Normal)
                    combo.ItemHeight = value;
            }
        }

        public int MaxDropDownItems
        {
            get { return combo.MaxDropDownItems; }
            set { combo.MaxDropDownItems = value; }
        }

        public int MaxLength
        {
            get { return combo.MaxLength; }
            set { combo.MaxLength = value; }
        }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return combo.SelectedItem; }
            set { combo.SelectedItem = value; }
        }

        /// <summary>The combo box's selected value when it is bound to a data source; kept otherwise.</summary>
        public object SelectedValue
        {
            get { return combo.DataSource != null ? combo.SelectedValue : selectedValue; }
            set
            {
                selectedValue = value;
                if (combo.DataSource != null)
                    combo.SelectedValue = value;
            }
        }

        public bool Sorted
        {
            get { return combo.Sorted; }
            set { combo.Sorted = value; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(combo, value); }
        }

        public Icon ToolTipIcon { get; set; }
        #endregion

        #region Items
        public string ObjectNameCombo { get; set; }

        public string ObjectNameUnit { get; set; }

        public int CycleTimeCombo { get; set; }

        public bool RegisterStatusCombo { get; set; }

        public bool RegisterStatusUnit { get; set; }

        public ComboParameterIcon SetIcon { get; set; }

        public bool ShowIcon { get; set; }
        #endregion
    }
}
