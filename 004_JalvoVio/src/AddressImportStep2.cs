/*
 * Shows a grid that pairs each column name of a DataTable with a database field picked from a
 * drop-down, as the second step of an address import. Init or the Dt setter stores the table. The
 * Load handler styles the grid and then, like Init, clears and rebuilds the drop-down items from
 * AddressBLL.GetFiled and one row per column. Dt must be set before the form loads, and any rows
 * or ticks present before Load are discarded. Callers read the user's choices through FieldRows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using model;
using bll;
namespace JalvoVio
{
    public partial class AddressImportStep2 : Form
    {
        /// <summary>
        /// Source of the file column names, read by both Init and the Load handler to build the
        /// rows.
        /// </summary>
        private DataTable _dt;
        private AddressBLL bll;

        public AddressImportStep2()
        {
            bll = new AddressBLL();
            InitializeComponent();
        }
        /// <summary>
        /// 列头数据表
        /// </summary>
        public DataTable Dt
        {
            get { return _dt; }
            set { _dt = value; }
        }
        /// <summary>
        /// 映射表的行：选中、文件字段、数据库字段
        /// </summary>
        public DataGridViewRowCollection FieldRows
        {
            // Each row holds the check state, the file column name and the chosen database field's
            // Value; the third cell stays empty until the user picks a field.
            get { return dgvField.Rows; }
        }
        /// <summary>
        /// 加载列头数据
        /// </summary>
        /// <param name="dt"></param>
        public void Init(DataTable dt)
        {
            // Clearing first lets Init run again without duplicating rows or fields.
            _dt = dt;
            dgvField.Rows.Clear();
            CDB.Items.Clear();

            List<ComboboxItem> comboxList = bll.GetFiled();
            foreach (ComboboxItem item in comboxList)
            {
                CDB.Items.Add(item);
            }
            // The combo cells show each item's Display and store its Value as the cell value.
            CDB.DisplayMember = "Display";
            CDB.ValueMember = "Value";
            CDB.ToolTipText = "双击选择相应的字段。";
            // Each file column of the table gets one unchecked row with its name.
            for (int i = 0; i < _dt.Columns.Count; i++)
            {
                dgvField.Rows.Add(false, _dt.Columns[i].ColumnName);
            }
        }

        private void AddressImportStep2_Load(object sender, EventArgs e)
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.ForeColor = Color.FromArgb(0, 80, 80, 80);
            headerStyle.BackColor = Color.White;
            foreach (DataGridViewColumn col in dgvField.Columns)
            {
                col.HeaderCell.Style = headerStyle;
            }
            dgvField.Columns[0].Width = dgvField.Width / 3;
            dgvField.Columns[1].Width = dgvField.Width / 3;
            // This overwrites column 1's earlier width with what two thirds leaves after integer
            // division. For a width of 538, column 0 gets 179 and column 1 gets 538 - 358 = 180,
            // while the database column fills the rest.
            dgvField.Columns[1].Width = (dgvField.Width) - (((dgvField.Width / 3) * 2));
            dgvField.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvField.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvField.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            // Rows added by an earlier Init are dropped here and rebuilt below from _dt.
            dgvField.Rows.Clear();
            #region MyRegion
            CDB.Items.Clear();
            List<ComboboxItem> comboxList = bll.GetFiled();
            foreach (ComboboxItem item in comboxList)
            {
                CDB.Items.Add(item);
            }
            CDB.DisplayMember = "Display";
            CDB.ValueMember = "Value";
            CDB.ToolTipText = "双击选择相应的字段。";
            #endregion
            for (int i = 0; i < _dt.Columns.Count; i++)
            {
                dgvField.Rows.Add(false, _dt.Columns[i].ColumnName);
            }
        }
        /// <summary>
        /// DataGridView 画边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvField_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, dgvField.ClientRectangle,
                     Color.FromArgb(156, 199, 231), 1, ButtonBorderStyle.Solid,//左边
                     Color.FromArgb(156, 199, 231), 1, ButtonBorderStyle.Solid,//上边
                     Color.FromArgb(156, 199, 231), 1, ButtonBorderStyle.Solid,//右边
                     Color.FromArgb(156, 199, 231), 1, ButtonBorderStyle.Solid);//底边
        }
    }
}
