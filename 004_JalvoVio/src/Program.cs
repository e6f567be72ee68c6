/*
 * Main sets the global user id from the first command-line argument, or from the system user name
 * when none is given. It then loads parameters through SParamsDAL and runs Form3 as the main
 * window.
 */
using System;
using System.Windows.Forms;
using dal;
using model;

namespace JalvoVio
{
    static class Program
    {
        /// <summary>
        /// 用户为第一个参数，没有时为系统用户名；读取参数后打开主窗口
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GlobalModel.UserId = args.Length > 0 ? args[0] : Environment.UserName;
            new SParamsDAL().GetParams();
            Application.Run(new Form3());
        }
    }
}
