/*
 * Tests the query-condition tool through its form. Titles come from file names in temporary
 * folders, from dropped files and folders, and from pasted clipboard lines. The tests then check
 * the check-box states, the status counts, deleting and clearing, and the query file written for
 * the checked titles. The last test runs once for each of the three tools.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EndNoteHelper.Tests
{
    // 工具1：根据文献题名生成查询条件
    public class CreateQureyConditionTests
    {
        private static Form Find(string dir, bool recursive = false)
        {
            return Ui.Search<CreateQureyCondition>("BtnCreateQureyCondition", dir, recursive);
        }

        // 查找文件夹中的文献，按文件名列出题名
        [Fact]
        public void FindListsEachFileByItsTitle()
        {
            Form tool = Find(Ui.TempDir("甲.pdf", "乙.caj"));

            // Titles are file names without extension, and sorting keeps the check independent of
            // listing order.
            Assert.Equal(new[] { "乙", "甲" }, Ui.Column(tool, "RefTitle").OrderBy(t => t));
            Assert.Equal("共找到文献 2 篇， 已选中 0 篇。", Ui.Status(tool));
        }

        // 查找子目录、保留现有，以及空路径、不存在的文件夹和空文件夹（列表随之清空）
        [Fact]
        public void FindSearchesSubFoldersKeepsOrReplacesAndReportsMistakes()
        {
            string dir = Ui.TempDir("a.pdf", "sub/b.pdf");
            string other = Ui.TempDir("c.pdf");
            Form tool = Find(dir, true);
            Assert.Equal(new[] { "a", "b" }, Ui.Column(tool, "RefTitle").OrderBy(t => t));

            Ui.Find<TextBox>(tool, "TxtSourceDirectory").Text = other;
            Ui.Find<CheckBox>(tool, "ChkKeepFinded").Checked = true;
            Ui.Click(tool, "BtnFindReferences");
            // With keep checked, the second search adds c to a and b instead of replacing them.
            Assert.Equal(new[] { "a", "b", "c" }, Ui.Column(tool, "RefTitle").OrderBy(t => t));

            Ui.Find<CheckBox>(tool, "ChkKeepFinded").Checked = false;
            Ui.Find<CheckBox>(tool, "ChkRecursive").Checked = false;
            Ui.Find<TextBox>(tool, "TxtSourceDirectory").Text = dir;
            Ui.Click(tool, "BtnFindReferences");
            // Turning both options off replaces the list and skips sub, so only a remains.
            Assert.Equal(new[] { "a" }, Ui.Column(tool, "RefTitle"));

            Ui.FindMistakes(tool, dir);
        }

        // 拖放文件和文件夹；已列出的文件提示后跳过，文件夹询问是否检索子目录；已选中的仍选中
        [Fact]
        public void DroppedFilesAndFoldersAreAdded()
        {
            string dir = Ui.TempDir("a.pdf", "sub/b.pdf");
            string file = Path.Combine(Ui.TempDir("c.pdf"), "c.pdf");
            Form tool = Ui.Open<CreateQureyCondition>("BtnCreateQureyCondition");

            // The answers are OK for the duplicate notice and No to searching subfolders, so the
            // folder adds only a and c is listed once.
            var messages = Ui.Answer(() => Ui.Drop(tool, -1, file, file, dir), "OK", "No");

            Assert.Equal(new[] { "a", "c" }, Ui.Column(tool, "RefTitle").OrderBy(t => t));
            Assert.Equal("以下文件已经添加到文献列表中，不必重复添加。\n" + file, messages[0]);
            Assert.Equal("待处理目录为：\n" + dir + "\n\n是否检索子目录？", messages[1]);

            Ui.Click(tool, "BtnSelectAll");
            Ui.Drop(tool, -1, Path.Combine(Ui.TempDir("d.pdf"), "d.pdf"));
            // Rows checked before the drop stay checked, and the new d row starts unchecked.
            Assert.Equal(new[] { "1", "1", "0" }, Ui.Column(tool, "RefCheck"));
            Assert.Equal("共找到文献 3 篇， 已选中 2 篇。", Ui.Status(tool));
        }

        // Ctrl+V 把剪贴板中的每一行作为题名，中文题名不变
        [Fact]
        public void CtrlVPastesEachLineAsATitle()
        {
            Form tool = Ui.Open<CreateQureyCondition>("BtnCreateQureyCondition");
            Clipboard.SetText("中文题名甲\nTitle two\n");

            Ui.Raise(tool, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));

            Assert.Equal(new[] { "中文题名甲", "Title two" }, Ui.Column(tool, "RefTitle"));
            Assert.Equal("共找到文献 2 篇， 已选中 0 篇。", Ui.Status(tool));

            // 行以回车换行结尾时，题名中不留回车
            Clipboard.SetText("Title three\r\nTitle four\r\n");
            Ui.Raise(tool, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
            // Pasted titles are appended to the existing list, and each loses the carriage return
            // before its line feed.
            Assert.Equal(new[] { "中文题名甲", "Title two", "Title three", "Title four" }, Ui.Column(tool, "RefTitle"));
        }

        // 选中、不选、全选、反选，删除和清空前询问
        [Fact]
        public void CheckUncheckDeleteAndClear()
        {
            Form tool = Find(Ui.TempDir("a.pdf", "b.pdf", "c.pdf"));
            DataGridView grid = Ui.Grid(tool);

            Ui.Raise(grid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("共找到文献 3 篇， 已选中 1 篇。", Ui.Status(tool));
            Ui.Click(tool, "BtnSelectOthers");
            // The click checked row 0, so inverting gives 0, 1, 1.
            Assert.Equal(new[] { "0", "1", "1" }, Ui.Column(tool, "RefCheck"));
            Ui.Click(tool, "BtnSelectAll");
            Ui.Select(tool, 1);
            Ui.Menu(tool, "CmiUnCheck");
            Assert.Equal(new[] { "1", "0", "1" }, Ui.Column(tool, "RefCheck"));
            Ui.Menu(tool, "CmiCheck");
            Assert.Equal(new[] { "1", "1", "1" }, Ui.Column(tool, "RefCheck"));

            // Row 1 is still selected, so its title is the one the delete removes, even though all
            // rows are checked.
            string title = Ui.Column(tool, "RefTitle")[1];
            Ui.Answer(() => Ui.Click(tool, "BtnDeleteReferences"), "Yes");
            Assert.DoesNotContain(title, Ui.Column(tool, "RefTitle"));
            Assert.Equal("共找到文献 2 篇， 已选中 2 篇。", Ui.Status(tool));
            Ui.Answer(() => Ui.Menu(tool, "CmiClearReferences"), "No");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(new[] { "确定要清空所有文献吗？" }, Ui.Answer(() => Ui.Click(tool, "BtnClearReference"), "Yes"));
            Assert.Equal("共找到文献 0 篇， 已选中 0 篇。", Ui.Status(tool));
        }

        // 由选中的题名生成SCI检索条件并保存；没有选中时提示
        [Fact]
        public void SaveWritesTheQueryOfTheCheckedTitles()
        {
            Form tool = Find(Ui.TempDir("a.pdf", "b.pdf", "c.pdf"));
            string file = Path.Combine(Ui.TempDir(), "sci.txt");
            // Saving with nothing checked asks for a selection before any save dialog.
            Assert.Equal(new[] { "请选择要生成查询条件的文献。" }, Ui.Answer(() => Ui.Click(tool, "BtnSave"), "OK"));

            Ui.Click(tool, "BtnSelectAll");
            Ui.Find<RadioButton>(tool, "RadSci").Checked = true;
            var messages = Ui.Answer(() => Ui.Click(tool, "BtnSave"), file, "OK");

            Assert.Equal("成功生成包含 3 条文献题名的查询条件。", messages.Last());
            string[] lines = File.ReadAllLines(file);
            // Each line is a prefix, the one-letter title, then two more characters; sorting the
            // titles avoids relying on order.
            Assert.Equal(new[] { "a", "b", "c" }, lines.Select(l => l.Substring(l.Length - 3, 1)).OrderBy(t => t));
            // Only the first line starts with TI=(, and each later one starts with OR TI=(.
            Assert.Equal(new[] { "TI=(", "OR TI=(", "OR TI=(" }, lines.Select(l => l.Substring(0, l.Length - 3)));
        }

        // 每个工具右键菜单中的“关于”显示关于对话框
        [Theory]
        [InlineData("BtnCreateQureyCondition")]
        [InlineData("BtnCombinRefworksFiles")]
        [InlineData("BtnGetReferenceListFromDirectory")]
        public void AboutShowsTheAboutDialog(string button)
        {
            Form tool = Ui.Open<Form>(button);

            // The one dialog expected is titled 关于EndNote助手 and is closed with its 确定 button.
            Assert.Equal(new[] { "关于EndNote助手" }, Ui.Answer(() => Ui.Menu(tool, "CmiAboutEndNoteHelper"), "确定"));
        }
    }
}
