/*
 * Tests the import tool through its form. The tool lists files found in temporary folders or
 * dropped on it, and edits the authors, year and type of selected rows. It also checks, deletes
 * and clears rows, and exports checked rows as Refworks records with FILE attachments. One test
 * loads such an export in the Refworks merging tool to confirm that both tools read the format the
 * same way.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EndNoteHelper.ReferenceEntities;
using Xunit;

namespace EndNoteHelper.Tests
{
    // 工具3：导入已有文献
    public class GetReferenceListFromDirectoryTests
    {
        private static Form Find(string dir, bool recursive = false)
        {
            return Ui.Search<GetReferenceListFromDirectory>("BtnGetReferenceListFromDirectory", dir, recursive);
        }

        // 查找文件夹中的文件，列出题名、类型、作者、年份、文件类型、所在文件夹；空路径、不存在的文件夹和空文件夹时提示
        [Fact]
        public void FindListsEachFileWithItsColumnsAndReportsMistakes()
        {
            string dir = Ui.TempDir("论文.pdf");
            Form tool = Find(dir);

            DataGridViewRow row = Ui.Grid(tool).Rows.Cast<DataGridViewRow>().Single();
            // A new row defaults to type Journal with no author or year, the file type reads
            // PDF(.pdf), and the path column holds the folder rather than the file.
            Assert.Equal(new object[] { "论文", "Journal", null, null, "PDF(.pdf)", dir },
                new[] { "RefTitle", "RefType", "RefAuthor", "RefYear", "RefFileType", "RefFilePath" }.Select(c => row.Cells[c].Value));
            Assert.Equal("共找到文献 1 篇， 已选中 0 篇。", Ui.Status(tool));

            Ui.FindMistakes(tool, dir);
        }

        // 查找子目录、保留现有，拖放文件和文件夹
        [Fact]
        public void FindAndDropSearchSubFoldersKeepOrReplace()
        {
            string dir = Ui.TempDir("a.pdf", "sub/b.pdf");
            string other = Ui.TempDir("c.pdf", "sub/d.pdf");
            Form tool = Find(dir, true);
            Assert.Equal(new[] { "a", "b" }, Ui.Column(tool, "RefTitle").OrderBy(t => t));

            Ui.Find<CheckBox>(tool, "ChkKeepFinded").Checked = true;
            Ui.Find<CheckBox>(tool, "ChkRecursive").Checked = false;
            Ui.Find<TextBox>(tool, "TxtSourceDirectory").Text = other;
            Ui.Click(tool, "BtnFindReferences");
            // Keep plus a non-recursive search adds only c from the second folder and skips
            // sub/d.pdf.
            Assert.Equal(new[] { "a", "b", "c" }, Ui.Column(tool, "RefTitle").OrderBy(t => t));
            Ui.Find<CheckBox>(tool, "ChkKeepFinded").Checked = false;
            Ui.Click(tool, "BtnFindReferences");
            // Without keep, the same search replaces the list and leaves only c.
            Assert.Equal(new[] { "c" }, Ui.Column(tool, "RefTitle"));

            string file = Path.Combine(dir, "a.pdf");
            // a.pdf is new but c.pdf is already listed; the answers are OK for the duplicate
            // notice and Yes to searching the dropped folder's subfolders.
            var messages = Ui.Answer(() => Ui.Drop(tool, -1, file, Path.Combine(other, "c.pdf"), other), "OK", "Yes");
            // The folder adds d from its subfolder, while c still appears once.
            Assert.Equal(new[] { "a", "c", "d" }, Ui.Column(tool, "RefTitle").OrderBy(t => t));
            Assert.Equal("以下文件已经添加到文献列表中，不必重复添加。\n" + Path.Combine(other, "c.pdf"), messages[0]);
        }

        // 设置选中行的作者、年份、类型；右键单击先选中鼠标下的行，单击列标题不出错
        [Fact]
        public void EditSetsAuthorsYearAndTypeOfTheRightClickedRow()
        {
            Form tool = Find(Ui.TempDir("a.pdf", "b.pdf"));
            DataGridView grid = Ui.Grid(tool);
            Ui.Select(tool, 0);

            // Mono的OnCellMouseDown不处理列标题，直接调用处理程序
            tool.GetType().GetMethod("DgvReferences_CellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tool, new object[] { grid, new DataGridViewCellMouseEventArgs(1, -1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
            // Right-clicking row 1 moves the selection there from row 0, so the edits below reach
            // row 1 only.
            Ui.Raise(grid, "OnCellMouseDown", new DataGridViewCellMouseEventArgs(1, 1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
            Assert.Equal(new[] { 1 }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index));

            Ui.Answer(() => Ui.Menu(tool, "CmiSetAuthor"), "赵六");
            Assert.Equal(new[] { "设置年份" }, Ui.Answer(() => Ui.Menu(tool, "CmiSetReferenceYear"), "2020"));
            Ui.Menu(tool, "SetReferenceTypeToThesis");
            Reference reference = (Reference)grid.Rows[1].Tag;
            Assert.Equal(new[] { "赵六", "2020", "Dissertation/Thesis" }, new[] { reference.Authors, reference.Year, reference.ReferenceType });
            // An unset author may read as null or empty; mapping empty to null lets either form
            // match null.
            Assert.Equal(new[] { null, "赵六" }, Ui.Column(tool, "RefAuthor").Select(a => a == "" ? null : a));
            Assert.Equal(new[] { "Journal", "Dissertation/Thesis" }, Ui.Column(tool, "RefType"));
            Ui.Menu(tool, "SetReferenceTypeToJournalArticle");
            // The row's Reference object itself is changed, so the instance read earlier now shows
            // Journal.
            Assert.Equal("Journal", reference.ReferenceType);

            grid.ClearSelection();
            // With nothing selected, the author menu reports 没有选中的文献。 instead of asking for an
            // author.
            Assert.Equal(new[] { "没有选中的文献。" }, Ui.Answer(() => Ui.Menu(tool, "CmiSetAuthor"), "OK"));
        }

        // 选中、不选、全选、反选、删除、清空
        [Fact]
        public void CheckUncheckDeleteAndClear()
        {
            Form tool = Find(Ui.TempDir("a.pdf", "b.pdf"));

            // Clicking column 0 of row 0 checks that row, one of two.
            Ui.Raise(Ui.Grid(tool), "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("共找到文献 2 篇， 已选中 1 篇。", Ui.Status(tool));
            Ui.Click(tool, "BtnSelectOthers");
            Assert.Equal(new[] { "0", "1" }, Ui.Column(tool, "RefCheck"));
            Ui.Select(tool, 0);
            Ui.Menu(tool, "CmiCheck");
            Ui.Select(tool, 1);
            Ui.Menu(tool, "CmiUnCheck");
            Assert.Equal(new[] { "1", "0" }, Ui.Column(tool, "RefCheck"));
            Ui.Click(tool, "BtnSelectAll");
            Assert.Equal(new[] { "1", "1" }, Ui.Column(tool, "RefCheck"));

            string title = Ui.Column(tool, "RefTitle")[1];
            // Row 1, selected just before, is the one removed, even though both rows are checked.
            Ui.Answer(() => Ui.Menu(tool, "CmiDeleteReferences"), "Yes");
            // The tests don't rely on listing order, so the remaining row is whichever title was
            // not removed.
            Assert.Equal(new[] { title == "a" ? "b" : "a" }, Ui.Column(tool, "RefTitle"));
            Ui.Answer(() => Ui.Click(tool, "BtnClearReference"), "No");
            Assert.Single(Ui.Column(tool, "RefTitle"));
            Ui.Answer(() => Ui.Click(tool, "BtnClearReference"), "Yes");
            Assert.Equal("共找到文献 0 篇， 已选中 0 篇。", Ui.Status(tool));
        }

        // 把选中的文件导出为带附件的Refworks题录，工具2可以打开
        [Fact]
        public void ExportedRecordsCarryTheirFilesAndOpenInCombinRefworksFiles()
        {
            string dir = Ui.TempDir("a.pdf", "b.caj");
            Form tool = Find(dir);
            // Exporting with nothing checked asks for a selection before any save dialog.
            Assert.Equal(new[] { "请选择要导出的文献。" }, Ui.Answer(() => Ui.Click(tool, "BtnSave"), "OK"));
            Ui.Click(tool, "BtnSelectAll");
            // Both rows are selected, so one prompt sets the author and year of each.
            Ui.Select(tool, 0, 1);
            Ui.Answer(() => Ui.Menu(tool, "CmiSetAuthor"), "张三");
            Ui.Answer(() => Ui.Menu(tool, "CmiSetReferenceYear"), "2010");
            string export = Path.Combine(Ui.TempDir(), "export.txt");

            Assert.Equal("成功导出 2 条文献题录。", Ui.Answer(() => Ui.Click(tool, "BtnSave"), export, "OK").Last());
            string text = File.ReadAllText(export);
            foreach (string name in new[] { "a.pdf", "b.caj" })
            {
                string record = "RT Journal\nA1 张三\nT1 " + Path.GetFileNameWithoutExtension(name) + "\nYR 2010\nFILE FILE://" + Path.Combine(dir, name) + "\n";
                Assert.Contains(record, text);
            }

            Form combin = Ui.Open<CombinRefworksFiles>("BtnCombinRefworksFiles");
            Ui.Find<TextBox>(combin, "TxtRefworksFile").Text = export;
            Ui.Click(combin, "BtnFindReferences");
            Assert.Equal(new[] { "a", "b" }, Ui.Column(combin, "RefTitle").OrderBy(t => t));
            Assert.Equal(new[] { "张三", "张三" }, Ui.Column(combin, "RefAuthor"));
            Assert.Equal(new[] { "2010", "2010" }, Ui.Column(combin, "RefYear"));
            Assert.Equal(new[] { "Journal", "Journal" }, Ui.Column(combin, "RefType"));
            Ui.Select(combin, 0);
            ListViewItem attachment = Ui.Find<ListView>(combin, "LvFileAttachments").Items.Cast<ListViewItem>().Single();
            // The attachment's tooltip holds the full file path, and removing its extension must
            // give the folder joined with row 0's title.
            Assert.Equal(Path.Combine(dir, Ui.Column(combin, "RefTitle")[0]), Path.ChangeExtension(attachment.ToolTipText, null));
        }

        // 由选中的题名生成CNKI检索条件（按钮和菜单）；没有选中时提示
        [Fact]
        public void CreateQueryWritesTheCnkiQuery()
        {
            Form tool = Find(Ui.TempDir("a.pdf", "b.pdf"));
            Assert.Equal(new[] { "请选择要生成查询条件的文献。" }, Ui.Answer(() => Ui.Menu(tool, "CmiCreateQueryCondition"), "OK"));
            // Only row 0 is checked, so a.txt holds a single title with no OR line.
            Ui.Raise(Ui.Grid(tool), "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            string title = Ui.Column(tool, "RefTitle")[0];
            string dir = Ui.TempDir();

            Ui.Answer(() => Ui.Click(tool, "BtnCreateQuery"), Path.Combine(dir, "a.txt"), "OK");
            Ui.Click(tool, "BtnSelectAll");
            Ui.Answer(() => Ui.Menu(tool, "CmiCreateQueryCondition"), Path.Combine(dir, "b.txt"), "OK");

            Assert.Equal(new[] { "题名='%" + title + "'" }, File.ReadAllLines(Path.Combine(dir, "a.txt")));
            // With both rows checked, either listing order is accepted, and the second title
            // always starts with OR.
            Assert.Contains(File.ReadAllText(Path.Combine(dir, "b.txt")), new[] { "题名='%a'\nOR 题名='%b'\n", "题名='%b'\nOR 题名='%a'\n" });
        }
    }
}
