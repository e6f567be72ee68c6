/*
 * Carries a numeric result, a message string and a list of strings as lowercase-named properties;
 * data stays null until a list is assigned, because no field has an initializer.
 */
using System;
using System.Collections.Generic;

namespace model
{
    public class DisplayNumData
    {

        private int _result;
        private string _msg;
        private List<String> _data;

        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        public List<String> data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
