using System;
using System.Windows.Forms;

namespace Frame
{
    static class Program
    {
        /// <summary>Starts the frame, which loads the DTM.</summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FrameWindow());
        }
    }
}
