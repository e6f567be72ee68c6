/*
 * Shows the operation log in a borderless form holding a read-only, full-row-select grid with time
 * and content columns. On Load it asks LoginCheck for the log entries and adds one grid row per
 * entry, in the order they are returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using bll;
using model;

namespace JalvoVio
{
    /// <summary>
    /// 操作日志：当前用户的操作日志，新的在前，打开时读出
    /// </summary>
    public class OperationLog : Form
    {
        public delegate void LoadDataDelegate(bool startLoadData);
        public LoadDataDelegate loadData;
        private DataGridView LogContext;

        public OperationLog()
        {
            Text = "操作日志";
            // Borderless, so the form shows no title bar of its own; Text is set but not displayed
            // as a caption.
            FormBorderStyle = FormBorderStyle.None;
            LogContext = new DataGridView();
            LogContext.AllowUserToAddRows = false;
            LogContext.BackgroundColor = Color.White;
            LogContext.Dock = DockStyle.Fill;
            LogContext.ReadOnly = true;
            LogContext.RowHeadersVisible = false;
            LogContext.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Rows are added by position, so the values in Rows.Add must follow this column order:
            // time first, then content.
            LogContext.Columns.Add("AddTime", "时间");
            LogContext.Columns.Add("Content", "内容");
            LogContext.Columns[0].Width = 150;
            LogContext.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Controls.Add(LogContext);
            // Wired in the constructor, so the grid is filled when the form loads.
            Load += new EventHandler(OperationLog_Load);
        }

        private void OperationLog_Load(object sender, EventArgs e)
        {
            foreach (LogModel m in new LoginCheck().GetOperateLog())
            {
                // HH is the 24-hour clock, so an afternoon entry shows 14 rather than 02, with
                // seconds included.
                LogContext.Rows.Add(m.AddTime.ToString("yyyy-MM-dd HH:mm:ss"), m.Content);
            }
        }
    }
}
