/*
 * Holds one template record with its group id, content, column string, product type and creation
 * time as plain properties.
 */
using System;

namespace model
{
    public class TemplateModel
    {
        private int _id;
        private int _groupId;
        private string _content;
        private string _columnStr;
        private int _productType;
        /// <summary>
        /// AddTime is a DateTime, so if it is never set it reads as DateTime.MinValue rather than
        /// null.
        /// </summary>
        private DateTime _addTime;
        public DateTime AddTime { get { return _addTime; } set { _addTime = value; } }
        public int ProductType {get { return _productType; }set { _productType = value; } }
        public string ColumnStr { get { return _columnStr; } set { _columnStr = value; } }
        public string Content { get { return _content; } set { _content = value; } }
        public int GroupId { get { return _groupId; } set { _groupId = value; } }
        public int Id { get { return _id; } set { _id = value; } }
    }
}
