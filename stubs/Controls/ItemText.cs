// Part of the stand-ins for the maker's framework library controls (not to be had): how the
// controls show an item's value as text and read a number the user typed. Internal helper.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DRAVEVIO.DTM500.Library
{
    internal static class ItemText
    {
        /// <summary>A value as text: numbers with that many decimals, or as they are with precision 0; whole numbers as they are.</summary>
        public static string Format(object value, int precision)
        {
            if (value == null)
                return string.Empty;
            if (value is int[])
                return string.Join(",", ((int[])value).Select(v => v.ToString(CultureInfo.InvariantCulture)));
            if ((value is double || value is float || value is decimal) && precision > 0)
                return Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("F" + Math.Max(0, precision).ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The enumeration text of a coded value, or null when the item has no such code.</summary>
        public static string EnumText(DTGSVItems items, string itemName, object value)
        {
            int code;
            if (!TryCode(value, out code))
                return null;
            foreach (KeyValuePair<int, string> entry in items.Enumeration(itemName))
            {
                if (entry.Key == code)
                    return entry.Value;
            }
            return null;
        }

        /// <summary>The enumeration text of the value when there is one, else the formatted value.</summary>
        public static string Show(DTGSVItems items, string itemName, object value, int precision)
        {
            return EnumText(items, itemName, value) ?? Format(value, precision);
        }

        public static bool TryCode(object value, out int code)
        {
            code = 0;
            if (value == null || value is int[] || value is string)
                return false;
            try
            {
                double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
                code = (int)Math.Round(number);
                return Math.Abs(number - code) < 1e-9;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        /// <summary>A number typed with '.' or ',' as decimal separator.</summary>
        public static bool TryParse(string text, out double number)
        {
            string normal = (text ?? string.Empty).Trim();
            normal = normal.IndexOf('.') < 0 ? normal.Replace(',', '.') : normal.Replace(",", string.Empty);
            return double.TryParse(normal, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }
    }
}
