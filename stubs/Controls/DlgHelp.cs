// Stand-in for the maker's framework library help viewer (not to be had): instead of opening the
// help file it says in a message box which file, topic and language were asked for. The message
// box goes through Dlg, so runs without a user are not held up.
using System.Globalization;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public class DlgHelp : IDlgHelp
    {
        /// <summary>The help file last asked for.</summary>
        public static string LastFile { get; private set; }

        /// <summary>The topic last asked for: the owner's context help id, 0 when it has none.</summary>
        public static int LastTopic { get; private set; }

        public void ShowHelp(Control owner, int countryCode, string helpFileName)
        {
            var context = owner as IContextHelp;
            LastFile = helpFileName;
            LastTopic = context == null ? 0 : context.ContextHelpID;
            string text = string.Format(CultureInfo.InvariantCulture, "Help file: {0}\nTopic: {1}\nCountry code: {2}", helpFileName, LastTopic, countryCode);
            Dlg.GetInstance.DTGMessageBox(text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, 0, "Help", helpFileName ?? string.Empty, LastTopic);
        }
    }
}
