/*
 * Wraps two .NET JSON serializers: JavaScriptSerializer for lists and generic objects, and
 * DataContractJsonSerializer for data-contract types read from UTF-8 bytes. The methods share no
 * state, and each call creates its own serializer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Web.Script.Serialization;

namespace model
{
    /// <summary>
    ///  C#对象与json字符串之间的相互转换
    /// </summary>
    public static class JSONSerialization
    {
        //反序列化对象的属性名必须与JSON字符串的Name相同。
        /// <summary>
        /// json字符串转化为对象
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="JsonStr">json字符串</param>
        /// <returns></returns>
        public static List<T> JSONStringToList<T>(this string JsonStr)
        {
            // Declared as an extension on string, so it can be called as
            // json.JSONStringToList<T>(); it deserializes the same way as GetJsonList.
            JavaScriptSerializer Serializer = new JavaScriptSerializer();
            List<T> list = Serializer.Deserialize<List<T>>(JsonStr);
            return list;
        }
        /// <summary>
        /// json字符串转化为对象  
        /// </summary>
        /// <typeparam name="T">对象类型</typeparam>
        /// <param name="json">json字符串</param>
        /// <returns></returns>
        public static T Deserialize<T>(string json)
        {

            // Creates a throwaway instance only to get its runtime type, so T needs a public
            // parameterless constructor.
            T obj = Activator.CreateInstance<T>();
            // Encodes the string as UTF-8 before reading; the using block disposes the stream once
            // ReadObject returns.
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {

                DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType());
                return (T)serializer.ReadObject(ms);

            }

        }

        //方法一： 
        /// <summary> 
        /// 将数据Json格式字符串转换为实体对象列表 
        /// 将Json字符串转换为对象集合 
        /// </summary> 
        /// <typeparam name="T">类型</typeparam> 
        /// <param name="jsonstr">json字符串</param> 
        /// <returns></returns> 
        public static List<T> GetJsonList<T>(string jsonstr)
        {
            JavaScriptSerializer jss = new JavaScriptSerializer();
            List<T> objs = jss.Deserialize<List<T>>(jsonstr);
            return objs;
        }
        //方法二： 
        /// <summary> 
        /// JSON文本转对象,泛型方法 
        /// </summary> 
        /// <typeparam name="T">类型</typeparam> 
        /// <param name="jsonstr">json字符串</param> 
        /// <returns></returns> 
        public static T JsonToObj<T>(string jsonstr)
        {
            try
            {
                JavaScriptSerializer jss = new JavaScriptSerializer();
                T t = jss.Deserialize<T>(jsonstr);
                return t;
            }
            catch (Exception exp)
            {
                // A parse failure is only written to the console and is never rethrown. Callers
                // then get default(T), which is null for classes and 0 for int, so they must check
                // for it.
                Console.WriteLine(exp.ToString());
            }
            return default(T);
        }


    }
}
