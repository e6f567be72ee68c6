/*
 * Parses text of the form {key:value,...} into a case-insensitive map from key to JsonProperty and
 * writes it back with ToString. Parse walks the characters between the outer braces once, using a
 * quote stack and a bracket stack so commas and colons inside strings, arrays or nested objects do
 * not split properties; each finished value text goes to JsonProperty.Parse. The map is created
 * lazily by the indexer setter, so IsNull stays true until a property is stored by parsing, the
 * callback constructor or direct assignment.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace model
{
    #region 枚举类型定义

    /// <summary>
    /// 属性的值类型
    /// </summary>
    public enum JsonPropertyType
    {
        /// <summary>
        /// 无值
        /// </summary>
        Null,

        /// <summary>
        /// 数值类型
        /// </summary>
        Number,

        /// <summary>
        /// Boolean类型
        /// </summary>
        Boolean,

        /// <summary>
        /// 字符串
        /// </summary>
        String,

        /// <summary>
        /// 日期类型,2007-03-06T09:37:14.654Z
        /// </summary>
        DateTime,

        /// <summary>
        /// 对象类型
        /// </summary>
        Object,

        /// <summary>
        /// 数组类型
        /// </summary>
        Array
    }

    #endregion 枚举类型定义

    #region JsonObject

    public class JsonObject
    {
        #region 构造函数

        public JsonObject()
        {
            this._property = null;
        }

        /// <summary>
        /// 使用jsonString初始化对象
        /// </summary>
        /// <param name="jsonString">Json字符串</param>
        public JsonObject(string jsonString)
        {
            this.Parse(ref jsonString);
        }

        /// <summary>
        /// A null callback leaves the object empty, so it reports IsNull and prints as {}.
        /// </summary>
        public JsonObject(SetProperties callback)
        {
            if (callback != null)
            {
                callback(this);
            }
        }

        // <summary>
        /// 将jsonString转换为规范的json字符串
        /// </summary>
        /// <param name="jsonString"></param>
        private void Parse(ref string jsonString)
        {
            int n = jsonString == null ? 0 : jsonString.Length;

            // Only the first and last characters are checked: "{" alone fails because its last
            // character is not }, while "{}" passes and yields no properties since the loop runs
            // from 1 to n-2.
            if (string.IsNullOrEmpty(jsonString) ||
                jsonString.Substring(0, 1) != "{" ||
                jsonString.Substring(jsonString.Length - 1, 1) != "}")
            {
                throw new ArgumentException("传入文本不符合Json格式!" + jsonString);
            }

            // _strStack holds the open quote while inside a string, _arrayStack holds the closer
            // expected for each open [ or {, and _hitColon marks that the builder now gathers a
            // value rather than a key.
            Stack<char> _strStack = new Stack<char>();
            Stack<char> _arrayStack = new Stack<char>();
            StringBuilder _valueBuilder = new StringBuilder();
            bool _hitColon = false;

            JsonProperty jp = null;
            /** 
             * 依次判断每个字符，就如到达最末尾执行解析
             * 判断当前值是否有引号，用于确认是否是字符类型
             * 判断是否到达末尾，这里所谓的末尾包括：逗号、数组边缘、json结尾
             * 
             **/
            for (int i = 1; i <= n - 2; i++)
            {
                #region 遍历处理每个字符

                char charAt = jsonString[i];

                if (charAt == ' ' && _strStack.Count == 0)
                {
                    //空格不做处理（空格只会在格式化后才有，怕格式化所致错误，特添加验证）
                }

                //是单引号开头的字符串
                // After the colon the quotes stay in the value, so JsonProperty.Parse sees a string.
                else if ((charAt == '\'' || charAt == '"') && _strStack.Count == 0)
                {
                    // Before the colon an opening quote starts a key, so the builder is cleared,
                    // dropping anything gathered before it; key quotes are never stored.
                    if (_hitColon) _valueBuilder.Append(charAt); else _valueBuilder.Length = 0;
                    _strStack.Push(charAt);
                }

                //是单引号结束的字符串
                else if ((charAt == '\'' || charAt == '"') && _strStack.Count > 0 && _strStack.Peek() == charAt)
                {
                    _strStack.Pop();
                    if (_hitColon) _valueBuilder.Append(charAt);
                }

                //数组是单引号处理中的话，不作处理
                else if ((charAt == '[' || charAt == '{') && _strStack.Count == 0)
                {
                    // Pushing the matching closer means a later ] or } only counts when it matches
                    // the innermost open bracket; the bracket itself stays in the value text.
                    _arrayStack.Push(charAt == '[' ? ']' : '}');
                    _valueBuilder.Append(charAt);
                }

                //数组处理结束
                else if ((charAt == ']' || charAt == '}') && _strStack.Count == 0 && _arrayStack.Peek() == charAt)
                {
                    _arrayStack.Pop();
                    _valueBuilder.Append(charAt);
                }
                //冒号,数组与单引号中不作思考
                else if (charAt == ':' && _strStack.Count == 0 && _arrayStack.Count == 0 && !_hitColon)
                {
                    jp = new JsonProperty();
                    this[_valueBuilder.ToString()] = jp;
                    _hitColon = true;
                    _valueBuilder.Length = 0;
                }
                //是否到达末尾
                else if (charAt == ',' && _strStack.Count == 0 && _arrayStack.Count == 0)
                {
                    if (jp != null)
                    {
                        string jsonPropertyValueString = _valueBuilder.ToString();
                        jp.Parse(ref jsonPropertyValueString);
                    }
                    _hitColon = false;
                    _valueBuilder.Length = 0;
                }
                else
                {
                    _valueBuilder.Append(charAt);
                }
                #endregion
            }

            // The last value has no trailing comma, so it is parsed here: "[2,3]" goes to b in the
            // example above. It is skipped when the builder is empty or the property's Type is no
            // longer JsonPropertyType.Null.
            if (_valueBuilder.Length > 0 && jp != null && jp.Type == JsonPropertyType.Null)
            {
                string jsonPropertyValueString = _valueBuilder.ToString();
                jp.Parse(ref jsonPropertyValueString);
            }
        }
        #endregion 构造函数

        #region 私有属性定义

        private Dictionary<string, JsonProperty> _property;

        #endregion 私有属性定义

        #region 对 Property 属性操作

        /// <summary>
        /// Returns null for an absent key instead of throwing.
        /// </summary>
        public JsonProperty this[string PropertyName]
        {
            get
            {
                JsonProperty jp = null;
                if (null != this._property && this._property.ContainsKey(PropertyName))
                {
                    jp = this._property[PropertyName];
                }
                return jp;
            }
            set
            {
                if (null == this._property)
                {
                    // OrdinalIgnoreCase makes "Name" and "name" one entry, so setting one after
                    // the other replaces the first value.
                    this._property = new Dictionary<string, JsonProperty>(StringComparer.OrdinalIgnoreCase);
                }
                if (this._property.ContainsKey(PropertyName))
                {
                    this._property[PropertyName] = value;
                }
                else
                {
                    this._property.Add(PropertyName, value);
                }
            }
        }

        /// <summary>
        /// Gives null, the default under the class constraint, for an absent property; otherwise
        /// JsonProperty.GetValue does the conversion.
        /// </summary>
        public virtual T Properties<T>(string PropertyName) where T : class
        {
            JsonProperty jp = this[PropertyName];
            if (jp != null)
            {
                return jp.GetValue<T>();
            }
            return default(T);
        }

        /// <summary>
        /// 得到所有的属性名称
        /// </summary>
        /// <returns></returns>
        public string[] GetPropertyNames()
        {
            // Returns null both before any property exists and when the map has been emptied,
            // never a zero-length array.
            if (null == _property)
            {
                return null;
            }
            string[] propertyNames = null;
            if (_property.Count > 0)
            {
                propertyNames = new string[_property.Count];
                _property.Keys.CopyTo(propertyNames, 0);
            }
            return propertyNames;
        }

        /// <summary>
        /// 移除指定的属性
        /// </summary>
        /// <param name="PropertyName"></param>
        /// <returns></returns>
        public JsonProperty RemoveProperty(string PropertyName)
        {
            // Removal never resets the map to null, so after the last property goes IsNull stays
            // false and ToString still gives {}.
            if (null != _property && _property.ContainsKey(PropertyName))
            {
                JsonProperty jp = this._property[PropertyName];
                this._property.Remove(PropertyName);
                return jp;
            }
            return null;
        }

        public bool IsNull()
        {
            return this._property == null;
        }
        #endregion 对 Property 属性操作

        public override string ToString()
        {
            return ToString("");
        }

        /// <summary>
        /// Each entry is written as a comma, the unquoted key, a colon and space, then the value's
        /// ToString(format); the first comma is then cut. Keys a and b give ",a: X,b: Y", then "{a:
        /// X,b: Y}".
        /// </summary>
        public virtual string ToString(string format)
        {
            if (IsNull())
            {
                return "{}";
            }

            StringBuilder sb = new StringBuilder();
            foreach (string key in this._property.Keys)
            {
                sb.Append(",");
                sb.Append(key).Append(": ");
                sb.Append(this._property[key].ToString(format));
            }
            if (this._property.Count > 0)
            {
                sb.Remove(0, 1);
            }
            sb.Insert(0, "{");
            sb.Append("}");
            return sb.ToString();
        }

    }
    #endregion JsonObject
}
