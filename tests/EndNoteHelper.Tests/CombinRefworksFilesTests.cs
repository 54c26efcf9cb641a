/*
 * Tests the Refworks merging tool through its form. Each test writes a small Refworks text file
 * and loads it in the tool. It then works the buttons, menus, drops and dialogs and checks the
 * grid columns, the Reference kept in each row's Tag, the attachment list and any files written.
 * The shared sample has two records. The journal record's keywords and abstract each span two
 * lines, and the thesis record's title spans two lines. Later tests check that a file the tool
 * exports can be loaded by the tool again.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EndNoteHelper.ReferenceEntities;
using Xunit;

namespace EndNoteHelper.Tests
{
    // 工具2：合并多份Refworks文件
    public class CombinRefworksFilesTests
    {
        // 一条期刊题录（两行关键词、两行摘要、DS行）和一条学位论文题录
        private const string Refworks = "RT Journal\nA1 张三;李四\nT1 期刊题名\nJF 计算机学报\nYR 2010\nIS 3\nOP 12-18\n"
            + "K1 关键词一;\n关键词二\nAB 摘要第一行\n摘要第二行\nCN 11-1234/TP\nDS CNKI\n"
            + "RT Dissertation/Thesis\nA1 王五\nT1 学位论文\n题名\nYR 2011\nAB 论文摘要\n";

        /// <summary>
        /// Writes the text, by default the shared two-record sample, to refworks.txt and returns
        /// the path, so tests can load it or compare it with the RefworksFile column.
        /// </summary>
        private static string WriteRefworks(string text = Refworks)
        {
            string file = Path.Combine(Ui.TempDir(), "refworks.txt");
            File.WriteAllText(file, text);
            return file;
        }

        // 打开工具和Refworks文件
        private static Form Open(string file)
        {
            Form tool = Ui.Open<CombinRefworksFiles>("BtnCombinRefworksFiles");
            // The path goes into the text box before the find button is clicked, because the tool
            // loads the file named in that box.
            Ui.Find<TextBox>(tool, "TxtRefworksFile").Text = file;
            Ui.Click(tool, "BtnFindReferences");
            return tool;
        }

        private static Reference Row(Form tool, int row)
        {
            // Each row carries its parsed Reference in Tag, which lets tests check fields with no
            // grid column, such as Keywords, CN and Database.
            return (Reference)Ui.Grid(tool).Rows[row].Tag;
        }

        private static List<string> Attachments(Form tool)
        {
            // Returns the shown attachment names in list order.
            return Ui.Find<ListView>(tool, "LvFileAttachments").Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
        }

        // 打开Refworks文件，列出期刊和学位论文题录，显示选中行的摘要
        [Fact]
        public void OpenListsJournalAndThesisRecords()
        {
            string file = WriteRefworks();
            Form tool = Open(file);

            // The thesis title spans two lines, 学位论文 then 题名, and the continuation is joined with
            // no separator into 学位论文题名.
            Assert.Equal(new[] { "期刊题名", "学位论文题名" }, Ui.Column(tool, "RefTitle"));
            Assert.Equal(new[] { "张三;李四", "王五" }, Ui.Column(tool, "RefAuthor"));
            Assert.Equal(new[] { "2010", "2011" }, Ui.Column(tool, "RefYear"));
            Assert.Equal(new[] { "Journal", "Dissertation/Thesis" }, Ui.Column(tool, "RefType"));
            // Each row records the file it came from, so both rows show the same path.
            Assert.Equal(new[] { file, file }, Ui.Column(tool, "RefworksFile"));
            Ui.Select(tool, 0);
            // Carriage returns are removed first so the check holds whether the text box keeps LF
            // or uses CRLF.
            Assert.Equal("摘要第一行\n摘要第二行", Ui.Find<TextBox>(tool, "TxtAbstract").Text.Replace("\r", ""));

            // Appending .无 gives a path that does not exist.
            Ui.Find<TextBox>(tool, "TxtRefworksFile").Text = file + ".无";
            Assert.Equal(new[] { "指定的Refworks格式的文献目录文件不存在。请核对后再试。" }, Ui.Answer(() => Ui.Click(tool, "BtnFindReferences"), "OK"));
        }

        // 续行、DS行读作数据库、没有题录的文件
        [Fact]
        public void ParsingJoinsContinuationLinesReadsDsAsDatabaseAndReportsNoRecords()
        {
            Form tool = Open(WriteRefworks());

            Reference journal = Row(tool, 0);
            // Unlike the title, the continued keywords keep the newline between their two lines.
            Assert.Equal("关键词一;\n关键词二", journal.Keywords);
            Assert.Equal("11-1234/TP", journal.CN);
            Assert.Equal("CNKI", journal.Database);
            Assert.Equal("计算机学报", journal.JournalName);
            Assert.Equal("3", journal.Issue);
            Assert.Equal("12-18", journal.Op);
            Assert.Equal("论文摘要", Row(tool, 1).Abstract);

            // A file with no RT line yields no records.
            string empty = WriteRefworks("不是题录\n");
            Ui.Find<TextBox>(tool, "TxtRefworksFile").Text = empty;
            var messages = Ui.Answer(() => Ui.Click(tool, "BtnFindReferences"), "OK");
            Assert.Equal("未能从指定的文件中找到文献题录信息，请核实该文件是否为Refworks格式的题录文件。\n\n文件名：" + empty, messages.Single());
            // The two rows loaded earlier remain, so a failed load leaves the grid as it was.
            Assert.Equal(2, Ui.Grid(tool).Rows.Count);
        }

        // 拖放多份Refworks文件合并；重复的题名改为“_1”“_2”；再次拖放同一文件时询问
        [Fact]
        public void DroppedFilesAreMergedAndRepeatedTitlesRenamed()
        {
            string first = WriteRefworks();
            // The second file repeats the journal title with another year, which tests renaming on
            // merge.
            string second = WriteRefworks("RT Journal\nT1 期刊题名\nYR 2012\n");
            Form tool = Ui.Open<CombinRefworksFiles>("BtnCombinRefworksFiles");

            Ui.Drop(tool, -1, first, second);
            // Rows follow drop order, and the repeated title gains the suffix _1.
            Assert.Equal(new[] { "期刊题名", "学位论文题名", "期刊题名_1" }, Ui.Column(tool, "RefTitle"));

            Assert.Equal(new[] { "该题录文件已经被添加过一次，是要重复添加吗？" }, Ui.Answer(() => Ui.Drop(tool, -1, second), "No"));
            Assert.Equal(3, Ui.Grid(tool).Rows.Count);
            Ui.Answer(() => Ui.Drop(tool, -1, second), "Yes");
            // Answering Yes adds the record again and the suffix moves on to _2; the year 2012
            // shows that the row came from the second file.
            Assert.Equal("期刊题名_2", Ui.Column(tool, "RefTitle").Last());
            Assert.Equal("2012", Ui.Column(tool, "RefYear").Last());
        }

        // 拖放到行上的文件成为其附件，行外的文件不作附件；拖放的文件夹（不在行上）按题名匹配，未匹配的复制到 EnHelper_未找到题录
        [Fact]
        public void DroppedFilesAndFoldersAreAttached()
        {
            Form tool = Open(WriteRefworks());
            Ui.Find<CheckBox>(tool, "ChkAddFileAttachment").Checked = true;
            string dir = Ui.TempDir("正文.pdf", "folder/学位论文题名.pdf", "folder/无关.pdf");

            Ui.Drop(tool, 0, Path.Combine(dir, "正文.pdf"));
            Ui.Drop(tool, -1, Path.Combine(dir, "正文.pdf"));
            var messages = Ui.Answer(() => Ui.Drop(tool, -1, Path.Combine(dir, "folder")), "OK");

            Assert.Equal("FILE://" + Path.Combine(dir, "正文.pdf") + "\n", Row(tool, 0).FullFileName);
            // 学位论文题名.pdf matches the thesis title exactly, so it becomes the thesis row's
            // attachment.
            Assert.Equal("FILE://" + Path.Combine(dir, "folder", "学位论文题名.pdf") + "\n", Row(tool, 1).FullFileName);
            string bad = Path.Combine(dir, "folder", "EnHelper_未找到题录");
            // The unmatched 无关.pdf is copied into EnHelper_未找到题录 inside the dropped folder, and it
            // is the only file there.
            Assert.Equal(new[] { Path.Combine(bad, "无关.pdf") }, Directory.GetFiles(bad));
            // The summary counts 2 files, 1 matched and 1 not, then names the folder that received
            // the unmatched file.
            Assert.Equal("文件夹：\n  " + Path.Combine(dir, "folder") + "\n下，共有文献 2 篇。\n其中，已匹配题录 1 篇。\n未匹配题录 1 篇。\n未匹配文献已复制到：\n" + bad, messages.Single());
        }

        // 文件名与题名匹配时，题名中的、./-()换成_，空格去掉，不分大小写；全部匹配时不留 EnHelper_未找到题录
        [Fact]
        public void FolderFilesMatchTitlesWithReplacedCharacters()
        {
            // Worked example: the characters - ( ) . / 、 in Deep-Learning (v2).Notes/A、B become _,
            // giving Deep_Learning _v2__Notes_A_B. Removing the space gives
            // Deep_Learning_v2__Notes_A_B, which equals the file name once case is ignored.
            Form tool = Open(WriteRefworks("RT Journal\nT1 Deep-Learning (v2).Notes/A、B\n"));
            Ui.Find<CheckBox>(tool, "ChkAddFileAttachment").Checked = true;
            string dir = Ui.TempDir("DEEP_LEARNING_V2__NOTES_A_B.pdf");

            var messages = Ui.Answer(() => Ui.Drop(tool, 0, dir), "OK");

            Assert.Equal("FILE://" + Path.Combine(dir, "DEEP_LEARNING_V2__NOTES_A_B.pdf") + "\n", Row(tool, 0).FullFileName);
            Assert.False(Directory.Exists(Path.Combine(dir, "EnHelper_未找到题录")));
            // With every file matched, the summary ends at the matched count and has no line about
            // copied files.
            Assert.EndsWith("其中，已匹配题录 1 篇。", messages.Single());
        }

        // 附件栏列出选中行的附件；状态栏显示选中附件的路径；打开、删除、清除附件
        [Fact]
        public void AttachmentPaneListsOpensDeletesAndClears()
        {
            Form tool = Open(WriteRefworks());
            Ui.Find<CheckBox>(tool, "ChkAddFileAttachment").Checked = true;
            string dir = Ui.TempDir("正文.pdf");
            // The second attachment is a shell script that creates a file named opened, so the
            // test can tell that opening really launched it.
            string script = Path.Combine(dir, "open.sh");
            File.WriteAllText(script, "#!/bin/sh\ntouch \"" + dir + "/opened\"\n");
            // The script needs the execute bit to be launched directly, and WaitForExit makes sure
            // chmod has finished before the drop.
            System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
            Ui.Drop(tool, 0, Path.Combine(dir, "正文.pdf"), script);

            // Attachments appear in drop order, each shown by its name without extension, so
            // open.sh reads open.
            Assert.Equal(new[] { "正文", "open" }, Attachments(tool));
            Assert.Equal("FILE://" + Path.Combine(dir, "正文.pdf"), Ui.Status(tool, "SiFullFileName"));

            ListView list = Ui.Find<ListView>(tool, "LvFileAttachments");
            list.Items[1].Selected = true;
            Ui.Menu(tool, "CmiOpenAttachment", "LvFileAttachments");
            // The launched script runs on its own, so the test polls for the marker up to 50
            // times, 100 ms apart, about five seconds in all.
            for (int i = 0; i < 50 && !File.Exists(Path.Combine(dir, "opened")); i++)
            {
                Thread.Sleep(100);
            }
            Assert.True(File.Exists(Path.Combine(dir, "opened")));

            // Deleting removes the selected item, index 1, and leaves only 正文.
            Ui.Menu(tool, "CmiDeleteAttachment", "LvFileAttachments");
            Assert.Equal(new[] { "正文" }, Attachments(tool));
            Ui.Answer(() => Ui.Menu(tool, "CmiClearAttachments"), "Yes");
            Assert.Empty(Attachments(tool));
            // Clearing resets the row's FullFileName to an empty string, not null.
            Assert.Equal("", Row(tool, 0).FullFileName);
        }

        // 设置选中行的作者、年份、文献类型；没有选中时提示
        [Fact]
        public void EditSetsAuthorsYearAndType()
        {
            Form tool = Open(WriteRefworks());
            Ui.Select(tool, 0, 1);

            // The prompt is titled 设置作者, and the typed 赵六 replaces the authors of both selected
            // rows.
            Assert.Equal(new[] { "设置作者" }, Ui.Answer(() => Ui.Menu(tool, "CmiSetAuthor"), "赵六"));
            Ui.Answer(() => Ui.Menu(tool, "CmiSetReferenceYear"), "2020");
            Ui.Menu(tool, "SetReferenceTypeToThesis");
            Assert.Equal(new[] { "赵六", "赵六" }, Ui.Column(tool, "RefAuthor"));
            Assert.Equal(new[] { "2020", "2020" }, Ui.Column(tool, "RefYear"));
            Assert.Equal("Dissertation/Thesis", Row(tool, 0).ReferenceType);
            // Narrowing the selection to row 1 makes the next type change apply to that row alone.
            Ui.Select(tool, 1);
            Ui.Menu(tool, "SetReferenceTypeToJournalArticle");
            Assert.Equal(new[] { "Dissertation/Thesis", "Journal" }, Ui.Column(tool, "RefType"));
            // Changing the type leaves the authors set earlier in place.
            Assert.Equal("赵六", Row(tool, 1).Authors);

            Ui.Grid(tool).ClearSelection();
            Assert.Equal(new[] { "没有选中的文献。" }, Ui.Answer(() => Ui.Menu(tool, "CmiSetReferenceYear"), "OK"));
        }

        // 选中、不选、全选、反选、删除、清空
        [Fact]
        public void CheckUncheckDeleteAndClear()
        {
            Form tool = Open(WriteRefworks());

            // A click on column 0 of row 1 toggles that row's check box, so one of the two rows is
            // checked.
            Ui.Raise(Ui.Grid(tool), "OnCellClick", new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("共找到文献 2 篇， 已选中 1 篇。", Ui.Status(tool));
            Ui.Click(tool, "BtnSelectOthers");
            // Inverting unchecks row 1 and checks row 0.
            Assert.Equal(new[] { "1", "0" }, Ui.Column(tool, "RefCheck"));
            Ui.Select(tool, 1);
            Ui.Menu(tool, "CmiCheck");
            Ui.Select(tool, 0);
            Ui.Menu(tool, "CmiUnCheck");
            // The menu items act on the selected row, which reverses the previous state to 0, 1.
            Assert.Equal(new[] { "0", "1" }, Ui.Column(tool, "RefCheck"));
            Ui.Click(tool, "BtnSelectAll");
            Assert.True(Row(tool, 0).IsChecked);

            // Both rows are checked, yet only row 0 is removed: deletion follows the selection
            // left on row 0, not the check boxes.
            Ui.Answer(() => Ui.Click(tool, "BtnDeleteReferences"), "Yes");
            Assert.Equal(new[] { "学位论文题名" }, Ui.Column(tool, "RefTitle"));
            Ui.Answer(() => Ui.Click(tool, "BtnClearReference"), "No");
            Assert.Single(Ui.Column(tool, "RefTitle"));
            Ui.Answer(() => Ui.Menu(tool, "CmiClearReferences"), "Yes");
            Assert.Equal("共找到文献 0 篇， 已选中 0 篇。", Ui.Status(tool));
        }

        // 导出选中的题录及其附件（期刊和学位论文各有两个附件，一条期刊改为学位论文），本工具可再打开
        [Fact]
        public void ExportedRecordsOpenAgainWithTheSameValues()
        {
            // A third journal record with no authors or year is added and later switched to a
            // thesis, so the export covers a changed type.
            Form tool = Open(WriteRefworks(Refworks + "RT Journal\nT1 改为学位论文\nJF 情报学报\nCN 11-2257/G3\n"));
            Ui.Find<CheckBox>(tool, "ChkAddFileAttachment").Checked = true;
            string dir = Ui.TempDir("正文.pdf", "附录.docx");
            string[] files = { Path.Combine(dir, "正文.pdf"), Path.Combine(dir, "附录.docx") };
            // The same two files go to rows 0 and 1, so each of these rows gets two attachments in
            // the same order.
            Ui.Drop(tool, 0, files);
            Ui.Drop(tool, 1, files);
            Ui.Select(tool, 2);
            Ui.Menu(tool, "SetReferenceTypeToThesis");
            Ui.Click(tool, "BtnSelectAll");
            string export = Path.Combine(Ui.TempDir(), "export.txt");

            Assert.Equal("成功导出 3 条文献题录。", Ui.Answer(() => Ui.Click(tool, "BtnSave"), export, "OK").Last());

            string[] columns = { "RefTitle", "RefAuthor", "RefYear", "RefType", "RefAbstract" };
            // Column values are captured before reloading, so the reloaded export can be compared
            // column by column in the same row order.
            var expected = columns.Select(c => Ui.Column(tool, c)).ToList();
            Form again = Open(export);
            Assert.Equal(expected, columns.Select(c => Ui.Column(again, c)));
            string attachments = "FILE://" + files[0] + "\nFILE://" + files[1] + "\n";
            Assert.Equal(new[] { attachments, attachments }, new[] { Row(again, 0).FullFileName, Row(again, 1).FullFileName });
        }

        // 由选中的题名生成CNKI检索条件（按钮和菜单）
        [Fact]
        public void CreateQueryConditionWritesTheCnkiQuery()
        {
            Form tool = Open(WriteRefworks());
            // With nothing checked, the query button asks for a selection before any save path.
            Assert.Equal(new[] { "请选择要生成查询条件的文献。" }, Ui.Answer(() => Ui.Click(tool, "BtnCreateQueryCondition"), "OK"));
            Ui.Click(tool, "BtnSelectAll");
            string dir = Ui.TempDir();

            Ui.Answer(() => Ui.Click(tool, "BtnCreateQueryCondition"), Path.Combine(dir, "a.txt"), "OK");
            Ui.Answer(() => Ui.Menu(tool, "CmiCreateQueryCondition"), Path.Combine(dir, "b.txt"), "OK");

            foreach (string file in new[] { "a.txt", "b.txt" })
            {
                // Both files must match: the first title is bare and each later one starts with
                // OR, and the pattern puts % only before the title.
                Assert.Equal(new[] { "题名='%期刊题名'", "OR 题名='%学位论文题名'" }, File.ReadAllLines(Path.Combine(dir, file)));
            }
        }

        // 行高↑、还原，界面布局切换
        [Fact]
        public void ViewChangesRowHeightAndLayout()
        {
            Form tool = Open(WriteRefworks());
            SplitContainer main = Ui.Find<SplitContainer>(tool, "spcMain");

            Ui.Click(tool, "BtnHeightenRow");
            // Heightening sets every row to 30 pixels, and the default button restores 25.
            Assert.All(Ui.Grid(tool).Rows.Cast<DataGridViewRow>(), r => Assert.Equal(30, r.Height));
            Ui.Click(tool, "BtnDefaultRowHeight");
            Assert.All(Ui.Grid(tool).Rows.Cast<DataGridViewRow>(), r => Assert.Equal(25, r.Height));
            Ui.Click(tool, "BtnChangeUILayout");
            // Each click flips the split orientation, so two clicks bring it back to horizontal.
            Assert.Equal(Orientation.Vertical, main.Orientation);
            Ui.Click(tool, "BtnChangeUILayout");
            Assert.Equal(Orientation.Horizontal, main.Orientation);
        }
    }
}
