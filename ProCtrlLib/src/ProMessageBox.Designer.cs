namespace ProCtrlLib
{
    partial class ProMessageBox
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProMessageBox));
            this.lvwInfo = new System.Windows.Forms.ListView();
            this.colmsg = new System.Windows.Forms.ColumnHeader();
            this.contexMnuInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuClearInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuExportInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.imgInfo = new System.Windows.Forms.ImageList(this.components);
            this.SaveInfo = new System.Windows.Forms.SaveFileDialog();
            this.contexMnuInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwInfo
            // 
            this.lvwInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvwInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colmsg});
            this.lvwInfo.ContextMenuStrip = this.contexMnuInfo;
            this.lvwInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwInfo.FullRowSelect = true;
            this.lvwInfo.Location = new System.Drawing.Point(0, 0);
            this.lvwInfo.MultiSelect = false;
            this.lvwInfo.Name = "lvwInfo";
            this.lvwInfo.Size = new System.Drawing.Size(599, 409);
            this.lvwInfo.SmallImageList = this.imgInfo;
            this.lvwInfo.TabIndex = 0;
            this.lvwInfo.UseCompatibleStateImageBehavior = false;
            this.lvwInfo.View = System.Windows.Forms.View.SmallIcon;
            // 
            // colmsg
            // 
            this.colmsg.Text = "";
            this.colmsg.Width = 592;
            // 
            // contexMnuInfo
            // 
            this.contexMnuInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuClearInfo,
            this.cmnuExportInfo});
            this.contexMnuInfo.Name = "contextMenuStrip1";
            this.contexMnuInfo.Size = new System.Drawing.Size(119, 48);
            // 
            // cmnuClearInfo
            // 
            this.cmnuClearInfo.Name = "cmnuClearInfo";
            this.cmnuClearInfo.Size = new System.Drawing.Size(118, 22);
            this.cmnuClearInfo.Text = "清空信息";
            this.cmnuClearInfo.Click += new System.EventHandler(this.cmnuClearInfo_Click);
            // 
            // cmnuExportInfo
            // 
            this.cmnuExportInfo.Enabled = false;
            this.cmnuExportInfo.Name = "cmnuExportInfo";
            this.cmnuExportInfo.Size = new System.Drawing.Size(118, 22);
            this.cmnuExportInfo.Text = "导出信息";
            this.cmnuExportInfo.Click += new System.EventHandler(this.cmnuExportInfo_Click);
            // 
            // imgInfo
            // 
            this.imgInfo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgInfo.ImageStream")));
            this.imgInfo.TransparentColor = System.Drawing.Color.Transparent;
            this.imgInfo.Images.SetKeyName(0, "Info.bmp");
            this.imgInfo.Images.SetKeyName(1, "System1.bmp");
            this.imgInfo.Images.SetKeyName(2, "B910.bmp");
            this.imgInfo.Images.SetKeyName(3, "Disk6.bmp");
            this.imgInfo.Images.SetKeyName(4, "Find9.bmp");
            this.imgInfo.Images.SetKeyName(5, "Edit9.bmp");
            // 
            // SaveInfo
            // 
            this.SaveInfo.Filter = "文本文件(*.txt)|*.txt";
            // 
            // ProMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvwInfo);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "ProMessageBox";
            this.Size = new System.Drawing.Size(599, 409);
            this.contexMnuInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView lvwInfo;
        private System.Windows.Forms.ColumnHeader colmsg;
        private System.Windows.Forms.SaveFileDialog SaveInfo;
        private System.Windows.Forms.ImageList imgInfo;
        private System.Windows.Forms.ContextMenuStrip contexMnuInfo;
        private System.Windows.Forms.ToolStripMenuItem cmnuClearInfo;
        private System.Windows.Forms.ToolStripMenuItem cmnuExportInfo;
    }
}
