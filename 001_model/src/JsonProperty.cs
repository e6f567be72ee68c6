/*
 * Parses one JSON value from raw text and writes it back, deciding the value kind from the text
 * itself. Parse always sets _type and _value together. Objects are handed to JsonObject, and
 * arrays are split by ParseArray into child JsonProperty items, each of which calls Parse again.
 * ToString switches on _type to rebuild the text and passes its format down to nested items and
 * objects. GetValue returns the stored object when it has the requested reference type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace model
{
    /// <summary>
    /// 属性值：JsonObject 把冒号后的原始文本交给 Parse，按文本判断值类型
    /// </summary>
    public class JsonProperty
    {
        private object _value;
        /// <summary>
        /// Starts as Null, so an instance that was never parsed writes "null".
        /// </summary>
        private JsonPropertyType _type = JsonPropertyType.Null;

        public JsonPropertyType Type { get { return _type; } set { _type = value; } }

        /// <summary>
        /// 解析值文本：null、true/false、数字、引号字符串（ISO 日期为 DateTime）、{对象}、[数组]
        /// </summary>
        public void Parse(ref string jsonString)
        {
            // Null input is treated as empty text and so falls into the Null case.
            string s = (jsonString ?? "").Trim();
            double number;
            DateTime date;
            if (s.Length == 0 || s == "null")
            {
                _type = JsonPropertyType.Null;
                _value = null;
            }
            else if (s == "true" || s == "false")
            {
                _type = JsonPropertyType.Boolean;
                _value = s == "true";
            }
            else if (s.StartsWith("{"))
            {
                _type = JsonPropertyType.Object;
                _value = new JsonObject(s);
            }
            else if (s.StartsWith("["))
            {
                _type = JsonPropertyType.Array;
                // The first and last characters are cut off here, on the assumption that the last
                // one is the closing bracket. Only the inner body is then split into items.
                _value = ParseArray(s.Substring(1, s.Length - 2));
            }
            else if (s.Length > 1 && (s[0] == '"' || s[0] == '\'') && s[s.Length - 1] == s[0])
            {
                string text = s.Substring(1, s.Length - 2);
                // A quoted value becomes a DateTime only if it contains a T and parses in the
                // invariant culture. RoundtripKind keeps its UTC or local kind. A quoted date
                // without the T separator stays a string.
                if (text.Contains("T") && DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
                {
                    _type = JsonPropertyType.DateTime;
                    _value = date;
                }
                else
                {
                    _type = JsonPropertyType.String;
                    _value = text;
                }
            }
            else if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                _type = JsonPropertyType.Number;
                _value = number;
            }
            else
            {
                _type = JsonPropertyType.String;
                _value = s;
            }
        }

        private static List<JsonProperty> ParseArray(string body)
        {
            List<JsonProperty> items = new List<JsonProperty>();
            int depth = 0, start = 0;
            char quote = '\0';
            // Loops one position past the end and feeds a virtual comma there, so the last item is
            // flushed by the same code as the others. For example, body "1,[2,3]" splits only at
            // commas with depth 0, giving "1" and then "[2,3]".
            for (int i = 0; i <= body.Length; i++)
            {
                char c = i < body.Length ? body[i] : ',';
                // Inside a quote, brackets and commas are ignored until the same quote character
                // appears again.
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                }
                else if (c == '"' || c == '\'') quote = c;
                else if (c == '{' || c == '[') depth++;
                else if (c == '}' || c == ']') depth--;
                else if (c == ',' && depth == 0)
                {
                    string item = body.Substring(start, i - start);
                    // Blank segments, such as the body of "[]", are skipped, so an empty array
                    // gives an empty list.
                    if (item.Trim().Length > 0)
                    {
                        JsonProperty jp = new JsonProperty();
                        jp.Parse(ref item);
                        items.Add(jp);
                    }
                    start = i + 1;
                }
            }
            return items;
        }

        /// <summary>
        /// 对象为 JsonObject，数组为 List&lt;JsonProperty&gt;，字符串为 string；类型不符时为 null
        /// </summary>
        public T GetValue<T>() where T : class
        {
            // The as-cast gives null when the stored value is not of type T, for example asking
            // for a string on an Object value.
            return _value as T;
        }

        /// <summary>
        /// 写回 Json 文本；format 用于日期与数字
        /// </summary>
        public string ToString(string format)
        {
            switch (_type)
            {
                case JsonPropertyType.Number:
                    // With no format, numbers use the round-trip "R" format in the invariant
                    // culture, so 0.1 is written back as 0.1 with a dot.
                    return ((double)_value).ToString(string.IsNullOrEmpty(format) ? "R" : format, CultureInfo.InvariantCulture);
                case JsonPropertyType.Boolean:
                    return (bool)_value ? "true" : "false";
                case JsonPropertyType.String:
                    // Strings are written with double quotes around the stored text, so a value
                    // read with single quotes comes out double-quoted.
                    return "\"" + _value + "\"";
                case JsonPropertyType.DateTime:
                    // With no format, dates use the round-trip "o" format inside quotes, so a
                    // value Parse turned into a DateTime reads back as a date.
                    return "\"" + ((DateTime)_value).ToString(string.IsNullOrEmpty(format) ? "o" : format, CultureInfo.InvariantCulture) + "\"";
                case JsonPropertyType.Object:
                    return ((JsonObject)_value).ToString(format);
                case JsonPropertyType.Array:
                    StringBuilder sb = new StringBuilder("[");
                    foreach (JsonProperty item in (List<JsonProperty>)_value)
                    {
                        // A comma goes before every item except the first; the first item is
                        // recognised because the builder then holds only the opening bracket.
                        if (sb.Length > 1) sb.Append(",");
                        sb.Append(item.ToString(format));
                    }
                    return sb.Append("]").ToString();
                default:
                    return "null";
            }
        }

        public override string ToString()
        {
            return ToString("");
        }
    }
}
