// Stand-in for the device description the maker's framework library reads for a DTM (not to be
// had): loads the DTM's one plain XML file (data/DeviceDescription.xml) with its items,
// enumerations, records, sequences, menus, observe objects and general section.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace DRAVEVIO.DTM500.Library
{
    public sealed class ItemDefinition
    {
        public string Name;
        public string Type;
        public string Default;
        public string Unit;
        public string Enumeration;
        public int Group;
    }

    public sealed class RecordDefinition
    {
        public string Name;
        public int Command;
        public bool Write;
        public List<string> Items = new List<string>();
    }

    public sealed class MenuDefinition
    {
        public string Name;
        public string Caption;
        public string FunctionName;
        public string Sections;
    }

    public sealed class DeviceDescription
    {
        public const string FILENAME = "DeviceDescription.xml";

        public readonly Dictionary<string, ItemDefinition> Items = new Dictionary<string, ItemDefinition>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, List<KeyValuePair<int, string>>> Enumerations = new Dictionary<string, List<KeyValuePair<int, string>>>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, RecordDefinition> Records = new Dictionary<string, RecordDefinition>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Sequence names are case-sensitive.</summary>
        public readonly Dictionary<string, List<string>> Sequences = new Dictionary<string, List<string>>(StringComparer.Ordinal);
        public readonly Dictionary<string, MenuDefinition> Menus = new Dictionary<string, MenuDefinition>(StringComparer.Ordinal);
        public readonly Dictionary<string, string> General = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> ObserveObjects = new List<string>();
        public readonly List<string> ObserveObjectsReadOnly = new List<string>();

        /// <summary>Folder of the DTM's data files: where the DTM assembly lies.</summary>
        public static string DataFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static DeviceDescription Load(string path)
        {
            var dd = new DeviceDescription();
            var doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement e in doc.SelectNodes("/DeviceDescription/General/Entry"))
                dd.General[e.GetAttribute("key")] = e.InnerText;
            foreach (XmlElement e in doc.SelectNodes("/DeviceDescription/Enumerations/Enumeration"))
            {
                var list = new List<KeyValuePair<int, string>>();
                foreach (XmlElement v in e.SelectNodes("Value"))
                    list.Add(new KeyValuePair<int, string>(int.Parse(v.GetAttribute("code"), CultureInfo.InvariantCulture), v.InnerText));
                dd.Enumerations[e.GetAttribute("name")] = list;
            }
            foreach (XmlElement e in doc.SelectNodes("/DeviceDescription/Items/Item"))
            {
                var item = new ItemDefinition
                {
                    Name = e.GetAttribute("name"),
                    Type = e.HasAttribute("type") ? e.GetAttribute("type") : "float",
                    Default = e.GetAttribute("default"),
                    Unit = e.GetAttribute("unit"),
                    Enumeration = e.GetAttribute("enumeration"),
                    Group = e.HasAttribute("group") ? int.Parse(e.GetAttribute("group"), CultureInfo.InvariantCulture) : 0
                };
                dd.Items[item.Name] = item;
            }
            foreach (XmlElement e in doc.SelectNodes("/DeviceDescription/Records/Record"))
            {
                var rec = new RecordDefinition
                {
                    Name = e.GetAttribute("name"),
                    Command = e.HasAttribute("command") ? int.Parse(e.GetAttribute("command"), CultureInfo.InvariantCulture) : 0,
                    Write = e.GetAttribute("access") == "write"
                };
                foreach (XmlElement i in e.SelectNodes("Item"))
                    rec.Items.Add(i.InnerText.Trim());
                dd.Records[rec.Name] = rec;
            }
            foreach (XmlElement e in doc.SelectNodes("/DeviceDescription/Sequences/Sequence"))
            {
                var list = new List<string>();
                foreach (XmlElement r in e.SelectNodes("Record"))
                    list.Add(r.InnerText.Trim());
                dd.Sequences[e.GetAttribute("name")] = list;
            }
            foreach (XmlElement e in doc.SelectNodes("/DeviceDescription/Menus/Menu"))
            {
                dd.Menus[e.GetAttribute("name")] = new MenuDefinition
                {
                    Name = e.GetAttribute("name"),
                    Caption = e.GetAttribute("caption"),
                    FunctionName = e.GetAttribute("function"),
                    Sections = e.GetAttribute("sections")
                };
            }
            foreach (XmlElement e in doc.SelectNodes("/DeviceDescription/ObserveObjects"))
            {
                var target = e.GetAttribute("mode") == "readonly" ? dd.ObserveObjectsReadOnly : dd.ObserveObjects;
                foreach (XmlElement o in e.SelectNodes("Object"))
                    target.Add(o.InnerText.Trim());
            }
            return dd;
        }

        public static DeviceDescription LoadDefault()
        {
            return Load(Path.Combine(DataFolder, FILENAME));
        }

        /// <summary>Converts a value to the item's data type; int arrays (limit lists) stay as they are.</summary>
        public static object ConvertTo(string type, object value)
        {
            if (value == null || value is int[])
                return value;
            if (value is Enum)
                value = Convert.ToInt32(value, CultureInfo.InvariantCulture);
            switch (type)
            {
                case "int":
                case "enum":
                    if (value is string)
                        return (int)double.Parse((string)value, CultureInfo.InvariantCulture);
                    return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case "bool":
                    if (value is string)
                    {
                        double d;
                        if (double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                            return d != 0;
                        return bool.Parse((string)value);
                    }
                    return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
                case "string":
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
                case "intarray":
                case "any":
                    return value;
                default:
                    if (value is string)
                        return double.Parse((string)value, CultureInfo.InvariantCulture);
                    return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
        }

        public object DefaultValue(ItemDefinition def)
        {
            if (def.Type == "string")
                return def.Default ?? string.Empty;
            if (string.IsNullOrEmpty(def.Default))
                return ConvertTo(def.Type, 0);
            return ConvertTo(def.Type, def.Default);
        }
    }
}
