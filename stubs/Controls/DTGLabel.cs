// Stand-in for the maker's framework library control DTGLabel (not to be had): a label. Its
// caption is shown as given (the ids are not looked up); a DTGCtrlItemHandler shows the value of
// the ObjectNameLabel item in it.
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGLabel : UserControl
    {
        private readonly Label label;

        public DTGLabel()
        {
            label = new Label { Name = "Label", AutoSize = true, Location = new System.Drawing.Point(0, 0) };
            Controls.Add(label);
            // With AutoSize on, the control fits its text.
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Size = new System.Drawing.Size(100, 17);
            SetPrecision = 2;
        }

        internal Label InnerLabel
        {
            get { return label; }
        }

        public string Caption
        {
            get { return label.Text; }
            set { label.Text = ResourceServer.TextOf(value); }
        }

        /// <summary>The label's text, the same as Caption.</summary>
        public override string Text
        {
            get { return label.Text; }
            set { label.Text = ResourceServer.TextOf(value); }
        }

        public string LabelTextID { get; set; }

        public string ObjectNameLabel { get; set; }

        /// <summary>Decimals shown for a number.</summary>
        public int SetPrecision { get; set; }

        public string ToolTipTextID { get; set; }
    }
}
