/*
 * Holds an integer result code and a message text; Result here is an int, unlike the string in
 * ResultModel, so the two types cannot be swapped.
 */
using System;
using System.Data.OleDb;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;


namespace model
{
    public class HttpResult
    {
        private int result;
        private String msg;
        public int Result { get => result; set => result = value; }
        public String Msg { get => msg; set => msg = value; }
    }
}
