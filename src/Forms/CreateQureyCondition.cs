/*
 * Collects references into _references, keyed by full file name, and mirrors each one as a row of
 * DgvReferences. References come from scanning a directory, from files or folders dropped on the
 * grid, or from title lines pasted with Ctrl+V. BtnSave_Click joins the titles of the checked
 * references with OR, in the syntax of the selected database, and writes the result to a UTF-8
 * text file. Check state is kept twice, in each Reference.IsChecked and in the row's RefCheck
 * cell; SetDataGridViewRowCheckState and DgvReferences_CellClick update both, finding the
 * dictionary entry through the hidden RefFullFileName cell. The creator form is hidden while this
 * form is shown and is shown again when it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using EndNoteHelper.ReferenceEntities;
using Util;

namespace EndNoteHelper {
    public partial class CreateQureyCondition : Form {

        #region 全局变量声明

        /// <summary>
        /// Form that opened this one; it is hidden in CreateQureyCondition_Shown and shown again in
        /// CreateQureyCondition_FormClosed.
        /// </summary>
        private Form _creator;
        /// <summary>
        /// Holds every listed reference, keyed by FullFileName; each grid row stores its key in the
        /// RefFullFileName column, so every row's key must exist here or the check-state lookups
        /// will throw. BtnSave_Click reads IsChecked from these entries, not from the grid.
        /// </summary>
        private IDictionary<string, Reference> _references = new Dictionary<string, Reference>();

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="creator">窗体FrmMain</param>
        public CreateQureyCondition(Form creator) {
            InitializeComponent();
            _creator = creator;
        }

        #region 窗体自定义方法

        /// <summary>
        /// 设置窗体底部标签显示的文献数量信息
        /// </summary>
        private void SetReferencesInformation() {
            // Counts every row, checked or not, while the checked count comes from
            // GetCountOfSelected.
            int iReferencesCount = DgvReferences.Rows.Count;
            int iReferencesSelectedCount = 0;
            iReferencesSelectedCount = GetCountOfSelected();
            SiInformation.Text = "共找到文献 " + iReferencesCount + " 篇， 已选中 " + iReferencesSelectedCount + " 篇。";
        }

        /// <summary>
        /// 将文献填充至dgvReferences
        /// </summary>
        /// <param name="referenceFiles">文献集合</param>
        private void FillDgvReferences(IDictionary<string, Reference> referenceFiles) {
            // Rebuilds the grid from scratch, so row order follows the dictionary's enumeration
            // and each row takes its check state from the Reference.
            DgvReferences.Rows.Clear();
            foreach (KeyValuePair<string, Reference> thisPair in referenceFiles) {
                AddFileRowToDgv(thisPair.Value);
            }
            SetReferencesInformation();
        }

        /// <summary>
        /// 添加一行至Dgv
        /// </summary>
        /// <param name="reference">文献</param>
        private void AddFileRowToDgv(Reference reference) {
            // Rows.Add(1) appends one empty row and returns its index; the check value is written
            // as the string "1" or "0" to match the column's TrueValue and FalseValue.
            int iRow = DgvReferences.Rows.Add(1);
            DgvReferences.Rows[iRow].Tag = reference;
            DgvReferences["RefTitle", iRow].Value = reference.Title;
            DgvReferences["RefFullFileName", iRow].Value = reference.FullFileName;
            DgvReferences["RefCheck", iRow].Value = reference.IsChecked ? "1" : "0";

        }

        /// <summary>
        /// 获取所有的文件名
        /// </summary>
        /// <param name="references">存放文献的集合</param>
        /// <param name="referenceDirectoryPath">文献目录</param>
        /// <param name="recursive">是否检索子目录</param>
        private void GetReferenceFiles(IDictionary<string, Reference> references, string referenceDirectoryPath, bool recursive) {
            // Only files directly in this directory are listed here; subdirectories are visited
            // below when recursive is true. A file whose FullFileName is already a key is skipped,
            // so entries that already exist keep their IsChecked state, and scanning the same
            // directory twice adds nothing the second time.
            DirectoryInfo referenceDirectory = new DirectoryInfo(referenceDirectoryPath);
            foreach (FileInfo fileInfo in referenceDirectory.GetFiles()) {
                Reference reference = new Reference(fileInfo.FullName);
                if (!references.ContainsKey(reference.FullFileName)) {
                    references.Add(reference.FullFileName, reference);
                }
            }

            if (recursive) {
                IList<DirectoryInfo> directories = referenceDirectory.GetDirectories();
                if (directories.Count > 0) {
                    foreach (DirectoryInfo childDirectory in directories) {
                        // An unreadable subdirectory is skipped so the rest of the scan continues;
                        // exceptions from the top directory itself still reach the caller.
                        try {
                            GetReferenceFiles(references, childDirectory.FullName, recursive);
                        } catch (UnauthorizedAccessException) {
                            // 跳过没有权限读取的子目录
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取选中的文献数量
        /// </summary>
        /// <returns>选中的文献数量</returns>
        private int GetCountOfSelected() {
            // A null cell counts as unchecked; only the string "1" counts as checked.
            int iRef = 0;
            foreach (DataGridViewRow dr in DgvReferences.Rows) {
                if (dr.Cells["RefCheck"].Value != null && dr.Cells["RefCheck"].Value.ToString() == "1") {
                    iRef++;
                }
            }
            return iRef;
        }

        /// <summary>
        /// 改变文献选中状态
        /// </summary>
        /// <param name="dgvr">文献所在行</param>
        /// <param name="checkSate">选中状态</param>
        private void SetDataGridViewRowCheckState(DataGridViewRow dgvr, bool checkSate) {
            // Writes the grid cell and the dictionary entry together so the saved output matches
            // what the grid shows. Setting the cell value raises CellValueChanged, whose handler
            // refreshes the counts in the status bar.
            dgvr.Cells["RefCheck"].Value = checkSate ? "1" : "0";
            _references[dgvr.Cells["RefFullFileName"].Value.ToString()].IsChecked = checkSate;
        }

        /// <summary>
        /// 获取文献的选中状态
        /// </summary>
        /// <param name="dgvr">文献所在行</param>
        /// <returns>是否选中</returns>
        private bool GetDataGridViewRowCheckState(DataGridViewRow dgvr) {
            // A row whose check cell was never set is treated as unchecked.
            if (dgvr.Cells["RefCheck"].Value == null) {
                return false;
            } else return dgvr.Cells["RefCheck"].Value.ToString() == "1";
        }

        /// <summary>
        /// 将所有文献选中
        /// </summary>
        private void CheckAllReferences() {
            // Checks every row, not only the highlighted ones; the status counts are refreshed
            // through CellValueChanged.
            foreach (DataGridViewRow dr in DgvReferences.Rows) {
                SetDataGridViewRowCheckState(dr, true);
            }
        }


        #endregion


        #region BtnSelectSourceDirectory_Click
        private void BtnSelectSourceDirectory_Click(object sender, EventArgs e) {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "请选择文献所在目录";
            fbd.ShowNewFolderButton = false;
            // The dialog opens at the current text; cancelling leaves the text unchanged.
            fbd.SelectedPath = TxtSourceDirectory.Text.Trim();
            if (fbd.ShowDialog() != DialogResult.OK) {
                return;
            } else TxtSourceDirectory.Text = fbd.SelectedPath;
        }
        #endregion

        #region BtnSave_Click
        private void BtnSave_Click(object sender, EventArgs e) {
            // Stops before the save dialog appears when no row is checked.
            if (GetCountOfSelected() == 0) {
                MessageBox.Show("请选择要生成查询条件的文献。",
                    "提示",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            // Each checked title is appended as a line that starts with "OR "; the leading "OR "
            // is removed when the text is written. For example, CNKI with titles X and Y produces
            // "题名='%X'" and then "OR 题名='%Y'" on the next line.
            StringBuilder qureyCondition = new StringBuilder();
            string saveFileDialogFilter = "";
            string saveFileDialogTitle = "";
            string defaultFileName = "";
            int applicableCount = 0;
            // The three radio buttons share groupBox1, so only one of these blocks adds lines;
            // entries are taken in dictionary order.
            if (RadCnki.Checked) {
                foreach (KeyValuePair<string, Reference> thisPair in _references) {
                    if (thisPair.Value.IsChecked) {
                        qureyCondition.AppendLine("OR 题名='%" + thisPair.Value.Title + "'");
                        applicableCount++;
                    }
                }
                saveFileDialogFilter = "CNKI专业检索条件(*.txt)|*.txt";
                saveFileDialogTitle = "导出CNKI专业检索条件";
                defaultFileName = "CNKI专业检索_";
            }

            if (RadSci.Checked) {
                foreach (KeyValuePair<string, Reference> thisPair in _references) {
                    if (thisPair.Value.IsChecked) {
                        qureyCondition.AppendLine("OR TI=(" + thisPair.Value.Title + ") ");
                        applicableCount++;
                    }
                }
                saveFileDialogFilter = "SCI_ISI专业检索条件(*.txt)|*.txt";
                saveFileDialogTitle = "导出SCI_ISI专业检索条件";
                defaultFileName = "SCI_ISI专业检索_";
            }

            if (RadSd.Checked) {
                foreach (KeyValuePair<string, Reference> thisPair in _references) {
                    if (thisPair.Value.IsChecked) {
                        qureyCondition.AppendLine("OR TITLE(" + thisPair.Value.Title + ") ");
                        applicableCount++;
                    }
                }
                saveFileDialogFilter = "SD专业检索条件(*.txt)|*.txt";
                saveFileDialogTitle = "导出SD专业检索条件";
                defaultFileName = "SD专业检索_";
            }


            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = saveFileDialogFilter;
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.Title = saveFileDialogTitle;
            // For example, two checked titles with CNKI selected give the default name
            // "CNKI专业检索_2篇".
            saveFileDialog.FileName = defaultFileName + applicableCount + "篇";

            // Returns only on Cancel; any other result goes on to write the file.
            if (DialogResult.Cancel == saveFileDialog.ShowDialog()) {
                return;
            }
            // OpenFile opens the chosen file for writing; closing the StreamWriter also closes
            // this stream.
            Stream writer = saveFileDialog.OpenFile();
            StreamWriter streamWriter = new StreamWriter(writer, System.Text.Encoding.UTF8);
            // Substring(3) removes the "OR " that begins the first line, so the condition does not
            // start with an operator.
            streamWriter.Write(qureyCondition.ToString().Substring(3));
            streamWriter.Close();
            MessageBox.Show("成功生成包含 " + applicableCount + " 条文献题名的查询条件。",
                "提示",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        #endregion

        #region BtnFindReferences_Click
        private void BtnFindReferences_Click(object sender, EventArgs e) {
            // The path is trimmed before it is checked and scanned, so surrounding spaces do not
            // matter.
            if (String.IsNullOrEmpty(TxtSourceDirectory.Text.Trim()) || !Directory.Exists(TxtSourceDirectory.Text.Trim())) {
                MessageBox.Show("指定的文献目录文件不存在。请核对后再试。",
                    "请注意",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            // Unless "keep existing" is checked, earlier results are discarded; otherwise new
            // files are merged and files already listed are kept unchanged.
            if (!(ChkKeepFinded.Checked || _references.Count <= 0)) {
                _references.Clear();
            }
            GetReferenceFiles(_references, TxtSourceDirectory.Text.Trim(), ChkRecursive.Checked);

            // The grid is still refilled so that rows from an earlier search are removed before
            // the message appears.
            if (_references.Count == 0) {
                FillDgvReferences(_references);
                MessageBox.Show("指定目录中没有文件。请核对后再试。",
                    "请注意",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            FillDgvReferences(_references);
            SetReferencesInformation();
        }
        #endregion

        #region BtnSelectAll_Click
        private void BtnSelectAll_Click(object sender, EventArgs e) {
            CheckAllReferences();
        }
        #endregion

        #region BtnSelectOthers_Click
        private void BtnSelectOthers_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow dr in DgvReferences.Rows) {
                // Inverts each row separately, so checked rows become unchecked and unchecked rows
                // become checked.
                SetDataGridViewRowCheckState(dr, !GetDataGridViewRowCheckState(dr));
            }
        }
        #endregion

        #region btnClearReference_Click
        private void BtnClearReference_Click(object sender, EventArgs e) {
            // Empties both the grid and the dictionary so that they stay in step.
            if (DialogResult.Yes == AppPrompt.PromptForYesNo("确定要清空所有文献吗？")) {
                DgvReferences.Rows.Clear();
                _references.Clear();
                SetReferencesInformation();
            }
        }
        #endregion

        #region btnDeleteReferences_Click
        private void BtnDeleteReferences_Click(object sender, EventArgs e) {
            if (DialogResult.Yes == AppPrompt.PromptForYesNo("确定要删除所选文献吗？")) {
                // Acts on highlighted rows, not checked rows, and removes each row's dictionary
                // entry along with the row.
                foreach (DataGridViewRow dr in DgvReferences.SelectedRows) {
                    _references.Remove(dr.Cells["RefFullFileName"].Value.ToString());
                    DgvReferences.Rows.Remove(dr);
                }
                SetReferencesInformation();
            }
        }
        #endregion

        #region CmiCheck_Click
        private void CmiCheck_Click(object sender, EventArgs e) {
            // The context-menu check and uncheck items apply only to highlighted rows.
            foreach (DataGridViewRow dr in DgvReferences.SelectedRows) {
                SetDataGridViewRowCheckState(dr, true);
            }
        }
        #endregion

        #region cmiUnCheck_Click
        private void CmiUnCheck_Click(object sender, EventArgs e) {
            foreach (DataGridViewRow dr in DgvReferences.SelectedRows) {
                SetDataGridViewRowCheckState(dr, false);
            }
        }
        #endregion

        #region CmiAboutEndNoteHelper_Click
        private void CmiAboutEndNoteHelper_Click(object sender, EventArgs e) {
            new AboutEndNoteHelper().ShowDialog();
        }
        #endregion

        #region DgvReference事件
        #region DgvReferences_CellValueChanged
        private void DgvReferences_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Column 0 is RefCheck; header events with RowIndex -1 are ignored. This handler also
            // runs on CellEndEdit.
            if (e.RowIndex >= 0 && e.ColumnIndex == 0) {
                SetReferencesInformation();
            }
        }
        #endregion

        #region DgvReferences_CurrentCellDirtyStateChanged
        private void DgvReferences_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            // Commits a pending edit at once, so CellValueChanged fires without the user leaving
            // the cell.
            if (DgvReferences.IsCurrentCellDirty) {
                DgvReferences.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
        #endregion
        #region DgvReferences_DragEnter
        private void DgvReferences_DragEnter(object sender, DragEventArgs e) {
            // Only a file drop is accepted, and it is shown with the link cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Link;
            else
                e.Effect = DragDropEffects.None;
        }
        #endregion

        #region DgvReferences_DragDrop
        private void DgvReferences_DragDrop(object sender, DragEventArgs e) {
            if (e.Data.GetData(DataFormats.FileDrop) is Array files) {
                // Brings this form to the front so the prompts below appear over it.
                this.Activate();

                for (int i = 0; i < files.Length; i++) {
                    string filePath = files.GetValue(i).ToString();
                    if (File.Exists(filePath)) {
                        Reference reference = new Reference(filePath);

                        // A file that is already listed is reported and skipped, so its entry and
                        // check state stay unchanged.
                        if (_references.ContainsKey(filePath)) {
                            AppPrompt.SimplePrompt("以下文件已经添加到文献列表中，不必重复添加。\n" + filePath);
                            continue;
                        }

                        _references.Add(reference.FullFileName, reference);
                        continue;
                    }

                    // Any path that is not an existing file is scanned as a directory, and the
                    // user chooses whether its subdirectories are included.
                    if (DialogResult.Yes == AppPrompt.PromptForYesNo("待处理目录为：\n" + filePath + "\n\n是否检索子目录？")) {
                        GetReferenceFiles(_references, filePath, true);
                        continue;
                    }

                    GetReferenceFiles(_references, filePath, false);
                }
                // The grid is rebuilt once after all dropped paths have been processed.
                FillDgvReferences(_references);
            }
        }
        #endregion
        #region DgvReferences_CellClick
        private void DgvReferences_CellClick(object sender, DataGridViewCellEventArgs e) {
            // RefCheck is read-only, so a click does not toggle the box itself; this handler flips
            // IsChecked in the dictionary and then copies the new state to the cell.
            if (e.ColumnIndex == 0 && e.RowIndex >= 0) {
                _references[DgvReferences.Rows[e.RowIndex].Cells["RefFullFileName"].Value.ToString()].IsChecked = !_references[DgvReferences.Rows[e.RowIndex].Cells["RefFullFileName"].Value.ToString()].IsChecked;
                DgvReferences.Rows[e.RowIndex].Cells["RefCheck"].Value = _references[DgvReferences.Rows[e.RowIndex].Cells["RefFullFileName"].Value.ToString()].IsChecked ? "1" : "0";

                SetReferencesInformation();
            }
        }
        #endregion
        #endregion

        #region CreateQureyCondition_FormClosed
        private void CreateQureyCondition_FormClosed(object sender, FormClosedEventArgs e) {
            // Shows the creator form again, since CreateQureyCondition_Shown hid it.
            _creator.Show();
        }
        #endregion

        #region CreateQureyCondition_Shown
        private void CreateQureyCondition_Shown(object sender, EventArgs e) {
            _creator.Hide();
        }
        #endregion

        #region 窗体事件
        #region OnKeyDown
        protected override void OnKeyDown(KeyEventArgs e) {
            // KeyPreview is set on the form, so Ctrl+V is handled here even when the grid has
            // focus.
            if (e.KeyCode == Keys.V && e.Modifiers == Keys.Control) {
                // Convert.ToString turns missing clipboard text into an empty string, which yields
                // one empty piece that is skipped.
                string data = Convert.ToString(Clipboard.GetData(DataFormats.UnicodeText));
                // Splits on '\r' and '\n' separately, so "A\r\nB" gives "A", "", "B"; the empty
                // pieces are skipped below.
                string[] titles = data.Split("\r\n".ToCharArray());

                if (titles.Length > 0) {
                    foreach (string title in titles) {
                        if (string.IsNullOrEmpty(title)) {
                            continue;
                        }
                        Reference reference = new Reference();
                        reference.Title = title;
                        // A pasted title has no file behind it, so a random number string is used
                        // as its key; a new one is drawn while the key collides with an existing
                        // entry.
                        reference.FullFileName = new Random().NextDouble().ToString();
                        while (_references.ContainsKey(reference.FullFileName)) {
                            reference.FullFileName = new Random().NextDouble().ToString();
                        }
                        _references.Add(reference.FullFileName, reference);
                        // Rows are appended directly instead of rebuilding the grid, so existing
                        // rows stay in place.
                        AddFileRowToDgv(reference);
                    }

                    SetReferencesInformation();
                }
            }
            base.OnKeyDown(e);
        }
        #endregion
        #endregion

        #region DgvReferences_SelectionChanged
        private void DgvReferences_SelectionChanged(object sender, EventArgs e) {
            // Reports the number of highlighted rows, which can differ from the checked count
            // shown in SiInformation.
            SiCurrentSelected.Text = "当前选择了 " + DgvReferences.SelectedRows.Count + " 篇文献。";
        }
        #endregion
    }
}
