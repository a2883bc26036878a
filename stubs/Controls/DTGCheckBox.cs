// Stand-in for the maker's framework library control DTGCheckBox (not to be had): a check box.
// Its text is shown as given; a DTGCtrlItemHandler checks it when the ObjectNameCheck item is not
// 0 and writes 1 or 0 when the user changes it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGCheckBox : UserControl
    {
        private readonly CheckBox checkBox;
        private readonly ToolTip toolTip = new ToolTip();
        private string toolTipText;

        public DTGCheckBox()
        {
            checkBox = new CheckBox { Name = "CheckBox", Dock = DockStyle.Fill };
            checkBox.CheckedChanged += (sender, e) => OnCheckedChanged(e);
            Controls.Add(checkBox);
            Size = new Size(104, 17);
        }

        /// <summary>Raised when the check box's state changes, by the user or by the value shown.</summary>
        public event EventHandler CheckedChanged;

        internal CheckBox InnerCheckBox
        {
            get { return checkBox; }
        }

        private void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }

        public Appearance Appearance
        {
            get { return checkBox.Appearance; }
            set { checkBox.Appearance = value; }
        }

        public string CaptionTextID { get; set; }

        public ContentAlignment CheckAlign
        {
            get { return checkBox.CheckAlign; }
            set { checkBox.CheckAlign = value; }
        }

        public string CheckBoxText
        {
            get { return checkBox.Text; }
            set { checkBox.Text = ResourceServer.TextOf(value); }
        }

        public CheckState CheckState
        {
            get { return checkBox.CheckState; }
            set { checkBox.CheckState = value; }
        }

        public int CycleTimeCheck { get; set; }

        public Image Image
        {
            get { return checkBox.Image; }
            set { checkBox.Image = value; }
        }

        public ContentAlignment ImageAlign
        {
            get { return checkBox.ImageAlign; }
            set { checkBox.ImageAlign = value; }
        }

        public ImageList ImageList
        {
            get { return checkBox.ImageList; }
            set { checkBox.ImageList = value; }
        }

        public string ObjectNameCheck { get; set; }

        public bool RegisterStatus { get; set; }

        public ChkParameterIcon SetIcon { get; set; }

        public bool ShowIcon { get; set; }

        public ContentAlignment TextAlign
        {
            get { return checkBox.TextAlign; }
            set { checkBox.TextAlign = value; }
        }

        public Icon ToolTipIcon { get; set; }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; toolTip.SetToolTip(checkBox, value); }
        }
    }
}
