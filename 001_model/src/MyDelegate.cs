/*
 * Groups the delegate signatures used for callbacks such as notifications, grid and tree updates,
 * progress and file import. The class holds no state and only nests these types.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace model
{
    public class MyDelegate
    {
        public delegate void WriteContentHandler(string con);//修改界面用
        public delegate void RecvNotifyHandler(string recvTime, string mobile, string content);
        /// <summary>
        /// Passes the SendTmpModel being submitted together with an int msgid and a submit state,
        /// while ReportNotifyHandler carries msgid as a string.
        /// </summary>
        public delegate void SubmitNotifyHandler(SendTmpModel m,int msgid, int submitState);
        public delegate void ReportNotifyHandler(string msgid, string mobile, string report);
        public delegate void SMSDgvAddRowHandler(List<string> list);//在dgv上添加一行
        public delegate void UpdateProgressHandler(int n);
        public delegate void TreeViewAddHandler(string[] str);//添加树节点
         public delegate void TreeNodeModifyHandler(string[] str);//修改树节点
        /// <summary>
        /// Returns the imported table and also hands back the sheet names through the out array.
        /// </summary>
        public delegate DataTable ImportFileOutSheetHandler(string filepath, out string[] sheet);//导入文件获得sheet名称
        public delegate DataTable ImportFileHandler(string filepath);//导入文件
        public delegate string RequestDelegate(); //声明一个将请求的字符串返回到主线程
        public delegate int ImportAddressHandler(DataTable dt, string  dbFilds, List<string> txtFilds, int groupId, string mobileFild);//导入号码
        public delegate void TempVoidNoparamHandler();
        public delegate void DgvAddRowHandler(string[] str);
        public delegate void DgvDelRowHandler(List<int> ixs);
        public delegate bool ToSpeekDelegate(string txt);  
    }
}
