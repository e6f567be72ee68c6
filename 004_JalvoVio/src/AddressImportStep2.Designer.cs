namespace JalvoVio
{
    partial class AddressImportStep2
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvField = new System.Windows.Forms.DataGridView();
            this.Cchk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CDB = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvField)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvField
            // 
            this.dgvField.AllowUserToAddRows = false;
            this.dgvField.BackgroundColor = System.Drawing.Color.White;
            this.dgvField.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvField.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvField.ColumnHeadersHeight = 25;
            this.dgvField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Cchk,
            this.CFile,
            this.CDB});
            this.dgvField.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvField.EnableHeadersVisualStyles = false;
            this.dgvField.GridColor = System.Drawing.Color.FromArgb(156, 199, 231);
            this.dgvField.Location = new System.Drawing.Point(3, 17);
            this.dgvField.Name = "dgvField";
            this.dgvField.RowHeadersVisible = false;
            rowsStyle.SelectionBackColor = System.Drawing.Color.Gainsboro;
            rowsStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvField.RowsDefaultCellStyle = rowsStyle;
            this.dgvField.RowTemplate.Height = 23;
            this.dgvField.Size = new System.Drawing.Size(538, 237);
            this.dgvField.TabIndex = 1;
            this.dgvField.Paint += new System.Windows.Forms.PaintEventHandler(this.dgvField_Paint);
            // 
            // Cchk
            // 
            this.Cchk.FillWeight = 121.8274F;
            this.Cchk.HeaderText = "";
            this.Cchk.Name = "Cchk";
            this.Cchk.Width = 30;
            // 
            // CFile
            // 
            this.CFile.FillWeight = 89.0863F;
            this.CFile.HeaderText = "文件字段";
            this.CFile.Name = "CFile";
            this.CFile.ReadOnly = true;
            this.CFile.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CFile.Width = 200;
            // 
            // CDB
            // 
            this.CDB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CDB.FillWeight = 89.0863F;
            this.CDB.HeaderText = "数据库字段";
            this.CDB.Name = "CDB";
            this.CDB.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CDB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgvField);
            this.groupBox1.Location = new System.Drawing.Point(12, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 257);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "映射字段";
            // 
            // AddressImportStep2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(568, 274);
            this.Controls.Add(this.groupBox1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("SimSun", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddressImportStep2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.AddressImportStep2_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvField)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvField;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Cchk;
        private System.Windows.Forms.DataGridViewTextBoxColumn CFile;
        private System.Windows.Forms.DataGridViewComboBoxColumn CDB;
    }
}
