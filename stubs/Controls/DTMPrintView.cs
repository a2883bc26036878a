// Stand-in for the maker's framework library print view (not to be had): a view that, when shown,
// lists every item of the device description with its current value in a plain window. When the
// message boxes are answered without a user (Dlg.Answer set) it only builds the report text.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class DTMPrintView : IView
    {
        private IAppletItemManager manager;
        private Form form;

        /// <summary>The text of the report last built.</summary>
        public static string LastReport { get; private set; }

        public ViewResult Show()
        {
            LastReport = BuildReport();
            if (Dlg.Answer.HasValue)
            {
                Release();
                return ViewResult.OK;
            }
            form = new Form { Text = "Print", Size = new Size(500, 600), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new TextBox
            {
                Name = "Report", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true,
                ScrollBars = ScrollBars.Both, WordWrap = false, Font = new Font(FontFamily.GenericMonospace, 9), Text = LastReport
            });
            form.FormClosed += (sender, e) => Release();
            form.Show();
            return ViewResult.OK;
        }

        public ViewResult Hide()
        {
            if (form != null)
                form.Hide();
            return ViewResult.OK;
        }

        public ViewResult Destroy()
        {
            if (form != null)
                form.Close();
            Release();
            return ViewResult.OK;
        }

        public ViewResult NotifyChanged(int lAppletItemHandle, bool bShadowValue, int lStateInfo, int lUserlong)
        {
            return ViewResult.OK;
        }

        public ViewResult SetAppletItemManagRef(int lViewHandle, IAppletItemManager clsAppletItemManager)
        {
            manager = clsAppletItemManager;
            return ViewResult.OK;
        }

        /// <summary>"name = value" for every item of the device description, by name.</summary>
        private string BuildReport()
        {
            var report = new StringBuilder();
            var itemManager = manager as AppletItemManager;
            if (itemManager == null)
                return "No device data.";
            foreach (ItemDefinition def in itemManager.Description.Items.Values.OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase))
            {
                object value = itemManager.GetValue(def.Name, false);
                string text = value is int[] ? ItemText.Format(value, 0) : Convert.ToString(value, CultureInfo.InvariantCulture);
                report.Append(def.Name).Append(" = ").Append(text);
                if (!string.IsNullOrEmpty(def.Unit))
                    report.Append(' ').Append(def.Unit);
                report.AppendLine();
            }
            return report.ToString();
        }

        /// <summary>The view is done: it leaves the item manager.</summary>
        private void Release()
        {
            if (manager != null)
                manager.fncUnRegisterView(this);
            manager = null;
            form = null;
        }
    }
}
