/*
 * Loads one or more tagged reference-list text files into a shared dictionary, shows each
 * reference as a grid row, and lets the user check, edit, delete, attach full-text files to, and
 * export the checked entries. ParseRefworksFile turns a file into Reference objects.
 * AddReferencesToDgv merges them into _references, and FillDgvReferences rebuilds every row from
 * that dictionary. Each row keeps its dictionary key in the hidden RefKey column, and handlers
 * reach the Reference through that key, so the grid and the dictionary must always be changed
 * together. Check state is held twice: as "1"/"0" in the RefCheck cell and as IsChecked on the
 * Reference.
 */
namespace EndNoteHelper
{
	using System; 
	using System.Windows.Forms; 
	using System.Drawing; 
	using EndNoteHelper.ReferenceEntities;
	using Util;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Text;
	using System.IO;
	
	public class CombinRefworksFiles : System.Windows.Forms.Form
	{
		/// <summary>
		/// The form that opened this one. It is hidden in Shown and shown again in FormClosed, so
		/// it must not be null.
		/// </summary>
		private System.Windows.Forms.Form _creator;
		/// <summary>
		/// Holds the references keyed by ReferenceKey; export and query generation read from here.
		/// Every RefKey cell value must be a key in this dictionary, because most handlers index it
		/// directly and would throw on a missing key.
		/// </summary>
		private IDictionary<string, Reference> _references = new Dictionary<string,Reference>();
		private System.Windows.Forms.DataGridView DgvReferences;
		private System.Windows.Forms.Button BtnFindReferences;
		private System.Windows.Forms.Button BtnSave;
		private System.Windows.Forms.Button BtnSelectOthers;
		private System.Windows.Forms.Button BtnSelecRefworksFile;
		private System.Windows.Forms.Button BtnClearReference;
		private System.Windows.Forms.Button BtnSelectAll;
		private System.Windows.Forms.TextBox TxtRefworksFile;
		private System.Windows.Forms.Button BtnDeleteReferences;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.StatusStrip Status;
		private System.Windows.Forms.ToolStripStatusLabel SiInformation;
		private System.Windows.Forms.ContextMenuStrip CMenuForDgvReference;
		private System.Windows.Forms.ToolStripMenuItem CmiCheck;
		private System.Windows.Forms.ToolStripMenuItem CmiUnCheck;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem CmiCheckAllReferences;
		private System.Windows.Forms.ToolStripMenuItem CmiCheckOthers;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem CmiDeleteReferences;
		private System.Windows.Forms.ToolStripMenuItem CmiClearReferences;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem CmiSetAuthor;
		private System.Windows.Forms.ToolStripMenuItem CmiSetReferenceYear;
		private System.Windows.Forms.ToolStripMenuItem CmiSetReferenceType;
		private System.Windows.Forms.ToolStripMenuItem SetReferenceTypeToJournalArticle;
		private System.Windows.Forms.ToolStripMenuItem SetReferenceTypeToThesis;
		private System.Windows.Forms.ToolStripMenuItem CmiInputRefType;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem CmiAboutEndNoteHelper;
		private System.Windows.Forms.SplitContainer spcMain;
		private System.Windows.Forms.SplitContainer spcSub;
		private System.Windows.Forms.TextBox TxtAbstract;
		private System.Windows.Forms.ListView LvFileAttachments;
		private System.Windows.Forms.CheckBox ChkAddFileAttachment;
		private System.Windows.Forms.ColumnHeader FileName;
		private System.Windows.Forms.Button BtnDefaultRowHeight;
		private System.Windows.Forms.Button BtnHeightenRow;
		/// <summary>
		/// Height given to each new row by AddReferenceRowToDgv. RowPostPaint also uses it to
		/// centre the row-header icon, so it must track the real row height.
		/// </summary>
		private int _defaultRowHeight = 25;
		private int _currentRowheight = 25;
		private System.Windows.Forms.ToolStripMenuItem CmiClearAttachments;
		private System.Windows.Forms.ContextMenuStrip CMenuForLvAttachments;
		private System.Windows.Forms.ToolStripMenuItem CmiOpenAttachment;
		private System.Windows.Forms.ToolStripMenuItem CmiDeleteAttachment;
		private System.Windows.Forms.ImageList ImgForLvReference;
		private System.Windows.Forms.ToolStripStatusLabel SiFullFileName;
		private System.Windows.Forms.Button BtnChangeUILayout;
		private System.Windows.Forms.DataGridViewCheckBoxColumn RefCheck;
		private System.Windows.Forms.DataGridViewTextBoxColumn RefTitle;
		private System.Windows.Forms.DataGridViewTextBoxColumn RefAuthor;
		private System.Windows.Forms.DataGridViewTextBoxColumn RefYear;
		private System.Windows.Forms.DataGridViewTextBoxColumn RefType;
		private System.Windows.Forms.DataGridViewTextBoxColumn RefworksFile;
		private System.Windows.Forms.DataGridViewTextBoxColumn RefAbstract;
		private System.Windows.Forms.DataGridViewTextBoxColumn RefKey;
		private System.Windows.Forms.DataGridViewTextBoxColumn RefAttachment;
		private System.ComponentModel.IContainer components = null;
		
		
		public CombinRefworksFiles(Form creator)
		{
			InitializeComponent();
			this._creator = creator;
		}
		
		/// <summary>
		/// Only fills the path box. Nothing is loaded until BtnFindReferences_Click runs.
		/// </summary>
		private void BtnSelecRefworksFile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofdRefworks = new OpenFileDialog();
			ofdRefworks.Title = "选择Refworks格式的文献目录文件";
			ofdRefworks.Filter = "Refworks 参考文献目录文件（*.txt）|*.txt";
			ofdRefworks.FileName = "Refworks";
			ofdRefworks.Multiselect = false;
			if (ofdRefworks.ShowDialog() == DialogResult.OK)
			{
				TxtRefworksFile.Text = ofdRefworks.FileName;
			}
		}

		private System.IO.FileSystemWatcher fileSystemWatcher1;
		
