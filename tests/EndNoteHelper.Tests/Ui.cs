using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EndNoteHelper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EndNoteHelper.Tests
{
    /// <summary>
    /// 像用户一样操作窗体：从主窗体打开工具，点击按钮，回答模态对话框
    /// </summary>
    static class Ui
    {
        // 从主窗体打开工具
        public static T Open<T>(string button) where T : Form
        {
            FrmMain main = new FrmMain();
            main.Show();
            Click(main, button);
            return Application.OpenForms.OfType<T>().Last();
        }

        public static TControl Find<TControl>(Control form, string name) where TControl : Control
        {
            return (TControl)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
            Application.DoEvents();
        }

        // 点击右键菜单项
        public static void Menu(Control form, string item)
        {
            Find<DataGridView>(form, "DgvReferences").ContextMenuStrip.Items.Find(item, true)[0].PerformClick();
        }

        // 调用按钮到不了的事件处理函数（拖放、单元格单击等）
        public static void Raise(Form form, string handler, EventArgs e)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
        }

        public static void Drop(Form form, int x, int y, params string[] paths)
        {
            Raise(form, "DgvReferences_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, x, y, DragDropEffects.All, DragDropEffects.Link));
        }

        /// <summary>
        /// 执行action，依次回答其间弹出的模态对话框：消息框按答案点击按钮（Yes/No/OK），
        /// 文件对话框和输入框填入答案后确定；多出的对话框被关闭。返回消息框的文本。
        /// </summary>
        public static List<string> Answer(Action action, params string[] answers)
        {
            List<string> messages = new List<string>();
            Queue<string> queue = new Queue<string>(answers);
            Form last = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null || dialog == last)
                {
                    return;
                }
                last = dialog;
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    messages.Add((string)text.GetValue(dialog));
                }
                if (queue.Count == 0)
                {
                    dialog.Close();
                    return;
                }
                string answer = queue.Dequeue();
                Control box = AllControls(dialog).FirstOrDefault(c => c is TextBox || (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList));
                if (box != null)
                {
                    box.Text = answer;
                    ((Button)dialog.AcceptButton).PerformClick();
                }
                else
                {
                    AllControls(dialog).OfType<Button>().First(b => b.Text == answer).PerformClick();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            Assert.Empty(queue);
            return messages;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in AllControls(c))
                {
                    yield return child;
                }
            }
        }

        // 测试数据所在的临时文件夹
        public static string TempDir(params string[] files)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string file in files)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, file)));
                File.WriteAllText(Path.Combine(dir, file), file);
            }
            return dir;
        }
    }
}
