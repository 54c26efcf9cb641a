/*
 * Drives the application's forms as a user would: it closes leftover forms, opens a tool from a
 * new main form by clicking a named button, fills text and check boxes, clicks buttons and
 * context-menu items, and reads grid columns and status text. Controls are located by name through
 * a nested Controls.Find, so every helper relies on those names existing on the form. Modal
 * dialogs that block a click are answered by Answer, which polls the open forms on a WinForms
 * timer while the blocking call runs. The assembly attribute turns off parallel tests, which
 * matters because these helpers act on the process-wide Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EndNoteHelper.Tests
{
    /// <summary>
    /// 像用户一样操作窗体：从主窗体打开工具，点击按钮，回答模态对话框
    /// </summary>
    static class Ui
    {
        // 关闭上一个测试的窗体，再从主窗体打开工具
        public static T Open<T>(string button) where T : Form
        {
            // ToList copies the collection because Close removes forms from OpenForms during the
            // loop, and Reverse closes the newest forms first.
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
            {
                form.Close();
            }
            FrmMain main = new FrmMain();
            main.Show();
            Click(main, button);
            // Last picks the newest form of type T, which should be the one the click just opened.
            return Application.OpenForms.OfType<T>().Last();
        }

        // 打开工具，查找文件夹中的文献
        public static T Search<T>(string button, string dir, bool recursive) where T : Form
        {
            T tool = Open<T>(button);
            Find<TextBox>(tool, "TxtSourceDirectory").Text = dir;
            Find<CheckBox>(tool, "ChkRecursive").Checked = recursive;
            Click(tool, "BtnFindReferences");
            return tool;
        }

        // 空路径、不存在的文件夹和空文件夹时提示；空文件夹清空列表，全选不出错
        public static void FindMistakes(Form tool, string dir)
        {
            foreach (string path in new[] { " ", Path.Combine(dir, "无") })
            {
                Find<TextBox>(tool, "TxtSourceDirectory").Text = path;
                // Answer returns the text of each dialog it saw, so comparing with a one-element
                // array also asserts that exactly one message box appeared.
                Assert.Equal(new[] { "指定的文献目录文件不存在。请核对后再试。" }, Answer(() => Click(tool, "BtnFindReferences"), "OK"));
            }
            Find<TextBox>(tool, "TxtSourceDirectory").Text = TempDir();
            Assert.Equal(new[] { "指定目录中没有文件。请核对后再试。" }, Answer(() => Click(tool, "BtnFindReferences"), "OK"));
            Assert.Empty(Column(tool, "RefTitle"));
            Click(tool, "BtnSelectAll");
        }

        public static TControl Find<TControl>(Control form, string name) where TControl : Control
        {
            // The search includes nested containers; indexing [0] throws when no control has that
            // name, and the cast throws when its type differs.
            return (TControl)form.Controls.Find(name, true)[0];
        }

        public static void Click(Control form, string button)
        {
            Find<Button>(form, button).PerformClick();
            // DoEvents lets queued window messages run before the caller inspects the form.
            Application.DoEvents();
        }

        // 点击控件的右键菜单项
        public static void Menu(Control form, string item, string control = "DgvReferences")
        {
            ToolStripItemCollection items = Find<Control>(form, control).ContextMenuStrip.Items;
            // Searches the top-level items plus one level of submenus; deeper items are not
            // reached, and First throws when nothing matches.
            items.Cast<ToolStripItem>().Concat(items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())).First(i => i.Name == item).PerformClick();
        }

        public static DataGridView Grid(Control form)
        {
            return Find<DataGridView>(form, "DgvReferences");
        }

        // 文献列表中某一列的值
        public static List<string> Column(Control form, string column)
        {
            // Convert.ToString turns a null cell value into an empty string, so empty cells
            // compare as "".
            return Grid(form).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }

        public static string Status(Control form, string item = "SiInformation")
        {
            return Find<StatusStrip>(form, "Status").Items[item].Text;
        }

        // 只选中指定的行
        public static void Select(Control form, params int[] rows)
        {
            Grid(form).ClearSelection();
            foreach (int row in rows)
            {
                Grid(form).Rows[row].Selected = true;
            }
        }

        // 像WinForms一样引发控件的事件（拖放、单元格单击、按键等）
        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            // Finds the non-public On-event method whose parameter fits the runtime type of e and
            // invokes it on the control, so its handlers run as if WinForms had raised the event.
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
            Application.DoEvents();
        }

        // 把文件或文件夹拖放到文献列表的第row行上
        public static void Drop(Control form, int row, params string[] paths)
        {
            DataGridView grid = Grid(form);
            System.Drawing.Point point = new System.Drawing.Point();
            // A negative row leaves the drop point at screen coordinates (0, 0).
            if (row >= 0)
            {
                // DragEventArgs uses screen coordinates, so the row rectangle is converted first;
                // the point sits 5 pixels in from its left edge at half its height, e.g. a row at
                // Y=100 with height 22 gives Y=111.
                System.Drawing.Rectangle rect = grid.RectangleToScreen(grid.GetRowDisplayRectangle(row, false));
                point = new System.Drawing.Point(rect.X + 5, rect.Y + rect.Height / 2);
            }
            Raise(grid, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, point.X, point.Y, DragDropEffects.All, DragDropEffects.Link));
        }

        /// <summary>
        /// 执行action，依次回答其间弹出的模态对话框：消息框按答案点击按钮（Yes/No/OK），
        /// 文件对话框和输入框填入答案后确定；多出的对话框被关闭。返回消息框的文本（其他对话框为标题）。
        /// </summary>
        public static List<string> Answer(Action action, params string[] answers)
        {
            List<string> messages = new List<string>();
            Queue<string> queue = new Queue<string>(answers);
            Form last = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            // Tick runs on the UI thread from the message loop inside a modal dialog, which is how
            // dialogs opened by action are answered while action is still blocked.
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // last keeps a dialog that is still open on the next tick, 50 ms later, from being
                // handled twice.
                if (dialog == null || dialog == last)
                {
                    return;
                }
                last = dialog;
                // A dialog with a private msgbox_text field reports that text; any other dialog
                // reports its title.
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                messages.Add(text == null ? dialog.Text : (string)text.GetValue(dialog));
                // Once the answers run out, an extra dialog is closed so that action can return
                // instead of waiting forever.
                if (queue.Count == 0)
                {
                    dialog.Close();
                    return;
                }
                string answer = queue.Dequeue();
                // An input dialog is recognised by a text box or an editable combo box, where the
                // answer is typed before the accept button is clicked; otherwise the answer is the
                // caption of the button to press.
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
                // Disposing stops the timer, so it cannot answer dialogs shown by later calls.
                timer.Dispose();
            }
            // Every answer must have been used, so a dialog that was expected but never shown
            // fails the test.
            Assert.Empty(queue);
            return messages;
        }

        /// <summary>
        /// Yields controls depth-first, each parent before its own children.
        /// </summary>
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
            // A random name gives a new folder for each call.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string file in files)
            {
                // Entries may include subfolders, such as "a/b.pdf", whose folders are created
                // first; each file's content is its own relative path.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(dir, file)));
                File.WriteAllText(Path.Combine(dir, file), file);
            }
            return dir;
        }
    }
}
