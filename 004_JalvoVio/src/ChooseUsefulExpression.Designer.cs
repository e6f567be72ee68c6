using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
namespace JalvoVio
{
    partial class ChooseUsefulExpression
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("全部分组");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseUsefulExpression));
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.MessageContext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tvGroup = new System.Windows.Forms.TreeView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panelMainTool.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Size = new System.Drawing.Size(667, 29);
            // 
            // lblMainMini
            // 
            this.lblMainMini.Location = new System.Drawing.Point(607, 0);
            // 
            // lblMainClose
            // 
            this.lblMainClose.Location = new System.Drawing.Point(641, 0);
            this.lblMainClose.Size = new System.Drawing.Size(26, 23);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 449);
            this.panel4.Size = new System.Drawing.Size(665, 2);
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvData.ColumnHeadersHeight = 25;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MessageContext});
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(199)))), ((int)(((byte)(231)))));
            this.dgvData.Location = new System.Drawing.Point(2, 2);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersVisible = false;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvData.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvData.RowTemplate.Height = 23;
            this.dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.Size = new System.Drawing.Size(475, 396);
            this.dgvData.TabIndex = 4;
            this.dgvData.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.LogContext_CellMouseDoubleClick);
            this.dgvData.Paint += new System.Windows.Forms.PaintEventHandler(dgvData_Paint);
            // 
            // MessageContext
            // 
            this.MessageContext.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MessageContext.HeaderText = "短语内容";
            this.MessageContext.Name = "MessageContext";
            this.MessageContext.ReadOnly = true;
            // 
            // tvGroup
            // 
            this.tvGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.tvGroup.ItemHeight = 25;
            this.tvGroup.LabelEdit = true;
            this.tvGroup.Location = new System.Drawing.Point(12, 31);
            this.tvGroup.Name = "tvGroup";
            treeNode1.Name = "AllGroups";
            treeNode1.Text = "全部分组";
            this.tvGroup.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tvGroup.Size = new System.Drawing.Size(162, 398);
            this.tvGroup.TabIndex = 3;
            this.tvGroup.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            this.panel5.Controls.Add(this.dgvData);
            this.panel5.Location = new System.Drawing.Point(183, 31);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(477, 398);
            this.panel5.TabIndex = 26;
            // 
            // ChooseUsefulExpression
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(669, 451);
            this.Controls.Add(this.tvGroup);
            this.Controls.Add(this.panel5);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ChooseUsefulExpression";
            this.ShowInTaskbar = false;
            this.Text = "选择常用短语";
            this.Load += new System.EventHandler(this.UsefulExpression_Load);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.panel5, 0);
            this.Controls.SetChildIndex(this.tvGroup, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.panelMainTool.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DataGridView dgvData;
        public TreeView tvGroup;
        private DataGridViewTextBoxColumn MessageContext;
        private Panel panel5;




    }
}
