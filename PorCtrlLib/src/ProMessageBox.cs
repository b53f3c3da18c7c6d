/*
 * A WinForms user control that shows a timestamped message log in a list view, each line with an
 * icon, and lets the user clear it or export it to a text file. MessageShow and ClearInfo can be
 * called from any thread: they hand themselves over to the control's thread before touching the
 * list. Every add or clear then calls ItemCountCheck, which keeps the export menu item in step
 * with the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.IO;

namespace PorCtrlLib
{
    /// <summary>
    /// Each value is used as an image index into imgInfo, whose six images are keyed at positions 0
    /// to 5, so a value picks the icon shown beside a message.
    /// </summary>
    public enum MsgEnum
    { 
        Infomation=0,
        Warning=1, 
        Error=2, 
        Save=3, 
        Find=4, 
        Edit=5
    };
    public class ProMessageBox : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// These signatures match MessageShow and ClearInfo, so those methods can re-invoke
        /// themselves on the control's thread.
        /// </summary>
        private delegate void InfoWriteHandle(string text,int MessageIcon);
        private delegate void ClearInfoHandle();


        private System.Windows.Forms.ListView lvwInfo;
        private System.Windows.Forms.ColumnHeader colmsg;
        private System.Windows.Forms.SaveFileDialog SaveInfo;
        private System.Windows.Forms.ImageList imgInfo;
        private System.Windows.Forms.ContextMenuStrip contexMnuInfo;
        private System.Windows.Forms.ToolStripMenuItem cmnuClearInfo;
        private System.Windows.Forms.ToolStripMenuItem cmnuExportInfo;
        private System.ComponentModel.IContainer components = null;

        public ProMessageBox()
        {
            InitializeComponent();
        }
        private void cmnuClearInfo_Click(object sender, EventArgs e)
        {
            ClearInfo();
        }
        public void MessageShow(string text,int MessageIcon)
        {
            if (lvwInfo.InvokeRequired)
            {
                // Invoke blocks the caller until the control's thread has run MessageShow with the
                // same arguments.
                this.Invoke(new InfoWriteHandle(MessageShow),new object[] { text, MessageIcon });
            }
            else
            {
                // When the list holds more than 1000 entries (say 1001), the whole list is emptied
                // before the new line is added, which leaves 1 item.
                if (lvwInfo.Items.Count > 1000)
                    lvwInfo.Items.Clear();
                try
                {
                    if (text != "")
                    {
                        string msg = System.DateTime.Now.ToString() + "   " + text;
                        // A negative icon index adds nothing, but the export menu state is still
                        // refreshed below.
                        if (MessageIcon >= 0)
                            lvwInfo.Items.Add(msg,MessageIcon);
                    }
                    ItemCountCheck();
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }

        }

        public void ClearInfo()
        {
            if (lvwInfo.InvokeRequired)
            {
                this.Invoke(new ClearInfoHandle(ClearInfo), null);
            }
            else
            {
                lvwInfo.Items.Clear();
                ItemCountCheck();
            }
        }
        /// <summary>
        /// Enables the export item only while the list has entries; it starts disabled in
        /// InitializeComponent.
        /// </summary>
        private void ItemCountCheck()
        {
            if (lvwInfo.Items.Count > 0)
                cmnuExportInfo.Enabled = true;
            else
                cmnuExportInfo.Enabled = false;
        }
        public void ExportToTxt()
        {
            if (SaveInfo.ShowDialog() == DialogResult.OK)
            {
                if (lvwInfo.Items.Count > 0)
                {
                    try
                    {
                        StreamWriter sw;
                        string FilePath = SaveInfo.FileName;
                        // If the file already exists, it is appended to, so repeated exports to
                        // one path pile up, each block starting with the header line.
                        if (File.Exists(FilePath))
                        {
                            sw = File.AppendText(FilePath);
                        }
                        else
                        {
                            sw = File.CreateText(FilePath);
                        }
                        using (sw)
                        {
                            sw.WriteLine("====================记录信息====================");
                            for (int i = 0; i < lvwInfo.Items.Count; i++)
                            {
                                sw.WriteLine(lvwInfo.Items[i].Text);
                            }
                        }
                        // The result message goes into the list after the writer is closed, so it
                        // never appears in the exported text.
                        MessageShow("信息导出成功", (int)MsgEnum.Infomation);
                    }
                    catch (System.Exception e)
                    {
                        Console.WriteLine(e.ToString());
                        MessageShow("信息导出失败,具体原因参看系统日志", (int)MsgEnum.Error);
                    }
                }
            }

        }
        private void cmnuExportInfo_Click(object sender, EventArgs e)
        {
            ExportToTxt();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns imgInfo and contexMnuInfo, which were created with it, so
                // disposing it releases both.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProMessageBox));
            this.lvwInfo = new System.Windows.Forms.ListView();
            this.colmsg = new System.Windows.Forms.ColumnHeader();
            this.SaveInfo = new System.Windows.Forms.SaveFileDialog();
            this.imgInfo = new System.Windows.Forms.ImageList(this.components);
            this.contexMnuInfo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnuClearInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnuExportInfo = new System.Windows.Forms.ToolStripMenuItem();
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
            // SaveInfo
            // 
            this.SaveInfo.Filter = "文本文件(*.txt)|*.txt";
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
            // contexMnuInfo
            // 
            this.contexMnuInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnuClearInfo,
            this.cmnuExportInfo});
            this.contexMnuInfo.Name = "contextMenuStrip1";
            this.contexMnuInfo.Size = new System.Drawing.Size(153, 70);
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
            this.cmnuExportInfo.Size = new System.Drawing.Size(152, 22);
            this.cmnuExportInfo.Text = "导出信息";
            this.cmnuExportInfo.Click += new System.EventHandler(this.cmnuExportInfo_Click);
            // 
            // ProMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvwInfo);
            this.Name = "ProMessageBox";
            this.Size = new System.Drawing.Size(599, 409);
            this.contexMnuInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
