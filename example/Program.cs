using System;
using System.Threading;
using System.Windows.Forms;

namespace Example
{
    /// <summary>
    /// 示例：一个窗体承载两个部分的 ProMessageBox
    /// Example: one form hosting the ProMessageBox of both parts.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "ProMessageBox";
            form.Size = new System.Drawing.Size(800, 600);
            ProCtrlLib.ProMessageBox proBox = new ProCtrlLib.ProMessageBox();
            proBox.Dock = DockStyle.Fill;
            PorCtrlLib.ProMessageBox porBox = new PorCtrlLib.ProMessageBox();
            porBox.Dock = DockStyle.Fill;
            // 上下各占一半 each box fills one half
            TableLayoutPanel halves = new TableLayoutPanel();
            halves.Dock = DockStyle.Fill;
            halves.RowCount = 2;
            halves.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            halves.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            halves.Controls.Add(proBox, 0, 0);
            halves.Controls.Add(porBox, 0, 1);
            form.Controls.Add(halves);
            // 窗体显示后由工作线程写入命令行参数 a worker thread writes the arguments once the form is shown
            form.Shown += (sender, e) => new Thread(() =>
            {
                for (int i = 0; i < args.Length; i++)
                {
                    proBox.MessageShow(args[i], (ProCtrlLib.MsgEnum)(i % 6));
                    porBox.MessageShow(args[i], i % 6);
                }
            }).Start();
            Application.Run(form);
        }
    }
}
