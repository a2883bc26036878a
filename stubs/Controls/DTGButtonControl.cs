// Stand-in for the maker's framework library control DTGButtonControl (not to be had): a row of
// four buttons (OK, Cancel, Apply, Close and the like). The button texts are resource ids such as
// "DTGBUTTONCONTROL_OK" and are shown as given.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DTGButtonControl : UserControl
    {
        private readonly Button[] buttons = new Button[4];
        private readonly bool[] shown = { true, true, true, true };

        public DTGButtonControl()
        {
            var row = new FlowLayoutPanel { Name = "ButtonRow", Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, WrapContents = false };
            for (int i = 0; i < buttons.Length; i++)
                buttons[i] = new Button { Name = "Button" + (i + 1), AutoSize = true, MinimumSize = new Size(75, 23) };
            buttons[0].Click += (sender, e) => Raise(Button1Click);
            buttons[1].Click += (sender, e) => Raise(Button2Click);
            buttons[2].Click += (sender, e) => Raise(Button3Click);
            buttons[3].Click += (sender, e) => Raise(Button4Click);
            // Right to left: Button4 ends up at the right edge, Button1 leftmost.
            for (int i = buttons.Length - 1; i >= 0; i--)
                row.Controls.Add(buttons[i]);
            Controls.Add(row);
            Size = new Size(340, 32);
        }

        public event EventHandler Button1Click;
        public event EventHandler Button2Click;
        public event EventHandler Button3Click;
        public event EventHandler Button4Click;

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        public string Button1Text
        {
            get { return buttons[0].Text; }
            set { buttons[0].Text = ResourceServer.TextOf(value); }
        }

        public string Button2Text
        {
            get { return buttons[1].Text; }
            set { buttons[1].Text = ResourceServer.TextOf(value); }
        }

        public string Button3Text
        {
            get { return buttons[2].Text; }
            set { buttons[2].Text = ResourceServer.TextOf(value); }
        }

        public string Button4Text
        {
            get { return buttons[3].Text; }
            set { buttons[3].Text = ResourceServer.TextOf(value); }
        }

        public bool Button1Enabled
        {
            get { return buttons[0].Enabled; }
            set { buttons[0].Enabled = value; }
        }

        public bool Button2Enabled
        {
            get { return buttons[1].Enabled; }
            set { buttons[1].Enabled = value; }
        }

        public bool Button3Enabled
        {
            get { return buttons[2].Enabled; }
            set { buttons[2].Enabled = value; }
        }

        public bool Button4Enabled
        {
            get { return buttons[3].Enabled; }
            set { buttons[3].Enabled = value; }
        }

        public bool ShowButton1
        {
            get { return shown[0]; }
            set { ShowButton(0, value); }
        }

        public bool ShowButton2
        {
            get { return shown[1]; }
            set { ShowButton(1, value); }
        }

        public bool ShowButton3
        {
            get { return shown[2]; }
            set { ShowButton(2, value); }
        }

        public bool ShowButton4
        {
            get { return shown[3]; }
            set { ShowButton(3, value); }
        }

        private void ShowButton(int index, bool value)
        {
            shown[index] = value;
            buttons[index].Visible = value;
        }
    }
}
