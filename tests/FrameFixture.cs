using System.Windows.Forms;
using DRAVEVIO.DTM500.Library;
using Frame;

namespace Dtm.Tests
{
    /// <summary>Starts the program as a user does: a new frame, which loads the DTM.</summary>
    internal static class Start
    {
        public static FrameWindow Frame()
        {
            Dlg.Answer = DialogResult.OK;
            Dlg.Shown.Clear();
            return new FrameWindow();
        }

        public static FrameWindow Connected()
        {
            var frame = Frame();
            frame.Connect();
            return frame;
        }
    }
}
