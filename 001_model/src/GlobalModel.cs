/*
 * Holds process-wide settings and session state as static fields that other classes read directly.
 * The business classes use UserId to limit queries to one user, and the send loop reads SendDelay
 * and TopNum. The three connection strings are built once, from the program directory, when the
 * class is first used. NoHTML turns markup into plain text. The parameter fields start at zero or
 * empty until something assigns them.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace model
{
    /// <summary>
    /// 全局设置与当前会话：数据库连接、T_Params 参数、当前用户、文件路径
    /// </summary>
    public static class GlobalModel
    {
        private static string Jet(string file)
        {
            // Each database is an Access file opened through the Jet 4.0 provider. The file sits
            // in App_Data under the application base directory, so the path does not depend on the
            // current working directory.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", file);
        }

        //数据库连接
        public static string Basedbstr = Jet("Base.mdb");
        public static string Datadbstr = Jet("Data.mdb");
        public static string Publicdbstr = Jet("Public.mdb");

        //T_Params 参数
        public static string Version = "";
        public static string UpdateXMLUrl = "";
        public static int RecvDelay;
        public static int StatDelay;
        public static int SendDelay;
        public static int CollectDelay;
        public static int Maxpkgsize;
        public static int TopNum;
        public static int MaxQueue;

        //当前用户
        public static string UserId = "";
        public static OemModel Oemmodel;
        public static int Records;
        public static int Remainder;
        public static bool EnabledSendSms;
        public static bool OnlyVoice;

        //界面之间传递的值
        public static bool KeepTemplateGroupTree;
        public static int reRecord;
        public static string ImportFileName = "";
        public static string SavePath = "";
        public static string FilePath = "";
        public static string CompoundFilePath = "";
        public static string BackFilePath = "";
        public static string ExtendName = "";
        /// <summary>
        /// 下载的背景音乐存放的文件夹：与背景音乐同在程序目录下的 Recording
        /// </summary>
        public static string BackgroundMusic = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Recording");

        /// <summary>
        /// 去掉 html 标签，还原转义字符
        /// </summary>
        public static string NoHTML(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                return "";
            }
            // Script and style blocks are removed together with their content first. The generic
            // tag pattern on the next line would only strip their tags and leave the code text
            // behind. Singleline lets the lazy .*? span line breaks, and \1 makes the closing tag
            // match the opening tag name.
            string text = Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"<[^>]*>", "");
            // Decoding runs after tag removal, so escaped text such as &lt;b&gt; survives as
            // literal text instead of being stripped as a tag. Non-breaking spaces become ordinary
            // spaces before trimming.
            return WebUtility.HtmlDecode(text).Replace('\u00a0', ' ').Trim();
        }
    }
}
