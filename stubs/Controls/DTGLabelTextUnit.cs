// Stand-in for the maker's framework library control DTGLabelTextUnit (not to be had): a caption
// label, a text box and a unit label side by side. Captions are shown as given; a
// DTGCtrlItemHandler shows the ObjectNameText item in the text box and the ObjectNameUnit item in
// the unit label, and writes what the user enters.
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGLabelTextUnit : UserControl
    {
        private readonly Label label;
        private readonly TextBox textBox;
        private readonly Label unit;
        private readonly ToolTip toolTip = new ToolTip();
        private int leftLabel, widthLabel = 100, leftText = 100, textWidth = 100, leftUnit = 205, widthUnit = 40;
        private bool visibleLabel = true, visibleUnit = true;
        private string toolTipText;

        public DTGLabelTextUnit()
        {
            label = new Label { Name = "Label", TextAlign = ContentAlignment.MiddleLeft };
            textBox = new TextBox { Name = "TextBox" };
            unit = new Label { Name = "Unit", TextAlign = ContentAlignment.MiddleLeft };
            Controls.Add(label);
            Controls.Add(textBox);
            Controls.Add(unit);
            SetPrecision = 2;
            Size = new Size(250, 20);
            PlaceParts();
        }

        internal TextBox InnerTextBox
        {
            get { return textBox; }
        }

        private void PlaceParts()
        {
            int height = textBox.Multiline ? ClientSize.Height : textBox.PreferredHeight;
            label.SetBounds(leftLabel, 0, widthLabel, height);
            textBox.SetBounds(leftText, 0, textWidth, height);
            unit.SetBounds(leftUnit, 0, widthUnit, height);
        }

        protected override void OnResize(System.EventArgs e)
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

        /// <summary>The caption, the same as CaptionLabel.</summary>
        public override string Text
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

        public int LeftText
        {
            get { return leftText; }
            set { leftText = value; PlaceParts(); }
        }

        public int TextWidth
        {
            get { return textWidth; }
            set { textWidth = value; PlaceParts(); }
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

        #region Text box
        public bool AcceptsReturn
        {
            get { return textBox.AcceptsReturn; }
            set { textBox.AcceptsReturn = value; }
        }

        public AutoCompleteMode AutoCompleteMode
        {
            get { return textBox.AutoCompleteMode; }
            set { textBox.AutoCompleteMode = value; }
        }

        public AutoCompleteSource AutoCompleteSource
        {
            get { return textBox.AutoCompleteSource; }
            set { textBox.AutoCompleteSource = value; }
        }

        public Color BackColorControl
        {
            get { return textBox.BackColor; }
            set { textBox.BackColor = value; }
        }

        public CharacterCasing CharacterCasing
        {
            get { return textBox.CharacterCasing; }
            set { textBox.CharacterCasing = value; }
        }

        public bool HideSelection
        {
            get { return textBox.HideSelection; }
            set { textBox.HideSelection = value; }
        }

        public string[] Lines
        {
            get { return textBox.Lines; }
            set { textBox.Lines = value; }
        }

        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        public bool Multiline
        {
            get { return textBox.Multiline; }
            set { textBox.Multiline = value; PlaceParts(); }
        }

        public char PasswordChar
        {
            get { return textBox.PasswordChar; }
            set { textBox.PasswordChar = value; }
        }

        public bool ReadOnly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        public ScrollBars ScrollBars
        {
            get { return textBox.ScrollBars; }
            set { textBox.ScrollBars = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return textBox.TextAlign; }
            set { textBox.TextAlign = value; }
        }

        public bool UseSystemPasswordChar
        {
            get { return textBox.UseSystemPasswordChar; }
            set { textBox.UseSystemPasswordChar = value; }
        }

        public bool WordWrap
        {
            get { return textBox.WordWrap; }
            set { textBox.WordWrap = value; }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(textBox, value); }
        }

        public Icon ToolTipIcon { get; set; }
        #endregion

        #region Items
        public string ObjectNameText { get; set; }

        public string ObjectNameUnit { get; set; }

        public string ObjectNameDispVal { get; set; }

        /// <summary>Decimals shown for a number.</summary>
        public int SetPrecision { get; set; }

        /// <summary>Smallest number the user may enter; empty for none.</summary>
        public string MinLimt { get; set; }

        /// <summary>Largest number the user may enter; empty for none.</summary>
        public string MaxLimt { get; set; }

        public int CycleTimeText { get; set; }

        public int CycleTimeUnit { get; set; }

        public bool RegisterStatusText { get; set; }

        public bool RegisterStatusUnit { get; set; }

        public ParameterIcon SetIcon { get; set; }

        public bool ShowIcon { get; set; }
        #endregion
    }
}
