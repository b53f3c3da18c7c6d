/*
 * Shows timestamped messages as rows in a list, each with an icon picked by the message type, and
 * can save those rows to a text file. MessageShow and ClearInfo move onto the UI thread with
 * Invoke when called from another thread. Both then call ItemCountCheck, so the export menu item
 * is enabled only while the list holds rows. ExportToTxt asks for a file name, appends to the file
 * or creates it, and writes a header line and then each row's text. Its success or failure is then
 * reported as a new row in the same list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
namespace ProCtrlLib
{
    /// <summary>
    /// 消息类型枚举
    /// </summary>
    public enum MsgEnum
    {
        /// <summary>
        /// Each member's numeric value, 0 to 5, is used directly as the image index in imgInfo, so
        /// this order must stay in step with the images loaded there.
        /// </summary>
        Infomation,
        Warning,
        Error,
        Save,
        Find,
        Edit
    }
    /// <summary>
    /// 消息展示控件， 信息，警告，错误信息提示控件
    /// </summary>
    [ToolboxBitmap(typeof(ProMessageBox), "ProMessageBox")]
    public partial class ProMessageBox : UserControl
    {
        public ProMessageBox()
        {
            InitializeComponent();
        }
        #region "显示信息"
        /// <summary>
        /// 信息写入委托
        /// </summary>
        /// <param name="text"></param>
        /// <param name="MessageIcon"></param>
        private delegate void InfoWriteHandle(string text, MsgEnum MessageIcon);
        /// <summary>
        /// 显示信息
        /// </summary>
        /// <param name="text">要显示的消息</param>
        /// <param name="MessageIcon">要显示的图标类型</param>
        public void MessageShow(string text, MsgEnum MessageIcon)
        {
            // Invoke is synchronous: a worker thread calling this waits until the UI thread has
            // added the row.
            if (this.lvwInfo.InvokeRequired)
            {
                this.Invoke(new InfoWriteHandle(MessageShow), new object[] { text, MessageIcon });
            }
            else
            {
                try
                {
                    // Empty text adds no row, but the export menu state is still refreshed below.
                    if (text != "")
                    {
                        string strmsg = DateTime.Now.ToString() + "   " + text;
                        // A negative value cast to MsgEnum is dropped here, so no row is added for
                        // it.
                        if ((int)MessageIcon >= 0)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Text = strmsg;
                            item.ImageIndex = (int)MessageIcon;
                            lvwInfo.Items.Add(item);
                            // Scrolls the list so the newest row is always in view.
                            lvwInfo.Items[lvwInfo.Items.Count - 1].EnsureVisible();
                        }
                    }
                    ItemCountCheck();
                }
                catch (Exception ex)
                {
                    // Errors are written only to console output, so the caller is not told that
                    // the message was lost.
                    Console.WriteLine(ex.ToString());
                }
            }
        }
        #endregion
        #region "清空信息"
        /// <summary>
        /// 清空信息委托
        /// </summary>
        private delegate void ClearInfoHandle();
        /// <summary>
        /// 清空信息
        /// </summary>
        public void ClearInfo()
        {
            if (this.lvwInfo.InvokeRequired)
            {
                this.Invoke(new ClearInfoHandle(ClearInfo));
            }
            else
            {
                this.lvwInfo.Items.Clear();
                // This runs on the UI thread after the clear, so a worker thread never touches the
                // list or the menu item.
                ItemCountCheck();
            }
        }
        private void cmnuClearInfo_Click(object sender, EventArgs e)
        {
            ClearInfo();
        }
        #endregion
        #region "信息导出"
        /// <summary>
        /// 信息导出为文本文件
        /// </summary>
        public void ExportToTxt()
        {
            // The dialog opens even when the list is empty; in that case nothing is written and no
            // message is shown.
            if (this.SaveInfo.ShowDialog() == DialogResult.OK)
            {
                if (this.lvwInfo.Items.Count > 0)
                {
                    try
                    {
                        string sfilepath = this.SaveInfo.FileName;
                        StreamWriter swriter;
                        // An existing file is appended to, so repeated exports stack blocks, each
                        // starting with the header line.
                        if (File.Exists(sfilepath))
                        {
                            swriter = File.AppendText(sfilepath); //从Txt文件最后一行开始添加
                        }
                        else
                        {
                            swriter = File.CreateText(sfilepath); //创建Txt文件
                        }
                        // Disposing the writer flushes and closes the file before the result
                        // message is added.
                        using (swriter)
                        {
                            swriter.WriteLine("====================记录信息====================");
                            for (int i = 0; i < this.lvwInfo.Items.Count; i++)
                            {
                                swriter.WriteLine(this.lvwInfo.Items[i].Text);
                            }
                        }
                        // This row is added after writing, so it appears only in a later export.
                        this.MessageShow("信息导出成功", MsgEnum.Infomation);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        this.MessageShow("信息导出失败,具体原因参看系统日志", MsgEnum.Error);
                    }
                }
            }
        }
        /// <summary>
        /// 判断信息框items的数量
        /// </summary>
        private void ItemCountCheck()
        {
            // Only this method changes the export item's Enabled state after start-up, so it must
            // run after every add or clear.
            if (lvwInfo.Items.Count > 0)
            {
                cmnuExportInfo.Enabled = true;
            }
            else
            {
                cmnuExportInfo.Enabled = false;
            }
        }
        private void cmnuExportInfo_Click(object sender, EventArgs e)
        {
            ExportToTxt();
        }
        #endregion
    }
}
