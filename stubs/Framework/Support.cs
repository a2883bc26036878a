// Stand-in for the helpers of the maker's framework library (not to be had): tracing, the
// message-box service, the resource server over the DTM's string table, the enumeration and
// number helpers and the XML helper the diagnosis configuration is read with.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace DRAVEVIO.DTM500.Library
{
    public static class DebugTrace
    {
        public static void LogError(string component, string message)
        {
            Trace.WriteLine(component + ": " + message);
        }
    }

    public sealed class DTGDebuggerHelper
    {
        private static readonly DTGDebuggerHelper instance = new DTGDebuggerHelper();

        private DTGDebuggerHelper()
        {
        }

        public static DTGDebuggerHelper GetInstance
        {
            get { return instance; }
        }

        public void DTGTraceMessage(string component, Severity severity, string message)
        {
            Trace.WriteLine(component + " [" + severity + "]: " + message);
        }
    }

    /// <summary>The framework's dialog service: message boxes and error messages.</summary>
    public sealed class Dlg : IDlg
    {
        private static readonly Dlg instance = new Dlg();

        private Dlg()
        {
        }

        public static IDlg GetInstance
        {
            get { return instance; }
        }

        /// <summary>Every message shown, newest last: caption and text.</summary>
        public static readonly List<KeyValuePair<string, string>> Shown = new List<KeyValuePair<string, string>>();

        /// <summary>When set, boxes are not shown but answered with this (for runs with no user).</summary>
        public static DialogResult? Answer { get; set; }

        public void CleanUp()
        {
        }

        public void DTGErrorMsg(string component, SeverityLevel severity, string message)
        {
            MessageBoxIcon icon = severity >= SeverityLevel.Error ? MessageBoxIcon.Error : MessageBoxIcon.Information;
            DTGMessageBox(message, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1, 0, component, string.Empty, 0);
        }

        public DialogResult DTGMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, string caption, string helpFilePath, long helpContextId)
        {
            Shown.Add(new KeyValuePair<string, string>(caption, text));
            Trace.WriteLine("Message box " + caption + ": " + text);
            if (Answer.HasValue)
                return Answer.Value;
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }

        /// <summary>The DTM's folder, ending with a separator: callers join file names to it.</summary>
        public string GetInstallationRoot
        {
            get { return DeviceDescription.DataFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar; }
        }

        public CultureInfo GetOSCultureInfo
        {
            get { return CultureInfo.CurrentCulture; }
        }
    }

    /// <summary>Serves the DTM's string table (data/Strings.xml) for the current culture.</summary>
    public class ResourceServer : IResourceServer
    {
        public const string FILENAME = "Strings.xml";
        private static Dictionary<int, Dictionary<string, string>> tables;
        private int lcid = 1033;

        private static Dictionary<int, Dictionary<string, string>> Tables
        {
            get
            {
                if (tables == null)
                {
                    tables = new Dictionary<int, Dictionary<string, string>>();
                    var doc = new XmlDocument();
                    doc.Load(Path.Combine(DeviceDescription.DataFolder, FILENAME));
                    foreach (XmlElement culture in doc.SelectNodes("/Strings/Culture"))
                    {
                        var table = new Dictionary<string, string>(StringComparer.Ordinal);
                        foreach (XmlElement s in culture.SelectNodes("String"))
                            table[s.GetAttribute("id")] = s.InnerText;
                        tables[int.Parse(culture.GetAttribute("lcid"), CultureInfo.InvariantCulture)] = table;
                    }
                }
                return tables;
            }
        }

        public void SetCulture(string cultureName)
        {
            lcid = new CultureInfo(cultureName).LCID;
        }

        public void SetCulture(int lcid)
        {
            this.lcid = lcid;
        }

        /// <summary>The text for the current culture, else the English one, else the id itself.</summary>
        public string GetString(string resourceId)
        {
            Dictionary<string, string> table;
            string text;
            if (resourceId == null)
                return null;
            if (Tables.TryGetValue(lcid, out table) && table.TryGetValue(resourceId, out text))
                return text;
            if (Tables.TryGetValue(1033, out table) && table.TryGetValue(resourceId, out text))
                return text;
            return resourceId;
        }

        /// <summary>The text a control shows for a text id it was given (the id itself where there is none).</summary>
        internal static string TextOf(string resourceId)
        {
            return new ResourceServer().GetString(resourceId);
        }

        /// <summary>A blank icon: the DTM's art is not part of its source.</summary>
        public Icon GetIcon(string resourceId)
        {
            using (var bitmap = new Bitmap(16, 16))
                return Icon.FromHandle(bitmap.GetHicon());
        }

        public object GetIconFromFile(string resourceId, string fileName)
        {
            return GetIcon(resourceId);
        }

        public object GetImageFromFile(string resourceId, string fileName)
        {
            return new Bitmap(16, 16);
        }

        public string GetStringFromFile(string resourceId, string fileName)
        {
            return GetString(resourceId);
        }
    }

    public static class DTGHelper
    {
        /// <summary>The text of a value in an enumeration given as "code=text;" pairs.</summary>
        public static string FncStringValFromEnmString(ref string enumString, long value)
        {
            foreach (string pair in (enumString ?? string.Empty).Split(';'))
            {
                int separator = pair.IndexOf('=');
                long code;
                if (separator > 0 && long.TryParse(pair.Substring(0, separator), NumberStyles.Integer, CultureInfo.InvariantCulture, out code) && code == value)
                    return pair.Substring(separator + 1);
            }
            return string.Empty;
        }

        /// <summary>A number written with '.' or ',' shown with the culture's separator and the precision.</summary>
        public static string ConvertToCultureSpecificNumericValue(CultureInfo culture, string value, int precision)
        {
            double number;
            string normal = value.IndexOf('.') < 0 ? value.Replace(',', '.') : value.Replace(",", string.Empty);
            if (!double.TryParse(normal, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return value;
            return number.ToString("F" + precision.ToString(CultureInfo.InvariantCulture), culture);
        }
    }

    public static class XMLHelper
    {
        public static XmlNode GetSpecificNode(XmlNode node, string name)
        {
            return node == null ? null : node.ChildNodes.Cast<XmlNode>().FirstOrDefault(n => n.Name == name);
        }

        public static XmlNode[] GetSpecificNode(XmlDocument doc, string parentNodeName, string nodeName)
        {
            return doc.GetElementsByTagName(parentNodeName).Cast<XmlNode>()
                .SelectMany(p => p.ChildNodes.Cast<XmlNode>().Where(n => n.Name == nodeName)).ToArray();
        }

        public static string GetNodeValue(XmlNode node)
        {
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        public static XmlNode[] GetChildNodes(XmlNodeList nodes, string name)
        {
            return nodes.Cast<XmlNode>().Where(n => n.Name == name).ToArray();
        }
    }
}