		/// <summary>
		/// The path is trimmed for both the existence check and the load, so spaces around the
		/// typed path do no harm.
		/// </summary>
		private void BtnFindReferences_Click(object sender, System.EventArgs e)
		{
			if (!File.Exists(this.TxtRefworksFile.Text.Trim()))
			{
				MessageBox.Show("指定的Refworks格式的文献目录文件不存在。请核对后再试。","请注意",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			} 
			else 
				AddReferencesToDgv(this.TxtRefworksFile.Text.Trim());
		}
		
		/// <summary>
		/// The zero check counts RefCheck cells, while the export loop reads IsChecked.
		/// SetDataGridViewRowCheckState and CellClick keep the two in step. References are written
		/// in dictionary enumeration order, one ToRefworksFormat(true) block per line. For example,
		/// with 3 checked the suggested name is "Refowks题录_3篇". Cancelling returns before any file
		/// is opened.
		/// </summary>
		private void BtnSave_Click(object sender, System.EventArgs e)
		{
			if (this.GetCountOfSelected() == 0)
			{
				MessageBox.Show("请选择要导出的文献。","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			} 
			else 
			{
				StringBuilder sbSelected = new StringBuilder();
				int countOfSelect = 0;
				foreach (KeyValuePair<string, Reference> reference in _references)
				{
					if (reference.Value.IsChecked)
					{
						sbSelected.AppendLine(reference.Value.ToRefworksFormat(true));
						countOfSelect = countOfSelect + 1;
					}
				}
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				saveFileDialog1.Filter = "Refworks题录(*.txt)|*.txt";
				saveFileDialog1.FilterIndex = 0;
				saveFileDialog1.RestoreDirectory = true;
				saveFileDialog1.CreatePrompt = false;
				saveFileDialog1.Title = "导出Refworks题录";
				saveFileDialog1.FileName = "Refowks题录_" + countOfSelect + "篇";
				if (DialogResult.Cancel == saveFileDialog1.ShowDialog())
				{
					return;
				}
				// The file comes from the dialog's own stream. StreamWriter with Encoding.UTF8
				// writes a byte-order mark first, and closing the writer also closes that stream.
				Stream myStream = saveFileDialog1.OpenFile();
				StreamWriter swriter = new StreamWriter(myStream, Encoding.UTF8);
				swriter.Write(sbSelected.ToString());
				swriter.Close();
				MessageBox.Show("成功导出 " + countOfSelect + " 条文献题录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}
		
		private void BtnSelectAll_Click(object sender, System.EventArgs e)
		{
			CheckAllReferences();
		}
		
		/// <summary>
		/// Inverts each row separately: a checked row becomes unchecked and an unchecked one
		/// becomes checked. Both the cell and the dictionary are updated.
		/// </summary>
		private void BtnSelectOthers_Click(object sender, System.EventArgs e)
		{
			foreach (DataGridViewRow dgvr in DgvReferences.Rows)
			{
				SetDataGridViewRowCheckState(dgvr, !GetDataGridViewRowCheckState(dgvr));
			}
		}
		
		/// <summary>
		/// Clears the grid and the dictionary together so no row is left with a dangling key. The
		/// status line then drops to zero.
		/// </summary>
		private void BtnClearReference_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes == AppPrompt.PromptForYesNo("确定要清空所有文献吗？"))
			{
				this.DgvReferences.Rows.Clear();
				this._references.Clear();
				this.SetReferencesInformation();
			}
		}
		
		/// <summary>
		/// For each selected row, the key is taken from the row and removed from the dictionary
		/// before the row itself is removed from the grid.
		/// </summary>
		private void BtnDeleteReferences_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.Yes == AppPrompt.PromptForYesNo("确定要删除所选文献吗？"))
			{
				foreach (DataGridViewRow dgvr in this.DgvReferences.SelectedRows)
				{
					this._references.Remove(dgvr.Cells["RefKey"].Value.ToString());
					this.DgvReferences.Rows.Remove(dgvr);
				}
				this.SetReferencesInformation();
			}
		}
		/// <summary>
		/// Merges one file into _references and then rebuilds the whole grid. If a parsed
		/// reference's key is already present, the loop retries with suffixes "_1", "_2", … added
		/// to the original title, not to the previous attempt, and reads ReferenceKey again each
		/// time. For example, a second copy of title "A" is tried as "A_1", then "A_2". An empty
		/// parse result only shows a prompt and leaves existing rows as they are.
		/// </summary>
		private void AddReferencesToDgv(string refworksFileName)
		{
			IList<Reference> references = ParseRefworksFile(refworksFileName);
			if(references.Count == 0)
			{
				AppPrompt.SimplePrompt("未能从指定的文件中找到文献题录信息，请核实该文件是否为Refworks格式的题录文件。\n\n" + "文件名：" + refworksFileName);
			} 
			else 
			{
				foreach (Reference r in references)
				{
					int k = 1;
					string origTitle = r.Title;
					while(_references.ContainsKey(r.ReferenceKey)){
						r.Title = origTitle + "_" + (k++);
					}
					this._references.Add(r.ReferenceKey, r);
				}
				FillDgvReferences(this._references);
			}
		}

		/// <summary>
		/// Clears the rows and re-adds one per dictionary entry, so the grid reflects the
		/// dictionary's order and any field edits. It then recounts the status line.
		/// </summary>
		private void FillDgvReferences (IDictionary<string, Reference> referenceFiles)
		{
			DgvReferences.Rows.Clear();
			foreach (KeyValuePair<string, Reference> reference in referenceFiles)
			{
				AddReferenceRowToDgv(reference.Value);
			}
			this.SetReferencesInformation();
		}

		/// <summary>
		/// Rows.Add() returns the new row's index n, and every cell is filled by column name.
		/// RefCheck gets "1" or "0", which match the column's TrueValue and FalseValue set in
		/// InitializeComponent. Tag holds the Reference object itself.
		/// </summary>
		private void AddReferenceRowToDgv(Reference reference)
		{
			int n = DgvReferences.Rows.Add();
			DgvReferences.Rows[n].Tag = reference;
			DgvReferences.Rows[n].Height = _currentRowheight;
			DgvReferences["RefAuthor", n].Value = reference.Authors;
			DgvReferences["RefTitle", n].Value = reference.Title;
			DgvReferences["RefType", n].Value = reference.ReferenceType;
			DgvReferences["RefYear", n].Value = reference.Year;
			DgvReferences["RefCheck", n].Value = reference.IsChecked?"1":"0";
			DgvReferences["RefworksFile", n].Value = reference.RefworkFileName;
			DgvReferences["RefKey", n].Value = reference.ReferenceKey;
			DgvReferences["RefAbstract", n].Value = reference.Abstract;
			DgvReferences["RefAttachment", n].Value = reference.FullFileName;
		}

		/// <summary>
		/// Writes only the grid cells. Callers must update the matching Reference fields
		/// themselves.
		/// </summary>
		private void SetColumnValueOfRows(DataGridViewSelectedRowCollection dgvrs, string colName, string value)
		{
			foreach (DataGridViewRow dgvr in dgvrs)
			{
				SetColumnValueOfARow(dgvr, colName, value);
			}
		}

		private void SetColumnValueOfARow(DataGridViewRow dgvr, string colName, string value)
		{
				dgvr.Cells[colName].Value = value;
		}

		/// <summary>
		/// Writes the cell and IsChecked together so the count (from cells) and the export (from
		/// the dictionary) agree.
		/// </summary>
		private void SetDataGridViewRowCheckState(DataGridViewRow dgvr, bool checkSate)
		{
			dgvr.Cells["RefCheck"].Value = checkSate?"1":"0";
			_references[dgvr.Cells["RefKey"].Value.ToString()].IsChecked = checkSate;
		}

		/// <summary>
		/// A null cell counts as unchecked. Only the exact string "1" counts as checked.
		/// </summary>
		private bool GetDataGridViewRowCheckState(DataGridViewRow dgvr)
		{
			if (dgvr.Cells["RefCheck"].Value == null)
			{
				return false;
			} 
			return (dgvr.Cells["RefCheck"].Value.ToString() == "1");
		}
		
		private void CheckAllReferences()
		{
			foreach (DataGridViewRow dgvr in DgvReferences.Rows)
			{
				SetDataGridViewRowCheckState(dgvr, true);
			}
		}

		/// <summary>
		/// Uses the same rule as GetDataGridViewRowCheckState: a non-null cell whose text is "1".
		/// </summary>
		private int GetCountOfSelected()
		{
			int count = 0;
			foreach (DataGridViewRow dgvr in DgvReferences.Rows)
			{
				if(dgvr.Cells["RefCheck"].Value != null && dgvr.Cells["RefCheck"].Value.ToString() == "1"){
					count = count + 1;
				}
			}
			return count;
		}

		/// <summary>
		/// Shows the total row count and the checked count, then refreshes the attachment-path
		/// label.
		/// </summary>
		private void SetReferencesInformation()
		{
			int countAll = DgvReferences.Rows.Count;
			int countOk = 0;
			countOk = GetCountOfSelected();
			this.SiInformation.Text = "共找到文献 " + countAll + " 篇， 已选中 " + countOk + " 篇。";
			ShowFileAttachmentFullName();
		}

		private void ShowFileAttachmentFullName()
		{
			if (LvFileAttachments.SelectedItems.Count == 1)
			{
				SiFullFileName.Text = LvFileAttachments.SelectedItems[0].Tag.ToString();
			} else {
				SiFullFileName.Text = "";
			}
		}
		/// <summary>
		/// Works in three passes. Pass one splits the lines into records: each record starts at a
		/// line beginning with "RT" and runs up to the next such line; lines before the first "RT"
		/// are dropped. For example, [x, RT Journal, A1 Li, RT Thesis, T1 Y] becomes [[RT Journal,
		/// A1 Li], [RT Thesis, T1 Y]]. Pass two renames DS lines to DB. Pass three turns each
		/// record into one Reference.
		/// </summary>
		private IList<Reference> ParseRefworksFile(string refworksFilename)
		{
			IList<string> allLines = FileOperation.GetFileLines(refworksFilename);
			IList<Reference> references = new List<Reference>();

			IList<IList<string>> oneReference = new List<IList<string>>();
			// Shared cursor. Pass three resets it for every record.
			int k = 0;

			while(k < allLines.Count){
				while(k < allLines.Count && !allLines[k].StartsWith("RT")){
					k++;
				}
				if (k >= allLines.Count)
				{
					break;
				}
				IList<String> iList = new List<string>();
				iList.Add(allLines[k++]);
				while(k < allLines.Count && !allLines[k].StartsWith("RT")){
					iList.Add(allLines[k++]);
				}
				// The decrement and the increment cancel out. The inner loop has already stopped
				// on the next "RT" line, so the outer loop starts the next record there.
				k--;
				oneReference.Add(iList);
				k++;
			}
			
			//除去有的Refworks文件中数据库名DS,DS前会出现LF,从而产生垃圾
			foreach (IList<string> r in oneReference)
			{
				// Iterates over a copy so the record can be assigned to in place. IndexOf finds
				// the first equal line, and that line has already been rewritten when a later
				// identical line is met, so each duplicate is renamed in turn. For example, "ds
				// Foo" becomes "DB Foo": the match ignores case, and Substring(2) keeps the rest
				// as it was.
				foreach (string s in new List<string>(r))
				{
					if (s.ToUpper().StartsWith("DS"))
					{
						r[r.IndexOf(s)] = "DB" + s.Substring(2);
					}
				}
			}

			foreach (IList<string> r in oneReference)
			{
				if (r.Count == 0)
				{
					continue;
				}

				// Every non-empty record yields one Reference, even when its type line matches
				// neither branch. In that case only RefworkFileName is set.
				Reference reference = new Reference();
				k = 0;
				// A branch is entered only on a line whose trimmed, upper-cased text equals a
				// known type line. Inside it, fields are read in a fixed sequence. Each field
				// takes its tag line, adds following continuation lines until a known tag starts,
				// and drops the first 3 characters (tag plus separator). For example, "T1 Deep"
				// followed by "learning" gives "Deeplearning". When the current line matches none
				// of the remaining blocks, the outer loop steps past the rest of the record line
				// by line without reading it.
				while (k < r.Count)
				{
					// Thesis records are "RT Dissertation/Thesis" or "RT Thesis", compared without
					// regard to case. Tag tests in this branch are also case-insensitive.
					if ((r[k].Trim().ToUpper() == "RT Dissertation/Thesis".ToUpper()) || (r[k].Trim().ToUpper() == "RT Thesis".ToUpper()))
					{
						if (k < r.Count && r[k].ToUpper().StartsWith("RT"))
						{
							reference.ReferenceType = r[k++];
							while (k < r.Count && IsNotThesisKeyLine(r[k]))
							{
								reference.ReferenceType = reference.ReferenceType + r[k++];
							}
							// A line shorter than 3 characters, such as a bare "RT", gives an
							// empty value instead of letting Substring(3) throw.
							reference.ReferenceType = reference.ReferenceType.Length < 3 ? "" : reference.ReferenceType.Substring(3);
						}
						if (k < r.Count && r[k].ToUpper().StartsWith("A1"))
						{
							reference.Authors = r[k++];
							while (k < r.Count && IsNotThesisKeyLine(r[k]))
							{
								reference.Authors = reference.Authors + r[k++];
							}
							reference.Authors = reference.Authors.Length < 3 ? "" : reference.Authors.Substring(3);
						}
						if (k < r.Count && r[k].ToUpper().StartsWith("T1"))
						{
							reference.Title = r[k++];
							while (k < r.Count && IsNotThesisKeyLine(r[k]))
							{
								reference.Title = reference.Title + r[k++];
							}
							reference.Title = reference.Title.Length < 3 ? "" : reference.Title.Substring(3);
						}

						if (k < r.Count && r[k].ToUpper().StartsWith("YR"))
						{
							reference.Year = r[k++];
							while (k < r.Count && IsNotThesisKeyLine(r[k]))
							{
								reference.Year = reference.Year + r[k++];
							}
							reference.Year = reference.Year.Length < 3 ? "" : reference.Year.Substring(3);
						}
						if (k < r.Count && r[k].ToUpper().StartsWith("K1"))
						{
							reference.Keywords = r[k++];
							while (k < r.Count && IsNotThesisKeyLine(r[k]))
							{
								reference.Keywords = reference.Keywords + r[k++];
							}
							reference.Keywords = reference.Keywords.Length < 3 ? "" : reference.Keywords.Substring(3);
						}
						if (k < r.Count && r[k].ToUpper().StartsWith("AB"))
						{
							reference.Abstract = r[k++];
							while (k < r.Count && IsNotThesisKeyLine(r[k]))
							{
								// Abstract continuation lines are joined with "\n", while the
								// other thesis fields are joined with nothing between them.
								reference.Abstract = reference.Abstract + "\n" + r[k++];
							}
							reference.Abstract = reference.Abstract.Length < 3 ? "" : reference.Abstract.Substring(3);
						}
						if (k < r.Count && r[k].ToUpper().StartsWith("FILE "))
						{
							reference.FullFileName = r[k++].Substring(5) + "\n";
							while (k < r.Count && r[k].ToUpper().StartsWith("FILE://"))
							{
								reference.FullFileName = reference.FullFileName + r[k++] + "\n";
							}
						}
					}
					else if ((r[k].Trim().ToUpper() == "RT Journal".ToUpper()) || (r[k].Trim().ToUpper() == "RT Journal Article".ToUpper()))
					{
						if (k < r.Count && r[k].ToUpper().StartsWith("RT"))
						{
							reference.ReferenceType = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.ReferenceType = reference.ReferenceType + r[k++];
							}
							reference.ReferenceType = reference.ReferenceType.Length < 3 ? "" : reference.ReferenceType.Substring(3);
						}
						// SR and AD blocks, with their continuation lines, are stepped over
						// without being stored, so that the fields after them can still be read in
						// sequence.
						if (k < r.Count && r[k].StartsWith("SR"))
						{
							//这行数据未知，无法解释，忽略
							k = k + 1;
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								k = k + 1;
							}
						}
						if (k < r.Count && r[k].StartsWith("A1"))
						{
							reference.Authors = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.Authors = reference.Authors + r[k++];
							}
							reference.Authors = reference.Authors.Length < 3 ? "" : reference.Authors.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("AD"))
						{
							//这行数据单位，忽略
							k = k + 1;
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								k = k + 1;
							}
						}
						if (k < r.Count && r[k].StartsWith("T1"))
						{
							reference.Title = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.Title = reference.Title + r[k++];
							}
							reference.Title = reference.Title.Length < 3 ? "" : reference.Title.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("JF"))
						{
							reference.JournalName = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.JournalName = reference.JournalName + r[k++];
							}
							reference.JournalName = reference.JournalName.Length < 3 ? "" : reference.JournalName.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("JO"))
						{
							reference.JournalShortName = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.JournalShortName = reference.JournalShortName + r[k++];
							}
							reference.JournalShortName = reference.JournalShortName.Length < 3 ? "" : reference.JournalShortName.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("YR"))
						{
							reference.Year = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.Year = reference.Year + r[k++];
							}
							reference.Year = reference.Year.Length < 3 ? "" : reference.Year.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("IS"))
						{
							reference.Issue = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.Issue = reference.Issue + r[k++];
							}
							reference.Issue = reference.Issue.Length < 3 ? "" : reference.Issue.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("OP"))
						{
							reference.Op = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.Op = reference.Op + r[k++];
							}
							reference.Op = reference.Op.Length < 3 ? "" : reference.Op.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("K1"))
						{
							reference.Keywords = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								// Journal keywords are joined with "\n", whereas thesis keywords
								// are concatenated directly.
								reference.Keywords = reference.Keywords + "\n" + r[k++];
							}
							reference.Keywords = reference.Keywords.Length < 3 ? "" : reference.Keywords.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("AB"))
						{
							reference.Abstract = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.Abstract = reference.Abstract + "\n" + r[k++];
							}
							reference.Abstract = reference.Abstract.Length < 3 ? "" : reference.Abstract.Substring(3);

						}
						if (k < r.Count && r[k].StartsWith("SN"))
						{
							reference.SN = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.SN = reference.SN + r[k++];
							}
							reference.SN = reference.SN.Length < 3 ? "" : reference.SN.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("CN"))
						{
							reference.CN = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.CN = reference.CN + r[k++];
							}
							reference.CN = reference.CN.Length < 3 ? "" : reference.CN.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("DB"))
						{
							reference.Database = r[k++];
							while (k < r.Count && IsNotJournalKeyLine(r[k]))
							{
								reference.Database = reference.Database + r[k++];
							}
							reference.Database = reference.Database.Length < 3 ? "" : reference.Database.Substring(3);
						}
						if (k < r.Count && r[k].StartsWith("FILE "))
						{
							reference.FullFileName = r[k++].Substring(5) + "\n";
							while (k < r.Count && r[k].ToUpper().StartsWith("FILE://"))
							{
								reference.FullFileName = reference.FullFileName + r[k++] + "\n";
							}
						}
					}
					// Moves past the line where the branch stopped. When no branch matched, it
					// simply steps to the next line.
					k++;
				}
					
				// Stores the source path. RefworksFileAdded compares against it, and it fills the
				// RefworksFile column.
				reference.RefworkFileName = refworksFilename;
				references.Add(reference);
			}
			
			return references;
		}
		
		private bool IsNotThesisKeyLine(string lineContent)
		{
			return !((lineContent.ToUpper().StartsWith("RT"))
				|| (lineContent.ToUpper().StartsWith("A1"))
			    || (lineContent.ToUpper().StartsWith("T1"))
			    || (lineContent.ToUpper().StartsWith("YR"))
			    || (lineContent.ToUpper().StartsWith("K1"))
			    || (lineContent.ToUpper().StartsWith("AB"))
			    || (lineContent.ToUpper().StartsWith("DB"))
			    || (lineContent.ToUpper().StartsWith("FILE")));
		}
		
		/// <summary>
		/// Includes tags such as VO, LA, DO and UL that no field block stores. They still end the
		/// continuation of the preceding field.
		/// </summary>
		private bool IsNotJournalKeyLine(string lineContent)
		{
			return !((lineContent.ToUpper().StartsWith("RT")) 
				|| (lineContent.ToUpper().StartsWith("SR"))
				|| (lineContent.ToUpper().StartsWith("A1")) 
				|| (lineContent.ToUpper().StartsWith("AD"))
			    || (lineContent.ToUpper().StartsWith("T1"))
			    || (lineContent.ToUpper().StartsWith("JF"))
			    || (lineContent.ToUpper().StartsWith("VO"))
			    || (lineContent.ToUpper().StartsWith("JO"))
			    || (lineContent.ToUpper().StartsWith("YR"))
			    || (lineContent.ToUpper().StartsWith("IS"))
			    || (lineContent.ToUpper().StartsWith("OP"))
			    || (lineContent.ToUpper().StartsWith("K1"))
			    || (lineContent.ToUpper().StartsWith("AB"))
			    || (lineContent.ToUpper().StartsWith("SN"))
			    || (lineContent.ToUpper().StartsWith("CN"))
			    || (lineContent.ToUpper().StartsWith("LA"))
			    || (lineContent.ToUpper().StartsWith("DB"))
			    || (lineContent.ToUpper().StartsWith("DO"))
			    || (lineContent.ToUpper().StartsWith("SP"))
			    || (lineContent.ToUpper().StartsWith("FD"))
			    || (lineContent.ToUpper().StartsWith("ST"))
			    || (lineContent.ToUpper().StartsWith("AN"))
			    || (lineContent.ToUpper().StartsWith("AV"))
				|| (lineContent.ToUpper().StartsWith("UL"))
			    || (lineContent.ToUpper().StartsWith("FILE")));
		}
		
		/// <summary>
		/// Returns a Point whose X is the row index and whose Y is the column index, not
		/// coordinates; each is -1 when nothing matches. Display rectangles are converted to screen
		/// coordinates because the drag-event position is in screen coordinates. Only rows and
		/// columns currently on screen can match, and if several match the last one wins.
		/// </summary>
		private Point GetCellPositionFromPoint(DataGridView dgv, int x, int y)
		{
			int iRow = -1; int iCol = -1;
			for (int i = 0; i < dgv.RowCount; i++)
			{
				Rectangle rectCurrentRow = dgv.RectangleToScreen(dgv.GetRowDisplayRectangle(i, false));
				if (rectCurrentRow.Contains(x, y))
					iRow = i;
			}
			for (int j = 0; j < dgv.Columns.Count; j++)
			{
				Rectangle rectCurrentCol = dgv.RectangleToScreen(dgv.GetColumnDisplayRectangle(j, false));
				if (rectCurrentCol.Contains(x, y))
					iCol = j;
			}
			return new Point(iRow, iCol);
		}

		/// <summary>
		/// Accepts only file-drop data, shown with the Link cursor.
		/// </summary>
		private void DgvReferences_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Link;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// The drop is handled in one of two modes, chosen by ChkAddFileAttachment. When it is
		/// checked, dropped files are attached to the row under the pointer, and dropped folders
		/// are matched file by file against titles. When it is unchecked, each dropped file is
		/// loaded as a reference list.
		/// </summary>
		private void DgvReferences_DragDrop(object sender, DragEventArgs e)
		{
			//获得拖动数据中的文件名、文件夹
			Array a = e.Data.GetData(DataFormats.FileDrop) as Array;
			//如果只拖动一个文件到文献数据记录上，则可能是添加附件
			if (a != null)
			{
				if (ChkAddFileAttachment.Checked)
				{
					//根据拖动将文件名添加到文档记录
					//获得拖动位置的行号
					Point p = GetCellPositionFromPoint(DgvReferences, e.X, e.Y);
					// The target row is found once, before the loop, so every dropped file is
					// attached to that same row.
					for (int i = 0; i < a.Length; i++)
					{
						string temp = a.GetValue(i).ToString();
						if (System.IO.File.Exists(temp))
						{
							//拖放到行外的文件不作附件
							if (p.X < 0)
							{
								continue;
							}
							_references[DgvReferences["RefKey",p.X].Value.ToString()].FullFileName = _references[DgvReferences["RefKey",p.X].Value.ToString()].FullFileName + "FILE://" + temp + "\n";
							DgvReferences["RefAttachment",p.X].Value = _references[DgvReferences["RefKey",p.X].Value.ToString()].FullFileName;
							DgvReferences.Refresh();
							DgvReferences_SelectionChanged(new object(), new EventArgs());
						}
						else 
						{
							// With nothing loaded there are no titles to match, so a dropped
							// folder ends the whole handler.
							if(_references.Count == 0){
								return;
							}
							System.IO.DirectoryInfo DirInfo = new System.IO.DirectoryInfo(temp);
							if (DirInfo.Exists)
							{
								// The subfolder for unmatched files is created before listing. It
								// is removed at the end if every file matched.
								System.IO.DirectoryInfo dirBad = DirInfo.CreateSubdirectory("EnHelper_未找到题录");
								// GetFiles returns only top-level files, so the contents of
								// subfolders, including the one just created, are not considered.
								System.IO.FileInfo[] arFiles = DirInfo.GetFiles();
								int countAll = arFiles.Length;
								int countOk = 0;
								int countBad = 0;
								if (arFiles.Length > 0)
								{
									foreach (System.IO.FileInfo f in arFiles)
									{
										bool isOk = false;
										foreach (DataGridViewRow dgvr in DgvReferences.Rows)
										{
											if (_references[dgvr.Cells["RefKey"].Value.ToString()] == null)
											{
												continue;
											}
											// Normalises the title before comparing it,
											// case-insensitively, with the file name minus its
											// extension: "、", ".", "/", "-", "(" and ")" become
											// "_", and spaces are removed. For example, "A-B (2)"
											// becomes "A_B_2_" and matches "a_b_2_.pdf".
											string title = _references[dgvr.Cells["RefKey"].Value.ToString()].Title.Replace('、', '_').Replace('.', '_').Replace('/', '_').Replace('-', '_').Replace(" ", "").Replace("(", "_").Replace(")", "_");
											if (System.IO.Path.GetFileNameWithoutExtension(f.Name).ToUpper() == title.ToUpper())
											{
												countOk = countOk + 1;
												_references[dgvr.Cells["RefKey"].Value.ToString()].FullFileName = _references[dgvr.Cells["RefKey"].Value.ToString()].FullFileName + "FILE://" + f.FullName + "\n";
												dgvr.Cells["RefAttachment"].Value = _references[dgvr.Cells["RefKey"].Value.ToString()].FullFileName;
												this.DgvReferences.Refresh();
												DgvReferences_SelectionChanged(new object(), new EventArgs());
												isOk = true;
												// The first matching row takes the file, so a file
												// is counted and attached only once.
												break;
											}
										}
										// An unmatched file is copied, overwriting any file with
										// the same name, into the subfolder beside the original.
										if(!isOk){
											countBad = countBad + 1;
											//复制到文件夹中文献副本
											f.CopyTo(System.IO.Path.Combine(dirBad.FullName, System.IO.Path.GetFileName(f.Name)), true);
										}
									}
								}
								if(countBad == 0){
									dirBad.Delete();
								}
								// Reports the total, matched and unmatched counts. The unmatched
								// line and the subfolder path appear only when some file failed to
								// match.
								AppPrompt.SimplePrompt("文件夹：" + "\n" + "  " + DirInfo.FullName + "\n" + "下，共有文献 " + countAll + " 篇。" + "\n" + "其中，已匹配题录 " + countOk + " 篇。" + ((countBad == 0)?"":"\n未匹配题录 " + countBad + " 篇。\n" + "未匹配文献已复制到：" + "\n" + dirBad.FullName));
							}else {
								// A dropped path that is neither a file nor a folder ends the
								// handler, and the remaining items are not processed.
								AppPrompt.SimplePrompt("文件名：" + "\n\n" + temp + "\n" + "不是有效的文件名，请核实。");
								return;
							}
						}
					}
					// Moves the selection to the drop row so the attachment list shows what was
					// just added.
					if (DgvReferences.SelectedRows.Count > 0)
					{
						foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
						{
							dgvr.Selected = false;
						}
					}
					if (p.X >= 0)
					{
						DgvReferences.Rows[p.X].Selected = true;
					}
				} else {
					// Brings the form to the front so the prompts that follow appear above it.
					Activate();
					//如果想一次拖进多个Refworks文件，应该遍历
					for (int i = 0; i < a.Length; i++)
					{
						string refworksFileName = a.GetValue(i).ToString();
						if (System.IO.File.Exists(refworksFileName))
						{
							//判断是否添加过该file
							if (!RefworksFileAdded(refworksFileName) || (System.Windows.Forms.DialogResult.Yes == AppPrompt.PromptForYesNo("该题录文件已经被添加过一次，是要重复添加吗？")))
							{
								this.AddReferencesToDgv(refworksFileName);
							}
						} 
						else 
						{
							AppPrompt.SimplePrompt("文件：" + "\n\n" + refworksFileName + "\n" + "没有找到，请核实。");
							// A missing file stops processing of the remaining dropped files.
							return;
						}
					}
					//关键是拖动一个文件时，也刷新上次读取的文件内容
					FillDgvReferences(_references);
				}
			}
			return;
		}

		/// <summary>
		/// Compares the path as an exact, case-sensitive string against each row's RefworksFile
		/// cell. It returns at the first match.
		/// </summary>
		private bool RefworksFileAdded(string refworksFileName)
		{
			bool addedYet = false;
			if (DgvReferences.Rows.Count > 0)
			{
				foreach (DataGridViewRow dgvr in DgvReferences.Rows)
				{
					if (dgvr.Cells["RefworksFile"].Value.ToString() == refworksFileName)
					{
						addedYet = true;
						break;
					}
				}
			}
			return addedYet;
		}

		/// <summary>
		/// A click on the top-left header cell, where both indexes are -1, sorts by the hidden
		/// attachment column. Each click alternates between ascending and descending, and the first
		/// row is then selected. A click in column 0 toggles the check mark here, because the grid
		/// and the column are read-only and will not change the cell themselves.
		/// </summary>
		private void DgvReferences_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 && e.ColumnIndex < 0)
			{
				if (DgvReferences.Rows.Count <= 0)
				{
					return;
				}
				foreach (DataGridViewRow dgvr in DgvReferences.Rows)
				{
					System.Console.Out.WriteLine(dgvr.Cells["RefAttachment"].Value == null?"":dgvr.Cells["RefAttachment"].Value.ToString());
				}
				DgvReferences.Sort(this.RefAttachment, _fileAttachmentSortDirection);
				// The direction is flipped after sorting, so the first click sorts ascending.
				this._fileAttachmentSortDirection = (_fileAttachmentSortDirection == ListSortDirection.Ascending)?ListSortDirection.Descending:ListSortDirection.Ascending;
				foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
				{
					dgvr.Selected = false;
				}
				DgvReferences.Rows[0].Selected = true; 
			}
			if (e.ColumnIndex == 0 && e.RowIndex >= 0)
			{
				// ColumnIndex is the column's position in the collection, not its display
				// position, so a user reordering columns does not change which column is column 0.
				_references[DgvReferences.Rows[e.RowIndex].Cells["RefKey"].Value.ToString()].IsChecked = !_references[DgvReferences.Rows[e.RowIndex].Cells["RefKey"].Value.ToString()].IsChecked;
				DgvReferences.Rows[e.RowIndex].Cells["RefCheck"].Value = _references[DgvReferences.Rows[e.RowIndex].Cells["RefKey"].Value.ToString()].IsChecked?"1":"0";
				this.SetReferencesInformation();
			}
		}

		/// <summary>
		/// Hides the opening form while this one is up. FormClosed shows it again.
		/// </summary>
		private void CombinRefworksFiles_Shown(object sender, System.EventArgs e)
		{
			this._creator.Hide();
		}
		
		private void CombinRefworksFiles_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			_creator.Show();
			_creator.Refresh();
		}

		/// <summary>
		/// Draws a 16×16 icon in the row header: a blank image first, then the attachment image
		/// over it when FullFileName is not empty. With the header 25 wide, x lands 4 px from the
		/// row's left edge. The vertical offset uses _currentRowheight rather than the row's own
		/// height; for example, 25 / 2 − 8 = 4.
		/// </summary>
		private void DgvReferences_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			} 
			if (DgvReferences.Rows[e.RowIndex].Cells["RefKey"].Value == null || !_references.ContainsKey(DgvReferences.Rows[e.RowIndex].Cells["RefKey"].Value.ToString()))
			{
				return;
			}
			e.Graphics.DrawImage(global::EndNoteHelper.Properties.Resources.blank, e.RowBounds.Left + this.DgvReferences.RowHeadersWidth - 21, e.RowBounds.Top + _currentRowheight / 2 - 8, 16, 16);
			if (!string.IsNullOrEmpty(_references[DgvReferences.Rows[e.RowIndex].Cells["RefKey"].Value.ToString()].FullFileName))
			{
				e.Graphics.DrawImage(global::EndNoteHelper.Properties.Resources.Attachment, e.RowBounds.Left + this.DgvReferences.RowHeadersWidth - 21, e.RowBounds.Top + _currentRowheight / 2 - 8, 16, 16);
			}
		}
		
		/// <summary>
		/// Sets the type in both the grid cell and the dictionary so that the display and the
		/// export agree.
		/// </summary>
		private void SetReferenceTypeToJournalArticle_Click(object sender, System.EventArgs e)
		{
			SetColumnValueOfRows(DgvReferences.SelectedRows, "RefType", "Journal");
			foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
			{
				_references[dgvr.Cells["RefKey"].Value.ToString()].ReferenceType = "Journal";
			}
		}

		private void SetReferenceTypeToThesis_Click(object sender, System.EventArgs e)
		{
			SetColumnValueOfRows(DgvReferences.SelectedRows, "RefType", "Dissertation/Thesis");
			foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
			{
				_references[dgvr.Cells["RefKey"].Value.ToString()].ReferenceType = "Dissertation/Thesis";
			}
		}

		/// <summary>
		/// Checks the selected rows through the helper, which keeps the cell and IsChecked in step.
		/// </summary>
		private void CmiCheck_Click(object sender, System.EventArgs e)
		{
			foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
			{
				SetDataGridViewRowCheckState(dgvr, true);
			}
		}
		
		private void CmiUnCheck_Click(object sender, System.EventArgs e)
		{
			foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
			{
				SetDataGridViewRowCheckState(dgvr, false);
			}
		}
		
		/// <summary>
		/// Needs at least one selected row. The chained assignment stores the entered value in the
		/// Reference and then shows it in the cell.
		/// </summary>
		private void CmiSetAuthor_Click(object sender, System.EventArgs e)
		{
			if (DgvReferences.SelectedRows.Count == 0)
			{
				AppPrompt.SimplePrompt("没有选中的文献。");
				return;
			}
			InformationGetter iog = new InformationGetter("设置作者","请输入作者");
			if(DialogResult.OK == iog.ShowDialog()){
				foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
				{
					dgvr.Cells["RefAuthor"].Value = _references[dgvr.Cells["RefKey"].Value.ToString()].Authors = iog.InfoValue;
				}
			}
			
		}
		
		private void CmiSetReferenceYear_Click(object sender, System.EventArgs e)
		{
			if (DgvReferences.SelectedRows.Count == 0)
			{
				AppPrompt.SimplePrompt("没有选中的文献。");
				return;
			}
			InformationGetter iog = new InformationGetter("设置年份","请输入年份");
			if(DialogResult.OK == iog.ShowDialog()){
				foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
				{
					dgvr.Cells["RefYear"].Value = _references[dgvr.Cells["RefKey"].Value.ToString()].Year = iog.InfoValue;
				}
			}
		}

		private void CmiInputRefType_Click(object sender, System.EventArgs e)
		{
			if (DgvReferences.SelectedRows.Count == 0)
			{
				AppPrompt.SimplePrompt("没有选中的文献。");
				return;
			}
			InformationGetter iog = new InformationGetter("设置文献类型","请输入文献类型");
			if(DialogResult.OK == iog.ShowDialog()){
				foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
				{
					dgvr.Cells["RefType"].Value = _references[dgvr.Cells["RefKey"].Value.ToString()].ReferenceType = iog.InfoValue;
				}
			}
		}
		
		private void CmiAboutEndNoteHelper_Click(object sender, System.EventArgs e)
		{
			AboutEndNoteHelper aEN = new AboutEndNoteHelper();
			aEN.ShowDialog();
		}

		/// <summary>
		/// Clears the attachment list, then fills the abstract box and attachments from the first
		/// selected row, but only when its key is present in the dictionary.
		/// </summary>
		private void DgvReferences_SelectionChanged(object sender, System.EventArgs e)
		{
			LvFileAttachments.Items.Clear();
			if (DgvReferences.SelectedRows.Count > 0 && DgvReferences.SelectedRows[0].Cells["RefKey"].Value != null && _references.ContainsKey(DgvReferences.SelectedRows[0].Cells["RefKey"].Value.ToString()))
			{
				TxtAbstract.Text = _references[DgvReferences.SelectedRows[0].Cells["RefKey"].Value.ToString()].Abstract;
				SetLvAttachments(DgvReferences.SelectedRows[0]);
			}
		}

		/// <summary>
		///			这个函数没有考虑拖放文件顺序问题
		/// </summary>
		private void SetLvAttachments(DataGridViewRow dgvr)
		{
			LvFileAttachments.Items.Clear();
			string attachment = _references[dgvr.Cells["RefKey"].Value.ToString()].FullFileName;
			if (!string.IsNullOrEmpty(attachment))
			{
				string[] attchments = attachment.Split("\n".ToCharArray());
				if (attchments.Length > 0)
				{
					foreach(string attch in attchments){
						//加强鲁棒性
						if (string.IsNullOrEmpty(attch) || attch.Length < 7)
						{
							continue;
						}
						string tooltip = attch.Substring(7);
						string name = System.IO.Path.GetFileNameWithoutExtension(attch);
						ListViewItem item = new ListViewItem(name);
						Icon icon = IconReader.GetFileIcon(attch,IconReader.IconSize.Large,false);
						string fileExtension = System.IO.Path.GetExtension(attch);
						//这个键不存在时才添加
						if(!ImgForLvReference.Images.ContainsKey(fileExtension)){
							ImgForLvReference.Images.Add(fileExtension, icon);
						}
						item.ImageKey = fileExtension;
						item.ToolTipText = tooltip;
						item.Tag = attch;
						LvFileAttachments.Items.Add(item);
					}
				}
			} 
			if (LvFileAttachments.Items.Count > 0)
			{
				LvFileAttachments.Items[0].Selected = true;
			}
		}
		
		/// <summary>
		/// Adds 5 px to every row, for example 25 to 30, and records the new height so rows added
		/// later and the header icon use the same value.
		/// </summary>
		private void BtnHeightenRow_Click(object sender, System.EventArgs e)
		{
			if (DgvReferences.Rows.Count > 0)
			{
				foreach (DataGridViewRow dgvr in DgvReferences.Rows)
				{
					dgvr.Height = dgvr.Height + 5;
					_currentRowheight = dgvr.Height;
				}
			}
		}
		
		/// <summary>
		/// Restores the 25 px default, but only when there are rows to change.
		/// </summary>
		private void BtnDefaultRowHeight_Click(object sender, System.EventArgs e)
		{
			if (DgvReferences.Rows.Count > 0)
			{
				foreach (DataGridViewRow dgvr in DgvReferences.Rows)
				{
					dgvr.Height = _defaultRowHeight;
				}
				_currentRowheight = _defaultRowHeight;
			}
		}
		
		/// <summary>
		/// Empties FullFileName for the selected references, then rebuilds the attachment list for
		/// the first selected row. Refresh repaints the header icons.
		/// </summary>
		private void CmiClearAttachments_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.No == AppPrompt.PromptForYesNo("确定要清除所选文献的全文附件吗？"))
			{
				return;
			}
			if (DgvReferences.SelectedRows.Count >= 0)
			{
				foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
				{
					_references[dgvr.Cells["RefKey"].Value.ToString()].FullFileName = "";
				}
				SetLvAttachments(DgvReferences.SelectedRows[0]);		
			}
			DgvReferences.Refresh();
		}
		
		/// <summary>
		/// Enables the clear-attachments item only when at least one selected reference has
		/// attachments.
		/// </summary>
		private void CMenuForDgvReference_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool OutputAttachmentsEnable = false;
			if (DgvReferences.SelectedRows.Count > 0)
			{
				foreach (DataGridViewRow dgvr in DgvReferences.SelectedRows)
				{
					if (!string.IsNullOrEmpty(_references[dgvr.Cells["RefKey"].Value.ToString()].FullFileName))
					{
						OutputAttachmentsEnable = true;
						break;
					}
				}
			}
			CmiClearAttachments.Enabled = OutputAttachmentsEnable;
		}
		
		private void CmiOpenAttachment_Click(object sender, System.EventArgs e)
		{
			if (LvFileAttachments.SelectedItems.Count == 1)
			{
				try
				{
					System.Diagnostics.Process.Start(LvFileAttachments.SelectedItems[0].ToolTipText.Trim());
				}
				catch (Exception)
				{
					AppPrompt.SimplePrompt("没有找到关联的全文文件。");
				}
			}
		}
		
		private void CmiDeleteAttachment_Click(object sender, System.EventArgs e)
		{
			if (DgvReferences.SelectedRows.Count == 1 && LvFileAttachments.SelectedItems.Count == 1)
			{
				//单一选中时才删除
				string attachment = _references[DgvReferences.SelectedRows[0].Cells["RefKey"].Value.ToString()].FullFileName;
				if(attachment != null){
					string[] attchments = attachment.Split("\n".ToCharArray());
					string newAttch = "";
					if (attchments.Length > 0)
					{
						foreach (string attch in attchments)
						{
							if (attch.Contains(LvFileAttachments.SelectedItems[0].ToolTipText))
							{
								continue;
							}
							newAttch = newAttch + "\n" + attch;
						}
					}
					_references[DgvReferences.SelectedRows[0].Cells["RefKey"].Value.ToString()].FullFileName = newAttch;
					DgvReferences.Refresh();
					SetLvAttachments(DgvReferences.SelectedRows[0]);		
				}
			}
		}
		private void LvFileAttachments_SelectedIndexChanged(object sender, EventArgs e)
		{
			ShowFileAttachmentFullName();
		}
		
		/// <summary>
		/// Switches between two layouts: grid above the details, or grid beside them. The splitters
		/// are placed at 80% of the container size; for example, a height of 273 gives 218.
		/// </summary>
		private void BtnChangeUILayout_Click(object sender, System.EventArgs e)
		{
			double v = 0.8;
			if(spcMain.Orientation == Orientation.Vertical)
			{
				spcMain.Orientation = Orientation.Horizontal;
				spcSub.Orientation = Orientation.Vertical;
				spcMain.SplitterDistance = Convert.ToInt32(spcMain.Height*v);
				spcSub.SplitterDistance = Convert.ToInt32(spcSub.Width*v);
				spcSub.Refresh();
				spcMain.Refresh();
			} 
			else
			{
				spcMain.Orientation = Orientation.Vertical;
				spcMain.Refresh();
				spcMain.SplitterDistance = Convert.ToInt32(spcMain.Width*v);
				spcSub.Orientation = Orientation.Horizontal;
				spcSub.Refresh();
				spcSub.SplitterDistance = Convert.ToInt32(spcSub.Height*v);
			}
				
		}

		/// <summary>
		/// Direction to use on the next top-left header click. CellClick flips it after each sort.
		/// </summary>
		private System.ComponentModel.ListSortDirection _fileAttachmentSortDirection = System.ComponentModel.ListSortDirection.Ascending;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem CmiCreateQueryCondition;
		private System.Windows.Forms.Button BtnCreateQueryCondition;
		
		/// <summary>
		/// Writes one line for each checked reference, "OR 题名='%title'". Substring(3) drops the
		/// leading "OR " of the first line only. For example, titles A and B give "题名='%A'" and
		/// then "OR 题名='%B'", each followed by a newline.
		/// </summary>
		private void CmiCreateQueryCondition_Click(object sender, System.EventArgs e)
		{
			if (GetCountOfSelected() == 0)
			{
				MessageBox.Show("请选择要生成查询条件的文献。","提示",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			} 
			else 
			{
				StringBuilder sbCondition = new StringBuilder();
				int countOfSelect = 0;
				foreach (KeyValuePair<string, Reference> reference in _references)
				{
					if (reference.Value.IsChecked)
					{
						sbCondition.AppendLine("OR 题名='%" + reference.Value.Title + "'");
						countOfSelect = countOfSelect + 1;
					}
				}
				SaveFileDialog saveFileDialog1 = new SaveFileDialog();
				saveFileDialog1.Filter = "CNKI专业检索条件(*.txt)|*.txt";
				saveFileDialog1.FilterIndex = 0;
				saveFileDialog1.RestoreDirectory = true;
				saveFileDialog1.CreatePrompt = false;
				saveFileDialog1.Title = "导出CNKI专业检索条件";
				saveFileDialog1.FileName = "CNKI专业检索_" + countOfSelect + "篇";
				if (DialogResult.Cancel == saveFileDialog1.ShowDialog())
				{
					return;
				}
				Stream myStream = saveFileDialog1.OpenFile();
				StreamWriter swriter = new StreamWriter(myStream, Encoding.UTF8);
				swriter.Write(sbCondition.ToString().Substring(3));
				swriter.Close();
				MessageBox.Show("成功生成包含 " + countOfSelect + " 条文献题名的查询条件。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		
		}
		
		private void fileSystemWatcher1_Changed(object sender, FileSystemEventArgs e)
		{
			
		}
		
		/// <summary>
		/// Disposes the designer's component container, which owns the context menus and the image
		/// list.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the controls and wires their events. The column Name values set here ("RefKey",
		/// "RefCheck", "RefAttachment" and the rest) are the string keys the handlers use, so
		/// renaming a column breaks those lookups. RefCheck's TrueValue "1" and FalseValue "0"
		/// match the strings written into its cells.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CombinRefworksFiles));
			this.DgvReferences = new System.Windows.Forms.DataGridView();
			this.RefCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.RefTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefAuthor = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefworksFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefAbstract = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RefAttachment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.CMenuForDgvReference = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CmiCheck = new System.Windows.Forms.ToolStripMenuItem();
			this.CmiUnCheck = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.CmiCheckAllReferences = new System.Windows.Forms.ToolStripMenuItem();
			this.CmiCheckOthers = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.CmiDeleteReferences = new System.Windows.Forms.ToolStripMenuItem();
			this.CmiClearReferences = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.CmiSetAuthor = new System.Windows.Forms.ToolStripMenuItem();
			this.CmiSetReferenceYear = new System.Windows.Forms.ToolStripMenuItem();
			this.CmiClearAttachments = new System.Windows.Forms.ToolStripMenuItem();
			this.CmiSetReferenceType = new System.Windows.Forms.ToolStripMenuItem();
			this.SetReferenceTypeToJournalArticle = new System.Windows.Forms.ToolStripMenuItem();
			this.SetReferenceTypeToThesis = new System.Windows.Forms.ToolStripMenuItem();
			this.CmiInputRefType = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.CmiCreateQueryCondition = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.CmiAboutEndNoteHelper = new System.Windows.Forms.ToolStripMenuItem();
			this.BtnFindReferences = new System.Windows.Forms.Button();
			this.BtnSave = new System.Windows.Forms.Button();
			this.BtnSelectOthers = new System.Windows.Forms.Button();
			this.BtnSelecRefworksFile = new System.Windows.Forms.Button();
			this.BtnClearReference = new System.Windows.Forms.Button();
			this.BtnSelectAll = new System.Windows.Forms.Button();
			this.TxtRefworksFile = new System.Windows.Forms.TextBox();
			this.BtnDeleteReferences = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.Status = new System.Windows.Forms.StatusStrip();
			this.SiInformation = new System.Windows.Forms.ToolStripStatusLabel();
			this.SiFullFileName = new System.Windows.Forms.ToolStripStatusLabel();
			this.spcMain = new System.Windows.Forms.SplitContainer();
			this.spcSub = new System.Windows.Forms.SplitContainer();
			this.TxtAbstract = new System.Windows.Forms.TextBox();
			this.LvFileAttachments = new System.Windows.Forms.ListView();
			this.FileName = new System.Windows.Forms.ColumnHeader();
			this.CMenuForLvAttachments = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.CmiOpenAttachment = new System.Windows.Forms.ToolStripMenuItem();
			this.CmiDeleteAttachment = new System.Windows.Forms.ToolStripMenuItem();
			this.ImgForLvReference = new System.Windows.Forms.ImageList(this.components);
			this.ChkAddFileAttachment = new System.Windows.Forms.CheckBox();
			this.BtnDefaultRowHeight = new System.Windows.Forms.Button();
			this.BtnHeightenRow = new System.Windows.Forms.Button();
			this.BtnChangeUILayout = new System.Windows.Forms.Button();
			this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
			this.BtnCreateQueryCondition = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.DgvReferences)).BeginInit();
			this.CMenuForDgvReference.SuspendLayout();
			this.Status.SuspendLayout();
			this.spcMain.Panel1.SuspendLayout();
			this.spcMain.Panel2.SuspendLayout();
			this.spcMain.SuspendLayout();
			this.spcSub.Panel1.SuspendLayout();
			this.spcSub.Panel2.SuspendLayout();
			this.spcSub.SuspendLayout();
			this.CMenuForLvAttachments.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
			this.SuspendLayout();
			// 
			// DgvReferences
			// 
			this.DgvReferences.AllowDrop = true;
			this.DgvReferences.AllowUserToAddRows = false;
			this.DgvReferences.AllowUserToDeleteRows = false;
			this.DgvReferences.AllowUserToOrderColumns = true;
			this.DgvReferences.AllowUserToResizeRows = false;
			this.DgvReferences.BackgroundColor = System.Drawing.Color.White;
			this.DgvReferences.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.DgvReferences.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.RefCheck,
				this.RefTitle,
				this.RefAuthor,
				this.RefYear,
				this.RefType,
				this.RefworksFile,
				this.RefAbstract,
				this.RefKey,
				this.RefAttachment});
			this.DgvReferences.ContextMenuStrip = this.CMenuForDgvReference;
			this.DgvReferences.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DgvReferences.Location = new System.Drawing.Point(0, 0);
			this.DgvReferences.Name = "DgvReferences";
			this.DgvReferences.ReadOnly = true;
			this.DgvReferences.RowHeadersWidth = 25;
			this.DgvReferences.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.DgvReferences.RowTemplate.Height = 23;
			this.DgvReferences.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DgvReferences.ShowCellErrors = false;
			this.DgvReferences.ShowCellToolTips = false;
			this.DgvReferences.ShowEditingIcon = false;
			this.DgvReferences.ShowRowErrors = false;
			this.DgvReferences.Size = new System.Drawing.Size(560, 200);
			this.DgvReferences.TabIndex = 26;
			this.DgvReferences.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvReferences_RowPostPaint);
			this.DgvReferences.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvReferences_CellClick);
			this.DgvReferences.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvReferences_DragEnter);
			this.DgvReferences.SelectionChanged += new System.EventHandler(this.DgvReferences_SelectionChanged);
			this.DgvReferences.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvReferences_DragDrop);
			// 
			// RefCheck
			// 
			this.RefCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.RefCheck.FalseValue = "0";
			this.RefCheck.HeaderText = "选择";
			this.RefCheck.MinimumWidth = 60;
			this.RefCheck.Name = "RefCheck";
			this.RefCheck.ReadOnly = true;
			this.RefCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.RefCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.RefCheck.TrueValue = "1";
			this.RefCheck.Width = 60;
			// 
			// RefTitle
			// 
			this.RefTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.RefTitle.HeaderText = "题名";
			this.RefTitle.MinimumWidth = 60;
			this.RefTitle.Name = "RefTitle";
			this.RefTitle.ReadOnly = true;
			this.RefTitle.Width = 60;
			// 
			// RefAuthor
			// 
			this.RefAuthor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.RefAuthor.HeaderText = "作者";
			this.RefAuthor.MinimumWidth = 60;
			this.RefAuthor.Name = "RefAuthor";
			this.RefAuthor.ReadOnly = true;
			this.RefAuthor.Width = 60;
			// 
			// RefYear
			// 
			this.RefYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			this.RefYear.HeaderText = "年份";
			this.RefYear.MinimumWidth = 60;
			this.RefYear.Name = "RefYear";
			this.RefYear.ReadOnly = true;
			this.RefYear.Width = 60;
			// 
			// RefType
			// 
			this.RefType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.RefType.HeaderText = "文献类型";
			this.RefType.MinimumWidth = 90;
			this.RefType.Name = "RefType";
			this.RefType.ReadOnly = true;
			this.RefType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.RefType.Width = 90;
			// 
			// RefworksFile
			// 
			this.RefworksFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.RefworksFile.HeaderText = "Refworks文件";
			this.RefworksFile.MinimumWidth = 150;
			this.RefworksFile.Name = "RefworksFile";
			this.RefworksFile.ReadOnly = true;
			this.RefworksFile.Width = 150;
			// 
			// RefAbstract
			// 
			this.RefAbstract.HeaderText = "摘要";
			this.RefAbstract.MinimumWidth = 100;
			this.RefAbstract.Name = "RefAbstract";
			this.RefAbstract.ReadOnly = true;
			this.RefAbstract.Visible = false;
			// 
			// RefKey
			// 
			this.RefKey.HeaderText = "标识";
			this.RefKey.Name = "RefKey";
			this.RefKey.ReadOnly = true;
			this.RefKey.Visible = false;
			// 
			// RefAttachment
			// 
			this.RefAttachment.HeaderText = "附件";
			this.RefAttachment.Name = "RefAttachment";
			this.RefAttachment.ReadOnly = true;
			this.RefAttachment.Visible = false;
			// 
			// CMenuForDgvReference
			// 
			this.CMenuForDgvReference.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.CmiCheck,
				this.CmiUnCheck,
				this.toolStripMenuItem2,
				this.CmiCheckAllReferences,
				this.CmiCheckOthers,
				this.toolStripMenuItem3,
				this.CmiDeleteReferences,
				this.CmiClearReferences,
				this.toolStripMenuItem1,
				this.CmiSetAuthor,
				this.CmiSetReferenceYear,
				this.CmiClearAttachments,
				this.CmiSetReferenceType,
				this.toolStripMenuItem5,
				this.CmiCreateQueryCondition,
				this.toolStripMenuItem4,
				this.CmiAboutEndNoteHelper});
			this.CMenuForDgvReference.Name = "CMenuForDgvReference";
			this.CMenuForDgvReference.Size = new System.Drawing.Size(158, 298);
			this.CMenuForDgvReference.Opening += new System.ComponentModel.CancelEventHandler(this.CMenuForDgvReference_Opening);
			// 
			// CmiCheck
			// 
			this.CmiCheck.Name = "CmiCheck";
			this.CmiCheck.Size = new System.Drawing.Size(157, 22);
			this.CmiCheck.Text = "选中";
			this.CmiCheck.Click += new System.EventHandler(this.CmiCheck_Click);
			// 
			// CmiUnCheck
			// 
			this.CmiUnCheck.Name = "CmiUnCheck";
			this.CmiUnCheck.Size = new System.Drawing.Size(157, 22);
			this.CmiUnCheck.Text = "不选";
			this.CmiUnCheck.Click += new System.EventHandler(this.CmiUnCheck_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(154, 6);
			// 
			// CmiCheckAllReferences
			// 
			this.CmiCheckAllReferences.Name = "CmiCheckAllReferences";
			this.CmiCheckAllReferences.Size = new System.Drawing.Size(157, 22);
			this.CmiCheckAllReferences.Text = "全选";
			this.CmiCheckAllReferences.Click += new System.EventHandler(this.BtnSelectAll_Click);
			// 
			// CmiCheckOthers
			// 
			this.CmiCheckOthers.Name = "CmiCheckOthers";
			this.CmiCheckOthers.Size = new System.Drawing.Size(157, 22);
			this.CmiCheckOthers.Text = "反选";
			this.CmiCheckOthers.Click += new System.EventHandler(this.BtnSelectOthers_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(154, 6);
			// 
			// CmiDeleteReferences
			// 
			this.CmiDeleteReferences.Name = "CmiDeleteReferences";
			this.CmiDeleteReferences.Size = new System.Drawing.Size(157, 22);
			this.CmiDeleteReferences.Text = "删除";
			this.CmiDeleteReferences.Click += new System.EventHandler(this.BtnDeleteReferences_Click);
			// 
			// CmiClearReferences
			// 
			this.CmiClearReferences.Name = "CmiClearReferences";
			this.CmiClearReferences.Size = new System.Drawing.Size(157, 22);
			this.CmiClearReferences.Text = "清空";
			this.CmiClearReferences.Click += new System.EventHandler(this.BtnClearReference_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(154, 6);
			// 
			// CmiSetAuthor
			// 
			this.CmiSetAuthor.Name = "CmiSetAuthor";
			this.CmiSetAuthor.Size = new System.Drawing.Size(157, 22);
			this.CmiSetAuthor.Text = "设置作者...";
			this.CmiSetAuthor.Click += new System.EventHandler(this.CmiSetAuthor_Click);
			// 
			// CmiSetReferenceYear
			// 
			this.CmiSetReferenceYear.Name = "CmiSetReferenceYear";
			this.CmiSetReferenceYear.Size = new System.Drawing.Size(157, 22);
			this.CmiSetReferenceYear.Text = "设置文献年份...";
			this.CmiSetReferenceYear.Click += new System.EventHandler(this.CmiSetReferenceYear_Click);
			// 
			// CmiClearAttachments
			// 
			this.CmiClearAttachments.Name = "CmiClearAttachments";
			this.CmiClearAttachments.Size = new System.Drawing.Size(157, 22);
			this.CmiClearAttachments.Text = "清除附件";
			this.CmiClearAttachments.Click += new System.EventHandler(this.CmiClearAttachments_Click);
			// 
			// CmiSetReferenceType
			// 
			this.CmiSetReferenceType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.SetReferenceTypeToJournalArticle,
				this.SetReferenceTypeToThesis,
				this.CmiInputRefType});
			this.CmiSetReferenceType.Name = "CmiSetReferenceType";
			this.CmiSetReferenceType.Size = new System.Drawing.Size(157, 22);
			this.CmiSetReferenceType.Text = "设置文献类型";
			// 
			// SetReferenceTypeToJournalArticle
			// 
			this.SetReferenceTypeToJournalArticle.Name = "SetReferenceTypeToJournalArticle";
			this.SetReferenceTypeToJournalArticle.Size = new System.Drawing.Size(157, 22);
			this.SetReferenceTypeToJournalArticle.Text = "JournalArticle";
			this.SetReferenceTypeToJournalArticle.Click += new System.EventHandler(this.SetReferenceTypeToJournalArticle_Click);
			// 
			// SetReferenceTypeToThesis
			// 
			this.SetReferenceTypeToThesis.Name = "SetReferenceTypeToThesis";
			this.SetReferenceTypeToThesis.Size = new System.Drawing.Size(157, 22);
			this.SetReferenceTypeToThesis.Text = "Thesis";
			this.SetReferenceTypeToThesis.Click += new System.EventHandler(this.SetReferenceTypeToThesis_Click);
			// 
			// CmiInputRefType
			// 
			this.CmiInputRefType.Name = "CmiInputRefType";
			this.CmiInputRefType.Size = new System.Drawing.Size(157, 22);
			this.CmiInputRefType.Text = "输入文献类型...";
			this.CmiInputRefType.Visible = false;
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(154, 6);
			// 
			// CmiCreateQueryCondition
			// 
			this.CmiCreateQueryCondition.Name = "CmiCreateQueryCondition";
			this.CmiCreateQueryCondition.Size = new System.Drawing.Size(157, 22);
			this.CmiCreateQueryCondition.Text = "生成查询条件";
			this.CmiCreateQueryCondition.Click += new System.EventHandler(this.CmiCreateQueryCondition_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(154, 6);
			// 
			// CmiAboutEndNoteHelper
			// 
			this.CmiAboutEndNoteHelper.Name = "CmiAboutEndNoteHelper";
			this.CmiAboutEndNoteHelper.Size = new System.Drawing.Size(157, 22);
			this.CmiAboutEndNoteHelper.Text = "关于";
			this.CmiAboutEndNoteHelper.Click += new System.EventHandler(this.CmiAboutEndNoteHelper_Click);
			// 
			// BtnFindReferences
			// 
			this.BtnFindReferences.Location = new System.Drawing.Point(77, 35);
			this.BtnFindReferences.Name = "BtnFindReferences";
			this.BtnFindReferences.Size = new System.Drawing.Size(45, 23);
			this.BtnFindReferences.TabIndex = 24;
			this.BtnFindReferences.Text = "打开";
			this.BtnFindReferences.UseVisualStyleBackColor = true;
			this.BtnFindReferences.Click += new System.EventHandler(this.BtnFindReferences_Click);
			// 
			// BtnSave
			// 
			this.BtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnSave.Location = new System.Drawing.Point(534, 35);
			this.BtnSave.Name = "BtnSave";
			this.BtnSave.Size = new System.Drawing.Size(38, 23);
			this.BtnSave.TabIndex = 22;
			this.BtnSave.Text = "导出";
			this.BtnSave.UseVisualStyleBackColor = true;
			this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
			// 
			// BtnSelectOthers
			// 
			this.BtnSelectOthers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnSelectOthers.Location = new System.Drawing.Point(323, 35);
			this.BtnSelectOthers.Name = "BtnSelectOthers";
			this.BtnSelectOthers.Size = new System.Drawing.Size(40, 23);
			this.BtnSelectOthers.TabIndex = 25;
			this.BtnSelectOthers.Text = "反选";
			this.BtnSelectOthers.UseVisualStyleBackColor = true;
			this.BtnSelectOthers.Click += new System.EventHandler(this.BtnSelectOthers_Click);
			// 
			// BtnSelecRefworksFile
			// 
			this.BtnSelecRefworksFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnSelecRefworksFile.Location = new System.Drawing.Point(536, 6);
			this.BtnSelecRefworksFile.Name = "BtnSelecRefworksFile";
			this.BtnSelecRefworksFile.Size = new System.Drawing.Size(35, 23);
			this.BtnSelecRefworksFile.TabIndex = 19;
			this.BtnSelecRefworksFile.Text = "...";
			this.BtnSelecRefworksFile.UseVisualStyleBackColor = true;
			this.BtnSelecRefworksFile.Click += new System.EventHandler(this.BtnSelecRefworksFile_Click);
			// 
			// BtnClearReference
			// 
			this.BtnClearReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnClearReference.Location = new System.Drawing.Point(401, 35);
			this.BtnClearReference.Name = "BtnClearReference";
			this.BtnClearReference.Size = new System.Drawing.Size(40, 23);
			this.BtnClearReference.TabIndex = 20;
			this.BtnClearReference.Text = "清空";
			this.BtnClearReference.UseVisualStyleBackColor = true;
			this.BtnClearReference.Click += new System.EventHandler(this.BtnClearReference_Click);
			// 
			// BtnSelectAll
			// 
			this.BtnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnSelectAll.Location = new System.Drawing.Point(284, 35);
			this.BtnSelectAll.Name = "BtnSelectAll";
			this.BtnSelectAll.Size = new System.Drawing.Size(40, 23);
			this.BtnSelectAll.TabIndex = 21;
			this.BtnSelectAll.Text = "全选";
			this.BtnSelectAll.UseVisualStyleBackColor = true;
			this.BtnSelectAll.Click += new System.EventHandler(this.BtnSelectAll_Click);
			// 
			// TxtRefworksFile
			// 
			this.TxtRefworksFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.TxtRefworksFile.Location = new System.Drawing.Point(84, 8);
			this.TxtRefworksFile.Name = "TxtRefworksFile";
			this.TxtRefworksFile.Size = new System.Drawing.Size(446, 21);
			this.TxtRefworksFile.TabIndex = 18;
			// 
			// BtnDeleteReferences
			// 
			this.BtnDeleteReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnDeleteReferences.Location = new System.Drawing.Point(362, 35);
			this.BtnDeleteReferences.Name = "BtnDeleteReferences";
			this.BtnDeleteReferences.Size = new System.Drawing.Size(40, 23);
			this.BtnDeleteReferences.TabIndex = 23;
			this.BtnDeleteReferences.Text = "删除";
			this.BtnDeleteReferences.UseVisualStyleBackColor = true;
			this.BtnDeleteReferences.Click += new System.EventHandler(this.BtnDeleteReferences_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(10, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(77, 12);
			this.label2.TabIndex = 17;
			this.label2.Text = "Refworks文件";
			// 
			// Status
			// 
			this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.SiInformation,
				this.SiFullFileName});
			this.Status.Location = new System.Drawing.Point(0, 340);
			this.Status.Name = "Status";
			this.Status.Size = new System.Drawing.Size(584, 22);
			this.Status.TabIndex = 29;
			this.Status.Text = "statusStrip1";
			// 
			// SiInformation
			// 
			this.SiInformation.Name = "SiInformation";
			this.SiInformation.Size = new System.Drawing.Size(0, 17);
			// 
			// SiFullFileName
			// 
			this.SiFullFileName.AutoToolTip = true;
			this.SiFullFileName.Name = "SiFullFileName";
			this.SiFullFileName.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
			this.SiFullFileName.Size = new System.Drawing.Size(569, 17);
			this.SiFullFileName.Spring = true;
			this.SiFullFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// spcMain
			// 
			this.spcMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.spcMain.Location = new System.Drawing.Point(12, 64);
			this.spcMain.Name = "spcMain";
			this.spcMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.spcMain.Panel1.Controls.Add(this.DgvReferences);
			this.spcMain.Panel1MinSize = 200;
			this.spcMain.Panel2.Controls.Add(this.spcSub);
			this.spcMain.Size = new System.Drawing.Size(560, 273);
			this.spcMain.SplitterDistance = 200;
			this.spcMain.TabIndex = 30;
			// 
			// spcSub
			// 
			this.spcSub.Dock = System.Windows.Forms.DockStyle.Fill;
			this.spcSub.Location = new System.Drawing.Point(0, 0);
			this.spcSub.Name = "spcSub";
			this.spcSub.Panel1.Controls.Add(this.TxtAbstract);
			this.spcSub.Panel2.Controls.Add(this.LvFileAttachments);
			this.spcSub.Size = new System.Drawing.Size(560, 69);
			this.spcSub.SplitterDistance = 346;
			this.spcSub.TabIndex = 0;
			// 
			// TxtAbstract
			// 
			this.TxtAbstract.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TxtAbstract.Location = new System.Drawing.Point(0, 0);
			this.TxtAbstract.Multiline = true;
			this.TxtAbstract.Name = "TxtAbstract";
			this.TxtAbstract.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.TxtAbstract.Size = new System.Drawing.Size(346, 69);
			this.TxtAbstract.TabIndex = 0;
			// 
			// LvFileAttachments
			// 
			this.LvFileAttachments.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.FileName});
			this.LvFileAttachments.ContextMenuStrip = this.CMenuForLvAttachments;
			this.LvFileAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LvFileAttachments.LargeImageList = this.ImgForLvReference;
			this.LvFileAttachments.Location = new System.Drawing.Point(0, 0);
			this.LvFileAttachments.MultiSelect = false;
			this.LvFileAttachments.Name = "LvFileAttachments";
			this.LvFileAttachments.Size = new System.Drawing.Size(210, 69);
			this.LvFileAttachments.SmallImageList = this.ImgForLvReference;
			this.LvFileAttachments.TabIndex = 0;
			this.LvFileAttachments.UseCompatibleStateImageBehavior = false;
			this.LvFileAttachments.View = System.Windows.Forms.View.Tile;
			this.LvFileAttachments.SelectedIndexChanged += new System.EventHandler(this.LvFileAttachments_SelectedIndexChanged);
			// 
			// FileName
			// 
			this.FileName.Text = "全文文献";
			this.FileName.Width = 500;
			// 
			// CMenuForLvAttachments
			// 
			this.CMenuForLvAttachments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.CmiOpenAttachment,
				this.CmiDeleteAttachment});
			this.CMenuForLvAttachments.Name = "CMenuForLvAttachments";
			this.CMenuForLvAttachments.Size = new System.Drawing.Size(101, 48);
			// 
			// CmiOpenAttachment
			// 
			this.CmiOpenAttachment.Name = "CmiOpenAttachment";
			this.CmiOpenAttachment.Size = new System.Drawing.Size(100, 22);
			this.CmiOpenAttachment.Text = "打开";
			this.CmiOpenAttachment.Click += new System.EventHandler(this.CmiOpenAttachment_Click);
			// 
			// CmiDeleteAttachment
			// 
			this.CmiDeleteAttachment.Name = "CmiDeleteAttachment";
			this.CmiDeleteAttachment.Size = new System.Drawing.Size(100, 22);
			this.CmiDeleteAttachment.Text = "删除";
			this.CmiDeleteAttachment.Click += new System.EventHandler(this.CmiDeleteAttachment_Click);
			// 
			// ImgForLvReference
			// 
			this.ImgForLvReference.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.ImgForLvReference.ImageSize = new System.Drawing.Size(32, 32);
			this.ImgForLvReference.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// ChkAddFileAttachment
			// 
			this.ChkAddFileAttachment.AutoSize = true;
			this.ChkAddFileAttachment.Location = new System.Drawing.Point(213, 39);
			this.ChkAddFileAttachment.Name = "ChkAddFileAttachment";
			this.ChkAddFileAttachment.Size = new System.Drawing.Size(72, 16);
			this.ChkAddFileAttachment.TabIndex = 31;
			this.ChkAddFileAttachment.Text = "添加附件";
			this.ChkAddFileAttachment.UseVisualStyleBackColor = true;
			// 
			// BtnDefaultRowHeight
			// 
			this.BtnDefaultRowHeight.Location = new System.Drawing.Point(171, 35);
			this.BtnDefaultRowHeight.Name = "BtnDefaultRowHeight";
			this.BtnDefaultRowHeight.Size = new System.Drawing.Size(40, 23);
			this.BtnDefaultRowHeight.TabIndex = 21;
			this.BtnDefaultRowHeight.Text = "还原";
			this.BtnDefaultRowHeight.UseVisualStyleBackColor = true;
			this.BtnDefaultRowHeight.Click += new System.EventHandler(this.BtnDefaultRowHeight_Click);
			// 
			// BtnHeightenRow
			// 
			this.BtnHeightenRow.Location = new System.Drawing.Point(121, 35);
			this.BtnHeightenRow.Name = "BtnHeightenRow";
			this.BtnHeightenRow.Size = new System.Drawing.Size(51, 23);
			this.BtnHeightenRow.TabIndex = 21;
			this.BtnHeightenRow.Text = "行高↑";
			this.BtnHeightenRow.UseVisualStyleBackColor = true;
			this.BtnHeightenRow.Click += new System.EventHandler(this.BtnHeightenRow_Click);
			// 
			// BtnChangeUILayout
			// 
			this.BtnChangeUILayout.Location = new System.Drawing.Point(12, 35);
			this.BtnChangeUILayout.Name = "BtnChangeUILayout";
			this.BtnChangeUILayout.Size = new System.Drawing.Size(66, 23);
			this.BtnChangeUILayout.TabIndex = 24;
			this.BtnChangeUILayout.Text = "界面布局";
			this.BtnChangeUILayout.UseVisualStyleBackColor = true;
			this.BtnChangeUILayout.Click += new System.EventHandler(this.BtnChangeUILayout_Click);
			// 
			// fileSystemWatcher1
			// 
			this.fileSystemWatcher1.EnableRaisingEvents = true;
			this.fileSystemWatcher1.SynchronizingObject = this;
			this.fileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Changed);
			// 
			// BtnCreateQueryCondition
			// 
			this.BtnCreateQueryCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.BtnCreateQueryCondition.Location = new System.Drawing.Point(440, 35);
			this.BtnCreateQueryCondition.Name = "BtnCreateQueryCondition";
			this.BtnCreateQueryCondition.Size = new System.Drawing.Size(88, 23);
			this.BtnCreateQueryCondition.TabIndex = 20;
			this.BtnCreateQueryCondition.Text = "生成检索条件";
			this.BtnCreateQueryCondition.UseVisualStyleBackColor = true;
			this.BtnCreateQueryCondition.Click += new System.EventHandler(this.CmiCreateQueryCondition_Click);
			// 
			// CombinRefworksFiles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 362);
			this.Controls.Add(this.TxtRefworksFile);
			this.Controls.Add(this.BtnFindReferences);
			this.Controls.Add(this.BtnSave);
			this.Controls.Add(this.BtnChangeUILayout);
			this.Controls.Add(this.BtnSelecRefworksFile);
			this.Controls.Add(this.BtnSelectOthers);
			this.Controls.Add(this.ChkAddFileAttachment);
			this.Controls.Add(this.BtnClearReference);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.BtnSelectAll);
			this.Controls.Add(this.BtnDeleteReferences);
			this.Controls.Add(this.BtnCreateQueryCondition);
			this.Controls.Add(this.BtnHeightenRow);
			this.Controls.Add(this.Status);
			this.Controls.Add(this.spcMain);
			this.Controls.Add(this.BtnDefaultRowHeight);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "CombinRefworksFiles";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EndNote助手——合并多份Refworks文件(可添加附件)";
			this.Shown += new System.EventHandler(this.CombinRefworksFiles_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CombinRefworksFiles_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.DgvReferences)).EndInit();
			this.CMenuForDgvReference.ResumeLayout(false);
			this.Status.ResumeLayout(false);
			this.Status.PerformLayout();
			this.spcMain.Panel1.ResumeLayout(false);
			this.spcMain.Panel2.ResumeLayout(false);
			this.spcMain.ResumeLayout(false);
			this.spcSub.Panel1.ResumeLayout(false);
			this.spcSub.Panel1.PerformLayout();
			this.spcSub.Panel2.ResumeLayout(false);
			this.spcSub.ResumeLayout(false);
			this.CMenuForLvAttachments.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
	}
}
