/*
 * Lists files from a chosen folder or dropped onto the grid, lets the user tag and check them, and
 * writes the checked ones to text files. Each file becomes a Reference, stored in _references
 * under its FullFileName and shown as one grid row whose RefFullFileName cell holds the same key.
 * Handlers that change a row's check state, author, year or type write both the grid cell and the
 * dictionary entry, found through that cell, so the two copies agree. The status bar counts
 * checked rows from the grid, while the export and query builders read IsChecked from the
 * dictionary. This form hides the form that opened it while it is shown and shows it again when
 * closed.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Util;
using EndNoteHelper.ReferenceEntities;

namespace EndNoteHelper
{
    /// <summary>
    /// 文献列表类
    /// </summary>
    public partial class GetReferenceListFromDirectory : Form
    {
        /// <summary>
        /// Hidden when this form is first shown and shown again when it closes, so it must not be
        /// null.
        /// </summary>
        private Form _creator;                   // 创建此对话框的主窗体

        /// <summary>
        /// Keyed by Reference.FullFileName, which keeps each file in the list at most once; grid
        /// rows find their entry through the RefFullFileName cell.
        /// </summary>
        private IDictionary<string, Reference> _references 
            = new Dictionary<string, Reference>(); // 从目录读取的文件集合

        public GetReferenceListFromDirectory(Form creator)
        {
            // Must run first, because every control this form reads or writes is created here.
            InitializeComponent();

            _creator = creator;
        }

        #region 界面功能函数
        // 选择文献所在文件夹
        private void BtnSelectSourceDirectory_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.Description = "请选择文献所在目录";
            folderBrowserDialog.ShowNewFolderButton = false;
            // Starts the browser at whatever path is already typed, trimmed of spaces.
            folderBrowserDialog.SelectedPath = TxtSourceDirectory.Text.Trim();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                TxtSourceDirectory.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// 设置界面状态栏中的信息
        /// </summary>
        private void SetReferencesInformation()
        {
            // Rows.Count is the full list size, because AllowUserToAddRows is off and so there is
            // no blank new row to subtract.
            int refCount = DgvReferences.Rows.Count;
            int checkCount = 0;

            checkCount=GetCountOfSelected();

            // With 12 rows of which 5 are checked, the status bar reports 12 found and 5 selected.
            SiInformation.Text = String.Concat("共找到文献 ", refCount, " 篇， 已选中 ", checkCount, " 篇。");
        }
        
        // 导出文献
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The selection is counted from the grid cells here, but the lines to export are taken
            // from IsChecked in the dictionary below.
            if (GetCountOfSelected() == 0)
            {
                MessageBox.Show("请选择要导出的文献。",
                                 "提示",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
                return;
            }

            StringBuilder strBuilder = new StringBuilder();
            int count = 0;

            foreach (KeyValuePair<string, Reference> item in _references)
            {
                if (item.Value.IsChecked)
                {
                    // Each checked reference adds its ExportFormatted text as one line, in
                    // dictionary order.
                    strBuilder.AppendLine(item.Value.ExportFormatted());
                    count++;
                }
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Refworks题录(*.txt)|*.txt";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.Title = "导出Refworks题录";
            // The suggested file name carries the count, so 3 checked references give a name
            // ending in "_3篇".
            saveFileDialog.FileName = "Refowks题录_" + count + "篇";

            if (DialogResult.Cancel == saveFileDialog.ShowDialog())
            {
                return;
            }

            // OpenFile opens the path the user picked; the text is written as UTF-8 and the writer
            // is closed right after.
            Stream stream = saveFileDialog.OpenFile();
            StreamWriter streamWriter = new StreamWriter(stream, Encoding.UTF8);

            streamWriter.Write(strBuilder.ToString());
            streamWriter.Close();

            MessageBox.Show("成功导出 " + count + " 条文献题录。",
                            "提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }

        // 单元格的数值发生变化
        private void DgvReferences_CellValueChanged(object sender,
                                                    DataGridViewCellEventArgs e)
        {
            // Column 0 is RefCheck, the first column added to the grid, so only check changes in
            // real rows refresh the status bar; header events have RowIndex -1.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0)
            {
                SetReferencesInformation();
            }
        }

        // 使单元格选中状态变化立即被响应
        private void DgvReferences_CurrentCellDirtyStateChanged(object sender,
                                                                EventArgs e)
        {
            // Commits the pending cell value at once, so CellValueChanged fires as soon as the
            // cell changes rather than when the cell loses focus.
            if (DgvReferences.IsCurrentCellDirty)
            {
                DgvReferences.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
            
        }
        #endregion

        #region 数据库、表格相关函数

        // 用文献集合填充Dgv文献列表
        private void FillDgvReferences(IDictionary<string, Reference> referenceFiles)
        {
            // 清空Grid行
            DgvReferences.Rows.Clear();

            // 列出所有文件
            foreach (KeyValuePair<string, Reference> referenceFile in referenceFiles)
            {
                // Rows appear in the dictionary's enumeration order, and each row's check state
                // comes from the reference's IsChecked.
                AddFileRowToDgv(referenceFile.Value);
            }

            // Refreshes the counts after rebuilding, which also resets them to zero when the
            // dictionary is empty.
            SetReferencesInformation();
        }

        // 添加一行信息到DgvReferences (文献列表DataGridView)
        private void AddFileRowToDgv(Reference reference)
        {
            // Rows.Add(1) adds a single empty row and returns its index, which is used to fill the
            // cells by column name.
            int index = DgvReferences.Rows.Add(1);

            // Attaches the Reference object to the row.
            DgvReferences.Rows[index].Tag = reference;

            DgvReferences["RefAuthor", index].Value = reference.Authors;
            DgvReferences["RefTitle", index].Value = reference.Title;
            DgvReferences["RefType", index].Value = reference.ReferenceType;
            DgvReferences["RefYear", index].Value = reference.Year;
            // Shown as type followed by the extension in brackets, so type "A" with extension "B"
            // shows as "A(B)".
            DgvReferences["RefFileType", index].Value = reference.FileType + "(" + reference.FileExtention + ")";
            // The check column uses "1" and "0" as its true and false values, matching TrueValue
            // and FalseValue set on RefCheck.
            DgvReferences["RefCheck", index].Value = reference.IsChecked ? "1" : "0";
            DgvReferences["RefFilePath", index].Value = reference.FilePath;
            DgvReferences["RefFullFileName", index].Value = reference.FullFileName;
        }

        // 查找指定目录下的所有文件，加入文献集合
        private void GetReferenceFiles(IDictionary<string, Reference> references,
                                       string referenceDirectoryPath,
                                       bool recursive)
        {
            // Lists only the files directly in this folder; subfolders are visited below when
            // recursive is true.
            DirectoryInfo directoryInfo = new DirectoryInfo(referenceDirectoryPath);

            foreach (FileInfo fileInfo in directoryInfo.GetFiles())
            {
                Reference reference = new Reference(fileInfo.FullName);

                // A file already in the dictionary keeps its existing entry, along with its check
                // state and edits, so scanning the same folder twice adds nothing new.
                if (!references.ContainsKey(reference.FullFileName))
                {
                    references.Add(reference.FullFileName, reference);
                }
            }

            // 递归查找子文件夹
            if (recursive)
            {
                // GetDirectories returns an array, which is used here through IList.
                IList<DirectoryInfo> subDirectoryList = directoryInfo.GetDirectories();

                if (subDirectoryList.Count != 0)
                {
                    foreach (DirectoryInfo subDirectoryInfo in subDirectoryList)
                    {
                        // Only the calls for subfolders are wrapped, so an unreadable subfolder is
                        // skipped along with everything under it; errors on the starting folder
                        // reach the caller.
                        try
                        {
                            GetReferenceFiles(references,
                                              subDirectoryInfo.FullName,
                                              recursive);
                        }
                        catch (UnauthorizedAccessException)
                        {
                            // 跳过没有权限读取的子文件夹
                        }
                    }
                }
            }
        }

        // 获得选中文献的数目
        private int GetCountOfSelected()
        {
            int checkCount = 0;

            foreach (DataGridViewRow dgvr in DgvReferences.Rows)
            {
                // A null cell counts as unchecked; only the string "1" counts as checked.
                if (dgvr.Cells["RefCheck"].Value != null
                    && dgvr.Cells["RefCheck"].Value.ToString() == "1")
                {
                    checkCount++;
                }
            }

            return checkCount;
        }

        #endregion

        #region 界面事件函数

        /// <summary>
        /// 查找文献事件
        /// </summary>
        private void BtnFindReferences_Click(object sender, EventArgs e)
        {
            // The path is trimmed before both checks, so input that is only spaces counts as
            // empty.
            if (string.IsNullOrEmpty(TxtSourceDirectory.Text.Trim()) || !Directory.Exists(TxtSourceDirectory.Text.Trim()))
            {
                MessageBox.Show("指定的文献目录文件不存在。请核对后再试。",
                                "请注意",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                return;
            }

            // When the keep-existing box is unchecked, each search replaces the list; when it is
            // checked, new files are merged in and duplicates are skipped.
            if (!ChkKeepFinded.Checked && _references.Count > 0)
            {
                _references.Clear();
            }

            GetReferenceFiles(_references, TxtSourceDirectory.Text.Trim(), ChkRecursive.Checked);

            // When nothing was found, the grid is still rebuilt so rows from an earlier search are
            // cleared, and then the user is told.
            if (_references.Count == 0)
            {
                FillDgvReferences(_references);
                MessageBox.Show("指定目录中没有文件。请核对后再试。",
                                 "请注意",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
                return;
            }

            FillDgvReferences(_references);
            SetReferencesInformation();
        }

        // 全选
        private void BtnSelectAll_Click(object sender, EventArgs e)
        {
            CheckAllReferences();
        }

        // 选中全部
        private void CheckAllReferences()
        {
            foreach (DataGridViewRow dgvr in DgvReferences.Rows)
            {
                // Writes both the grid cell and the dictionary entry for each row; the status text
                // is left as it is here.
                SetDataGridViewRowCheckState(dgvr, true);
            }
        }

        // 反选
        private void BtnSelectOthers_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in DgvReferences.Rows)
            {
                // Flips each row separately, so with rows checked, unchecked, checked the result
                // is unchecked, checked, unchecked.
                SetDataGridViewRowCheckState(dgvr, !GetDataGridViewRowCheckState(dgvr));
            }
        }

        // 设置行数据中的Check值
        private void SetDataGridViewRowCheckState(DataGridViewRow dgvr, bool checkSate)
        {
            dgvr.Cells["RefCheck"].Value = checkSate ? "1" : "0";
            // The row's RefFullFileName must be a key in _references, otherwise the indexer throws
            // KeyNotFoundException.
            _references[dgvr.Cells["RefFullFileName"].Value.ToString()].IsChecked = checkSate;
        }

        // 获取行数据中的Check值
        private bool GetDataGridViewRowCheckState(DataGridViewRow dgvr)
        {
            // A cell that has never been given a value reads as unchecked.
            if (dgvr.Cells["RefCheck"].Value == null)
            {
                return false;
            }

            return dgvr.Cells["RefCheck"].Value.ToString() == "1";
        }

        #region 拖动目录
        private void DgvReferences_DragEnter(object sender, DragEventArgs e)
        {
            // Only drops that carry file paths are accepted; the Link effect decides which cursor
            // is shown and which effect the drop reports.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }

        private void DgvReferences_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of path strings; any other data skips the whole handler.
            if (e.Data.GetData(DataFormats.FileDrop) is Array droppedItems)
            {
                // Brings this form to the front so the prompts below appear above it after a drop
                // from another window.
                Activate();

                for (int position = 0; position < droppedItems.Length; position++)
                {
                    string path = droppedItems.GetValue(position).ToString();

                    // Anything that is not an existing file is treated as a folder in the else
                    // path below.
                    if (File.Exists(path))
                    {
                        // 如果是个文件

                        Reference reference = new Reference(path);

                        // A file whose path is already listed gets a message instead of a second
                        // entry.
                        if (_references.ContainsKey(path))
                        {
                            AppPrompt.SimplePrompt("以下文件已经添加到文献列表中，不必重复添加。\n" + path);
                        }
                        else
                        {
                            _references.Add(reference.FullFileName, reference);
                        }

                        // Moves on to the next dropped item, so the folder prompt below is never
                        // reached for a file.
                        continue;
                    }

                    // 如果是个目录
                    if (DialogResult.Yes == AppPrompt.PromptForYesNo("待处理目录为：\n" + path + "\n\n是否检索子目录？"))
                    {
                        // For each dropped folder the user chooses whether to include subfolders;
                        // the keep-existing box does not apply, because drops always add to the
                        // list.
                        GetReferenceFiles(_references, path, true);
                    }
                    else
                    {
                        GetReferenceFiles(_references, path, false);
                    }
                }

                // The grid is rebuilt once after all dropped items are processed, not once per
                // item.
                FillDgvReferences(_references);
            }
        }
        #endregion

        #region 右键功能菜单

        // 清空文献列表
        private void BtnClearReference_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == AppPrompt.PromptForYesNo("确定要清空所有文献吗？"))
            {
                // Clears the grid and the dictionary together so neither keeps entries the other
                // lacks.
                DgvReferences.Rows.Clear();
                _references.Clear();
                SetReferencesInformation();
            }
        }

        // 删除选中文献
        private void BtnDeleteReferences_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == AppPrompt.PromptForYesNo("确定要删除所选文献吗？"))
            {
                foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
                {
                    // Removes the dictionary entry by the row's key before the row itself leaves
                    // the grid.
                    _references.Remove(dgvr.Cells["RefFullFileName"].Value.ToString());

                    DgvReferences.Rows.Remove(dgvr);
                }

                SetReferencesInformation();
            }
        }

        // 设置文献类型为JournalArticle
        private void SetReferenceTypeToJournalArticle_Click(object sender, EventArgs e)
        {
            // Updates the visible type cell first, then the matching Reference objects below,
            // using the same selected rows.
            SetColumnValueOfRows(DgvReferences.SelectedRows, "RefType", "Journal");

            foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
            {
                _references[dgvr.Cells["RefFullFileName"].Value.ToString()].ReferenceType = "Journal";
            }
        }

        // 设置文献类型为Thesis
        private void SetReferenceTypeToThesis_Click(object sender, EventArgs e)
        {
            SetColumnValueOfRows(DgvReferences.SelectedRows, "RefType", "Dissertation/Thesis");

            foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
            {
                _references[dgvr.Cells["RefFullFileName"].Value.ToString()].ReferenceType = "Dissertation/Thesis";
            }
        }

        // 设置指定行的指定列的数据
        private void SetColumnValueOfRows(DataGridViewSelectedRowCollection dgvrs,
                                          string colName,
                                          string value)
        {
            // Changes only the grid cells; callers update the dictionary themselves.
            foreach (DataGridViewRow dgvr in dgvrs)
            {
                SetColumnValueOfARow(dgvr, colName, value);
            }
        }

        // 设置指定行的指定列的数据
        private void SetColumnValueOfARow(DataGridViewRow dgvr,
                                          string colName,
                                          string value)
        {
            dgvr.Cells[colName].Value = value;
        }

        // 选中
        private void CmiCheck_Click(object sender, EventArgs e)
        {
            // Unlike the buttons, which act on every row, the menu's check and uncheck items act
            // only on the selected rows.
            foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
            {
                SetDataGridViewRowCheckState(dgvr, true);
            }
        }

        // 不选中
        private void CmiUnCheck_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
            {
                SetDataGridViewRowCheckState(dgvr, false);
            }
        }

        // 设置选中文献的作者
        private void CmiSetAuthor_Click(object sender, EventArgs e)
        {
            // Stops early when nothing is selected, so the input dialog is not shown for nothing.
            if (DgvReferences.SelectedRows.Count == 0)
            {
                AppPrompt.SimplePrompt("没有选中的文献。");
                return;
            }

            InformationGetter informationGetter = new InformationGetter("设置作者", "请输入作者");

            if (DialogResult.OK == informationGetter.ShowDialog())
            {
                foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
                {
                    // The chained assignment stores the entered text on the Reference first and
                    // then shows the same value in the cell.
                    dgvr.Cells["RefAuthor"].Value = _references[dgvr.Cells["RefFullFileName"].Value.ToString()].Authors
                                                  = informationGetter.InfoValue;
                }
            }
        }

        // 设置文献年份
        private void CmiSetReferenceYear_Click(object sender, EventArgs e)
        {
            if (DgvReferences.SelectedRows.Count == 0)
            {
                AppPrompt.SimplePrompt("没有选中的文献。");
                return;
            }

            InformationGetter informationGetter = new InformationGetter("设置年份", "请输入年份");

            if (DialogResult.OK == informationGetter.ShowDialog())
            {
                foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
                {
                    // The year is stored exactly as typed, with no check that it is a number.
                    dgvr.Cells["RefYear"].Value = _references[dgvr.Cells["RefFullFileName"].Value.ToString()].Year
                                                = informationGetter.InfoValue;
                }
            }
        }

        // 输入文献类型
        private void CmiInputRefType_Click(object sender, EventArgs e)
        {
            if (DgvReferences.SelectedRows.Count == 0)
            {
                AppPrompt.SimplePrompt("没有选中的文献。");
                return;
            }

            InformationGetter informationGetter = new InformationGetter("设置文献类型", "请输入文献类型");

            if (DialogResult.OK == informationGetter.ShowDialog())
            {
                foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
                {
                    dgvr.Cells["RefType"].Value = _references[dgvr.Cells["RefFullFileName"].Value.ToString()].ReferenceType
                                                = informationGetter.InfoValue;
                }
            }
        }

        // 单击指定列同步选择状态
        private void DgvReferences_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The check column is read-only, so clicking it does not toggle the box; the toggle
            // happens here on the Reference, and the cell is then set from it.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Flips IsChecked on the dictionary entry; for example, false becomes true, and
                // the cell below then shows "1".
                _references[DgvReferences.Rows[e.RowIndex].Cells["RefFullFileName"].Value.ToString()].IsChecked
                    = !_references[DgvReferences.Rows[e.RowIndex].Cells["RefFullFileName"].Value.ToString()].IsChecked;
                DgvReferences.Rows[e.RowIndex].Cells["RefCheck"].Value
                    = _references[DgvReferences.Rows[e.RowIndex].Cells["RefFullFileName"].Value.ToString()].IsChecked ? "1" : "0";
                SetReferencesInformation();
            }
        }

        // 右键菜单前的处理
        private void DgvReferences_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clears a single existing selection before any click, so right-clicking another row
            // leaves only that row selected for the context menu.
            if (DgvReferences.SelectedRows.Count == 1)
            {
                DgvReferences.SelectedRows[0].Selected = false;
            }

            // A right-click on a real row selects it, so menu commands that act on SelectedRows
            // include the row under the mouse.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                DgvReferences.Rows[e.RowIndex].Selected = true;
            }
        }

        #endregion

        #endregion

        #region 检索条件
        /// <summary>
        /// 把文献的标题生成CNKI专业检索编辑器使用的检索条件
        /// </summary>
        private void BtnCreateQuery_Click(object sender, EventArgs e)
        {
            // Reads the checked count from the grid, while the titles below come from IsChecked on
            // the dictionary entries.
            if (GetCountOfSelected() == 0)
            {
                MessageBox.Show("请选择要生成查询条件的文献。",
                                 "提示",
                                 MessageBoxButtons.OK,
                                 MessageBoxIcon.Information);
                return;
            }

            StringBuilder strBuilder = new StringBuilder();
            int count = 0;

            foreach (KeyValuePair<string, Reference> item in _references)
            {
                if (item.Value.IsChecked)
                {
                    // Each checked title becomes a line that starts with "OR " followed by a title
                    // condition using the title text as stored.
                    strBuilder.AppendLine("OR 题名='%" + item.Value.Title + "'");
                    count++;
                }
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "CNKI专业检索条件(*.txt)|*.txt";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.Title = "导出CNKI专业检索条件";
            saveFileDialog.FileName = "CNKI专业检索_" + count + "篇";

            if (DialogResult.Cancel == saveFileDialog.ShowDialog())
            {
                return;
            }

            Stream stream = saveFileDialog.OpenFile();
            StreamWriter streamWriter = new StreamWriter(stream, Encoding.UTF8);

            // Substring(3) drops the leading "OR " of the first line only; for titles A and B the
            // text starts with the condition for A, and the line for B keeps its "OR ".
            streamWriter.Write(strBuilder.ToString().Substring(3));
            streamWriter.Close();

            MessageBox.Show("成功生成包含 " + count + " 条文献题名的查询条件。",
                            "提示",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
        }
        #endregion

        #region 帮助
        // 关于
        private void CmiAboutEndNoteHelper_Click(object sender, EventArgs e)
        {
            // Shown as a modal dialog, so this form waits until it is closed.
            AboutEndNoteHelper aboutEndNoteHelper = new AboutEndNoteHelper();
            aboutEndNoteHelper.ShowDialog();
        }
        #endregion

        #region 显示隐藏主窗口
        private void ImportExistedReferenceFiles_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shows the opening form again when this one closes, reversing the Hide done in the
            // Shown handler.
            _creator.Show();
        }

        private void ImportExistedReferenceFiles_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than in the constructor, so the opening form is hidden only
            // once this form is actually on screen.
            _creator.Hide();
        }
        #endregion

    }
}
