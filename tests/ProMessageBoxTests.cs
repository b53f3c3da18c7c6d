/*
 * Runs the same checks against both ProMessageBox controls, ProCtrlLib for part "001" and
 * PorCtrlLib for any other part. Each test first calls Host to put one control on a shown form.
 * The Show, Clear and Export helpers then cast the stored control to its type and call it. The
 * tests reach the inner list and its menu items by child name, so they depend on the names
 * lvwInfo, cmnuExportInfo and cmnuClearInfo. Export tests start a timer through Answer to fill in
 * and click the save dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Mono 的 WinForms 一次只在一个线程上运行窗体 Mono's WinForms wants its forms on one thread at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProMessageBoxTests
{
    /// <summary>
    /// 两个部分的 ProMessageBox 的作业测试：控件放在已显示的宿主窗体上
    /// Tests of the jobs of both parts' ProMessageBox, each on a shown host form.
    /// </summary>
    public class ProMessageBoxTests : IDisposable
    {
        public static TheoryData<string> Parts => new TheoryData<string> { "001", "002" };

        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own host form,
        /// which Dispose releases.
        /// </summary>
        private readonly Form host = new Form();
        private UserControl box;
        private ListView List => (ListView)box.Controls["lvwInfo"];
        private ToolStripItem MenuItem(string name) => List.ContextMenuStrip.Items[name];

        private void Host(string part)
        {
            box = part == "001" ? (UserControl)new ProCtrlLib.ProMessageBox() : new PorCtrlLib.ProMessageBox();
            box.Dock = DockStyle.Fill;
            host.Controls.Add(box);
            host.Show();
        }

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>
        /// The ProCtrlLib control takes its icon as the MsgEnum type, so the int is cast to it; the
        /// PorCtrlLib control takes the int directly.
        /// </summary>
        private void Show(string text, int icon)
        {
            if (box is ProCtrlLib.ProMessageBox pro)
                pro.MessageShow(text, (ProCtrlLib.MsgEnum)icon);
            else
                ((PorCtrlLib.ProMessageBox)box).MessageShow(text, icon);
        }

        private void Clear()
        {
            if (box is ProCtrlLib.ProMessageBox pro)
                pro.ClearInfo();
            else
                ((PorCtrlLib.ProMessageBox)box).ClearInfo();
        }

        private void Export()
        {
            if (box is ProCtrlLib.ProMessageBox pro)
                pro.ExportToTxt();
            else
                ((PorCtrlLib.ProMessageBox)box).ExportToTxt();
        }

        /// <summary>
        /// 应答保存对话框：填入文件名，点保存，确认替换 answers the save dialog: file name, Save, OK to "replace?"
        /// </summary>
        private static System.Windows.Forms.Timer Answer(string path)
        {
            // Where(answered.Add) passes each open form only the first time the timer sees it, so
            // each dialog, and the host form, is handled at most once per timer.
            var answered = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread's message loop, which keeps running while
            // the modal save dialog is open.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(answered.Add).ToList())
                {
                    if (form.Text == "Save As")
                        form.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                    // BeginInvoke queues the click to run after this tick returns; the same code
                    // also clicks OK on the "replace?" confirmation.
                    Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "OK");
                    if (button != null)
                        form.BeginInvoke((Action)button.PerformClick);
                }
            };
            timer.Start();
            // Callers wrap the timer in using, so it is stopped once the export call returns.
            return timer;
        }

        [Theory, MemberData(nameof(Parts))]
        public void ShowAddsTimeStampedItemWithIconFromAnyThread(string part)
        {
            Host(part);
            Assert.False(MenuItem("cmnuExportInfo").Enabled);
            // The window starts a second early, so a timestamp written without fractions of a
            // second still falls inside it.
            DateTime before = DateTime.Now.AddSeconds(-1);

            Show("hello", 2);
            // Neither the empty text nor icon -1 is expected to add an item; the assert below
            // counts only "hello" and "from worker".
            Show("", 3);
            Show("negative", -1);
            var worker = new Thread(() => Show("from worker", 4));
            worker.Start();
            // Pumping messages while waiting lets the worker's call reach the UI thread instead of
            // blocking on it.
            while (!worker.Join(10))
                Application.DoEvents();

            Assert.Equal(2, List.Items.Count);
            // Item text is the timestamp, three spaces, then the message; a limit of 2 keeps any
            // later triple spaces in the message.
            string[] parts = List.Items[0].Text.Split(new[] { "   " }, 2, StringSplitOptions.None);
            Assert.InRange(DateTime.Parse(parts[0]), before, DateTime.Now);
            Assert.Equal("hello", parts[1]);
            Assert.Equal(2, List.Items[0].ImageIndex);
            Assert.EndsWith("   from worker", List.Items[1].Text);
            Assert.Equal(4, List.Items[1].ImageIndex);
            Assert.True(MenuItem("cmnuExportInfo").Enabled);
        }

        [Theory, MemberData(nameof(Parts))]
        public void ClearEmptiesListByMethodAndMenu(string part)
        {
            Host(part);
            Show("one", 0);
            Clear();
            Assert.Empty(List.Items);
            Assert.False(MenuItem("cmnuExportInfo").Enabled);

            Show("two", 0);
            MenuItem("cmnuClearInfo").PerformClick();
            Assert.Empty(List.Items);
            Assert.False(MenuItem("cmnuExportInfo").Enabled);
        }

        [Theory, MemberData(nameof(Parts))]
        public void ExportWritesAndAppendsThenReports(string part)
        {
            Host(part);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            const string header = "====================记录信息====================";
            try
            {
                using (Answer(path))
                    Export();
                // With an empty list, answering the dialog still must not create a file.
                Assert.False(File.Exists(path));

                Show("first", 0);
                Show("second", 1);
                var expected = new List<string> { header, List.Items[0].Text, List.Items[1].Text };
                using (Answer(path))
                    MenuItem("cmnuExportInfo").PerformClick();
                // The file holds the header and the two items; the success line is added after
                // writing, so the list then has 3 items.
                Assert.Equal(expected, File.ReadAllLines(path));
                Assert.Equal(3, List.Items.Count);
                Assert.EndsWith("   信息导出成功", List.Items[2].Text);

                // A second export appends a new header plus every current item, including the
                // earlier success line.
                expected.Add(header);
                expected.AddRange(List.Items.Cast<ListViewItem>().Select(i => i.Text));
                using (Answer(path))
                    Export();
                Assert.Equal(expected, File.ReadAllLines(path));

                // Holding the file open with FileShare.None makes the write fail, which must add a
                // failure line with icon 2.
                using (File.Open(path, FileMode.Open, FileAccess.Read, FileShare.None))
                using (Answer(path))
                    Export();
                Assert.EndsWith("   信息导出失败,具体原因参看系统日志", List.Items[List.Items.Count - 1].Text);
                Assert.Equal(2, List.Items[List.Items.Count - 1].ImageIndex);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void PorListIsEmptiedPastThousandItems()
        {
            Host("002");
            // 1001 items are kept; the next Show empties the list and leaves only the new item.
            for (int i = 1; i <= 1001; i++)
                Show("item " + i, 0);
            Assert.Equal(1001, List.Items.Count);

            Show("next", 1);
            Assert.Single(List.Items);
            Assert.EndsWith("   next", List.Items[0].Text);
        }
    }
}
