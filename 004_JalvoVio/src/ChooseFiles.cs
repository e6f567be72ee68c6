/*
 * A folder and file picker dialog: Load fills a tree with a desktop node and one node per drive,
 * and clicking a childless directory node fills it with its subdirectories and the files the mode
 * allows. Each node's Name holds the full path and its Text holds the label, so the confirm button
 * reads the chosen path from the selected node's Name. On confirm the path is checked against the
 * mode, stored, and the form closes. Exceptions in Load and in the click handler are passed to
 * LoginCheck.WriteLog rather than shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using bll;
namespace JalvoVio
{
    /// <summary>
    /// Picker whose behaviour depends on the mode string. "folder" and "save" return a directory.
    /// A comma list such as "xls,txt" lists those file types. A single "mp3" or "mdb" lists that
    /// type. The result goes to FileName and to model.GlobalModel.
    /// </summary>
    public class ChooseFiles : TopBaseForm
    {
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private ButtonEx btSubmit;
        /// <summary>
        /// Stays empty unless a confirm succeeds, because Load clears it each time the form opens.
        /// </summary>
        private string fileName;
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
        /// <summary>
        /// The image indices set here are used by the tree code: 0 drive, 1 folder, 2 Excel, 3 text
        /// and csv, 4 mdb, 5 music.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseFiles));
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btSubmit = new ButtonEx();
            this.panelMainTool.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainTool
            // 
            this.panelMainTool.Size = new System.Drawing.Size(357, 29);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(2, 298);
            // 
            // treeView1
            // 
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(12, 46);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(334, 208);
            this.treeView1.TabIndex = 26;
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "hard.png");
            this.imageList1.Images.SetKeyName(1, "folder.png");
            this.imageList1.Images.SetKeyName(2, "excel.png");
            this.imageList1.Images.SetKeyName(3, "txt.png");
            this.imageList1.Images.SetKeyName(4, "mdb.png");
            this.imageList1.Images.SetKeyName(5, "music.png");
            // 
            // btSubmit
            // 
            this.btSubmit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btSubmit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.btSubmit.Location = new System.Drawing.Point(271, 263);
            this.btSubmit.Name = "btSubmit";
            this.btSubmit.Size = new System.Drawing.Size(75, 25);
            this.btSubmit.TabIndex = 27;
            this.btSubmit.Text = "确定";
            this.btSubmit.UseVisualStyleBackColor = true;
            this.btSubmit.Click += new System.EventHandler(this.btSubmit_Click);
            // 
            // ChooseFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 300);
            this.Controls.Add(this.btSubmit);
            this.Controls.Add(this.treeView1);
            this.Name = "ChooseFiles";
            this.ShowInTaskbar = false;
            this.Text = "ChooseFiles";
            this.Load += new System.EventHandler(this.ChooseFiles_Load);
            this.Controls.SetChildIndex(this.treeView1, 0);
            this.Controls.SetChildIndex(this.panelMainTool, 0);
            this.Controls.SetChildIndex(this.panel4, 0);
            this.Controls.SetChildIndex(this.btSubmit, 0);
            this.panelMainTool.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns imageList1, so the Dispose override frees the image list through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The parameterless constructor leaves this as "", so clicks list only directories and
        /// confirm takes the file branch.
        /// </summary>
        private string mode = "";

        public ChooseFiles()
        {
            InitializeComponent();
        }

        public ChooseFiles(string mode)
        {
            this.mode = mode;
            InitializeComponent();
        }




        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        private void ChooseFiles_Load(object sender, EventArgs e)
        {
            try
            {
                // Resets both outputs so a caller that reads them after the dialog closes without
                // a confirm gets "".
                model.GlobalModel.ImportFileName = "";
                FileName = "";
                //拿到本地磁盘集合
                DriveInfo[] folders = DriveInfo.GetDrives();
                string driver = "";
                //在树上添加桌面的节点
                treeView1.Nodes.Add(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "桌面");
                //循环DriveInfo[]集合
                foreach (DriveInfo item in folders)
                {
                    //得到磁盘的名称
                    switch (item.DriveType)
                    {
                        case DriveType.Fixed:
                            // A drive name such as "C:\\" gives "C:" from Substring(0, 2), so the
                            // label becomes "本地磁盘(C:)". Only the default case keeps the full name.
                            driver = "本地磁盘(" + item.Name.Substring(0, 2) + ")";//得到磁盘的名称
                            break;//判断是否是固定模块
                        case DriveType.Removable:
                            driver = "可移动磁盘(" + item.Name.Substring(0, 2) + ")";//得到磁盘的名称
                            break;//判断是否是可移动磁盘
                        case DriveType.CDRom:
                            driver = "DVD驱动器(" + item.Name.Substring(0, 2) + ")";//得到磁盘的名称
                            break;//判断是否是DVD驱动器
                        case DriveType.Network:
                            driver = "网络驱动器(" + item.Name.Substring(0, 2) + ")";//得到磁盘的名称
                            break;//判断是否是网络驱动器
                        default:
                            driver = "未知(" + item.Name + ")";//得到磁盘的名称
                            break;//判断是否是不是以上的驱动器类型
                    }
                    //给集合赋值--给TreeNode赋值
                    treeView1.Nodes.Add(item.Name, driver, 0);
                }
            }
            catch (Exception ex)
            {
                LoginCheck mg = new LoginCheck();
                mg.WriteLog(ex.ToString());
            }
        }

        /// <summary>
        /// A node that already has children only toggles open or closed. A childless node whose
        /// Name is a directory gets loaded. A directory with no matching entries stays childless
        /// and is read again on each click.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Makes the selected node keep its own icon instead of the tree's default
                // SelectedImageIndex of 0.
                e.Node.SelectedImageIndex = e.Node.ImageIndex;
                //判断当前节点是否有节点
                if (e.Node.Nodes.Count > 0)
                {
                    //判断节点是否被点击
                    if (e.Node.Bounds.Contains(e.Location))
                    {
                        //判断节点是否展开
                        if (!e.Node.IsExpanded)
                        {
                            //如果节点收缩则展开节点
                            e.Node.Expand();
                        }
                        else
                        {
                            //如果节点展开则收缩节点
                            e.Node.Collapse();
                        }
                    }
                }
                else//如果没有节点
                {
                    if (Directory.Exists(e.Node.Name))
                    {
                        try
                        {
                            // Loading happens only for clicks inside the node's label bounds. The
                            // Expand after the inner try still runs for any click.
                            if (e.Node.Bounds.Contains(e.Location))
                            {
                                //循环当前文件目录
                                foreach (string item in Directory.GetDirectories(e.Node.Name))
                                {
                                    // The test is a substring match on the whole path. A folder
                                    // named "old.mp3s" contains ".mp3" and is hidden.
                                    if (!item.ToLower().Contains(".txt") &&
                                        !item.ToLower().Contains(".csv") &&
                                        !item.ToLower().Contains(".xls") &&
                                        !item.ToLower().Contains(".xlsx") &&
                                        !item.ToLower().Contains(".mdb") &&
                                        !item.ToLower().Contains(".mp3"))
                                    {
                                        // Example: "C:\\Data\\Reports" becomes a child keyed by
                                        // that full path and labelled "Reports", with the folder
                                        // icon 1.
                                        e.Node.Nodes.Add(item, item.Remove(0, item.LastIndexOf("\\") + 1), 1);
                                    }
                                }
                                // Each comma-separated entry is matched case-insensitively against
                                // "xls", "txt" or "csv". Other entries, or entries with spaces
                                // such as " txt", add nothing. Files appear grouped in the order
                                // the entries are listed.
                                if (mode.Contains(","))
                                {
                                    string[] strs = mode.Split(',');
                                    for (int i = 0; i < strs.Length; i++)
                                    {
                                        if (strs[i].ToLower() == "xls")
                                        {
                                            // "*.xls*" returns .xlsx files too; "*.xls" alone
                                            // does so only on Windows.
                                            foreach (string item in Directory.GetFiles(e.Node.Name, "*.xls*"))
                                            {
                                                e.Node.Nodes.Add(item, Path.GetFileName(item), 2);
                                            }
                                        }
                                        else if (strs[i].ToLower() == "txt")
                                        {
                                            foreach (string item in Directory.GetFiles(e.Node.Name, "*.txt"))
                                            {
                                                e.Node.Nodes.Add(item, Path.GetFileName(item), 3);
                                            }
                                        }
                                        else if (strs[i].ToLower() == "csv")
                                        {
                                            // "csv" files share image 3 with text files.
                                            foreach (string item in Directory.GetFiles(e.Node.Name, "*.csv"))
                                            {
                                                e.Node.Nodes.Add(item, Path.GetFileName(item), 3);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // "folder" and "save" match neither branch here, so in those
                                    // modes only directories are listed.
                                    if (mode.ToLower() == "mp3")
                                    {
                                        foreach (string item in Directory.GetFiles(e.Node.Name, "*.mp3"))
                                        {
                                            e.Node.Nodes.Add(item, Path.GetFileName(item), 5);
                                        }
                                    }
                                    else if (mode.ToLower() == "mdb")
                                    {
                                        foreach (string item in Directory.GetFiles(e.Node.Name, "*.mdb"))
                                        {

                                            e.Node.Nodes.Add(item, Path.GetFileName(item), 4);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoginCheck mg = new LoginCheck();
                            mg.WriteLog(ex.ToString());
                        }
                        //展开点击的节点
                        e.Node.Expand();
                    }
                }
            }
            catch (Exception ex)
            {
                LoginCheck mg = new LoginCheck();
                mg.WriteLog(ex.ToString());
            }
        }

        private void btSubmit_Click(object sender, EventArgs e)
        {
            // With nothing selected, the click is ignored and the dialog stays open.
            if (treeView1.SelectedNode == null)
            {
                return;
            }
            // The mode is compared case-sensitively here, unlike the lowercased checks in the
            // click handler.
            if (mode == "folder")
            {
                string strName = treeView1.SelectedNode.Name;
                // The desktop and drive nodes pass this check too, so a whole drive root can be
                // returned.
                if (System.IO.Directory.Exists(strName))
                {
                    model.GlobalModel.ImportFileName = strName;
                    FileName = strName;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("选择的文件夹不存在!", "提示", MessageBoxButtons.OK);
                }


            }
            else if (mode == "save")
            {
                string strName = treeView1.SelectedNode.Name;
                if (System.IO.Directory.Exists(strName))
                {
                    // Save mode writes SavePath instead of ImportFileName. Both modes set
                    // FileName.
                    model.GlobalModel.SavePath = strName;
                    FileName = strName;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("选择的文件夹不存在!", "提示", MessageBoxButtons.OK);
                }
            }
            else
            {
                string strName = treeView1.SelectedNode.Name;
                // The path is not checked against the mode. Any of these substrings anywhere in
                // the path passes, and a path without them, such as a folder or drive, shows the
                // choose-a-file message.
                if (!strName.ToLower().Contains(".txt") &&
                            !strName.ToLower().Contains(".csv") &&
                            !strName.ToLower().Contains(".xls") &&
                            !strName.ToLower().Contains(".xlsx") &&
                            !strName.ToLower().Contains(".mdb") &&
                            !strName.ToLower().Contains(".mp3"))
                {
                    MessageBox.Show("请选择文件!", "提示", MessageBoxButtons.OK);
                    return;
                }

                // Catches a listed file that has since been deleted or moved, or a directory whose
                // path happened to pass the substring test.
                if (System.IO.File.Exists(strName))
                {
                    model.GlobalModel.ImportFileName = strName;
                    FileName = strName;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("选择的文件不存在!", "提示", MessageBoxButtons.OK);
                }
            }
        }
    }
}
