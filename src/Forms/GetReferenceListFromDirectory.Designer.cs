#region Using Directives

using System.Windows.Forms;

#endregion

namespace EndNoteHelper
{
    partial class GetReferenceListFromDirectory
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetReferenceListFromDirectory));
            this.BtnSelectSourceDirectory = new System.Windows.Forms.Button();
            this.TxtSourceDirectory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DgvReferences = new System.Windows.Forms.DataGridView();
            this.RefCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RefTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefAuthor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefFileType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefFilePath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RefFullFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.CmiSetReferenceType = new System.Windows.Forms.ToolStripMenuItem();
            this.SetReferenceTypeToJournalArticle = new System.Windows.Forms.ToolStripMenuItem();
            this.SetReferenceTypeToThesis = new System.Windows.Forms.ToolStripMenuItem();
            this.CmiInputRefType = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.CmiCreateQueryCondition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.CmiAboutEndNoteHelper = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnSave = new System.Windows.Forms.Button();
            this.ChkRecursive = new System.Windows.Forms.CheckBox();
            this.Status = new System.Windows.Forms.StatusStrip();
            this.SiInformation = new System.Windows.Forms.ToolStripStatusLabel();
            this.BtnFindReferences = new System.Windows.Forms.Button();
            this.BtnSelectAll = new System.Windows.Forms.Button();
            this.BtnSelectOthers = new System.Windows.Forms.Button();
            this.ChkKeepFinded = new System.Windows.Forms.CheckBox();
            this.BtnDeleteReferences = new System.Windows.Forms.Button();
            this.BtnClearReference = new System.Windows.Forms.Button();
            this.BtnCreateQuery = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DgvReferences)).BeginInit();
            this.CMenuForDgvReference.SuspendLayout();
            this.Status.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnSelectSourceDirectory
            // 
            this.BtnSelectSourceDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelectSourceDirectory.Location = new System.Drawing.Point(536, 11);
            this.BtnSelectSourceDirectory.Name = "BtnSelectSourceDirectory";
            this.BtnSelectSourceDirectory.Size = new System.Drawing.Size(35, 23);
            this.BtnSelectSourceDirectory.TabIndex = 10;
            this.BtnSelectSourceDirectory.Text = "...";
            this.BtnSelectSourceDirectory.UseVisualStyleBackColor = true;
            this.BtnSelectSourceDirectory.Click += new System.EventHandler(this.BtnSelectSourceDirectory_Click);
            // 
            // TxtSourceDirectory
            // 
            this.TxtSourceDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSourceDirectory.Location = new System.Drawing.Point(69, 13);
            this.TxtSourceDirectory.Name = "TxtSourceDirectory";
            this.TxtSourceDirectory.Size = new System.Drawing.Size(461, 21);
            this.TxtSourceDirectory.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "文献位置";
            // 
            // DgvReferences
            // 
            this.DgvReferences.AllowDrop = true;
            this.DgvReferences.AllowUserToAddRows = false;
            this.DgvReferences.AllowUserToDeleteRows = false;
            this.DgvReferences.AllowUserToOrderColumns = true;
            this.DgvReferences.AllowUserToResizeRows = false;
            this.DgvReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvReferences.BackgroundColor = System.Drawing.Color.White;
            this.DgvReferences.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvReferences.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RefCheck,
            this.RefTitle,
            this.RefType,
            this.RefAuthor,
            this.RefYear,
            this.RefFileType,
            this.RefFilePath,
            this.RefFullFileName});
            this.DgvReferences.ContextMenuStrip = this.CMenuForDgvReference;
            this.DgvReferences.Location = new System.Drawing.Point(13, 69);
            this.DgvReferences.Name = "DgvReferences";
            this.DgvReferences.ReadOnly = true;
            this.DgvReferences.RowHeadersVisible = false;
            this.DgvReferences.RowTemplate.Height = 23;
            this.DgvReferences.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvReferences.Size = new System.Drawing.Size(558, 268);
            this.DgvReferences.TabIndex = 14;
            this.DgvReferences.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvReferences_CellValueChanged);
            this.DgvReferences.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvReferences_CellValueChanged);
            this.DgvReferences.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvReferences_CellClick);
            this.DgvReferences.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvReferences_DragEnter);
            this.DgvReferences.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvReferences_CurrentCellDirtyStateChanged);
            this.DgvReferences.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvReferences_DragDrop);
            this.DgvReferences.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvReferences_CellMouseDown);
            // 
            // RefCheck
            // 
            this.RefCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.RefCheck.FalseValue = "0";
            this.RefCheck.HeaderText = "选择";
            this.RefCheck.Name = "RefCheck";
            this.RefCheck.ReadOnly = true;
            this.RefCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RefCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RefCheck.TrueValue = "1";
            this.RefCheck.Width = 54;
            // 
            // RefTitle
            // 
            this.RefTitle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RefTitle.HeaderText = "题名";
            this.RefTitle.Name = "RefTitle";
            this.RefTitle.ReadOnly = true;
            this.RefTitle.Width = 54;
            // 
            // RefType
            // 
            this.RefType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RefType.HeaderText = "文献类型";
            this.RefType.Name = "RefType";
            this.RefType.ReadOnly = true;
            this.RefType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RefType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RefType.Width = 59;
            // 
            // RefAuthor
            // 
            this.RefAuthor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RefAuthor.HeaderText = "作者";
            this.RefAuthor.Name = "RefAuthor";
            this.RefAuthor.ReadOnly = true;
            this.RefAuthor.Width = 54;
            // 
            // RefYear
            // 
            this.RefYear.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RefYear.HeaderText = "年份";
            this.RefYear.Name = "RefYear";
            this.RefYear.ReadOnly = true;
            this.RefYear.Width = 54;
            // 
            // RefFileType
            // 
            this.RefFileType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RefFileType.HeaderText = "文件类型";
            this.RefFileType.Name = "RefFileType";
            this.RefFileType.ReadOnly = true;
            this.RefFileType.Width = 78;
            // 
            // RefFilePath
            // 
            this.RefFilePath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RefFilePath.HeaderText = "所在文件夹";
            this.RefFilePath.Name = "RefFilePath";
            this.RefFilePath.ReadOnly = true;
            this.RefFilePath.Width = 90;
            // 
            // RefFullFileName
            // 
            this.RefFullFileName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RefFullFileName.HeaderText = "文件全名";
            this.RefFullFileName.Name = "RefFullFileName";
            this.RefFullFileName.ReadOnly = true;
            this.RefFullFileName.Width = 78;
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
            this.CmiSetReferenceType,
            this.toolStripMenuItem4,
            this.CmiCreateQueryCondition,
            this.toolStripMenuItem5,
            this.CmiAboutEndNoteHelper});
            this.CMenuForDgvReference.Name = "CMenuForDgvReference";
            this.CMenuForDgvReference.Size = new System.Drawing.Size(185, 276);
            // 
            // CmiCheck
            // 
            this.CmiCheck.Name = "CmiCheck";
            this.CmiCheck.Size = new System.Drawing.Size(184, 22);
            this.CmiCheck.Text = "选中";
            this.CmiCheck.Click += new System.EventHandler(this.CmiCheck_Click);
            // 
            // CmiUnCheck
            // 
            this.CmiUnCheck.Name = "CmiUnCheck";
            this.CmiUnCheck.Size = new System.Drawing.Size(184, 22);
            this.CmiUnCheck.Text = "不选";
            this.CmiUnCheck.Click += new System.EventHandler(this.CmiUnCheck_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(181, 6);
            // 
            // CmiCheckAllReferences
            // 
            this.CmiCheckAllReferences.Name = "CmiCheckAllReferences";
            this.CmiCheckAllReferences.Size = new System.Drawing.Size(184, 22);
            this.CmiCheckAllReferences.Text = "全选";
            this.CmiCheckAllReferences.Click += new System.EventHandler(this.BtnSelectAll_Click);
            // 
            // CmiCheckOthers
            // 
            this.CmiCheckOthers.Name = "CmiCheckOthers";
            this.CmiCheckOthers.Size = new System.Drawing.Size(184, 22);
            this.CmiCheckOthers.Text = "反选";
            this.CmiCheckOthers.Click += new System.EventHandler(this.BtnSelectOthers_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(181, 6);
            // 
            // CmiDeleteReferences
            // 
            this.CmiDeleteReferences.Name = "CmiDeleteReferences";
            this.CmiDeleteReferences.Size = new System.Drawing.Size(184, 22);
            this.CmiDeleteReferences.Text = "删除";
            this.CmiDeleteReferences.Click += new System.EventHandler(this.BtnDeleteReferences_Click);
            // 
            // CmiClearReferences
            // 
            this.CmiClearReferences.Name = "CmiClearReferences";
            this.CmiClearReferences.Size = new System.Drawing.Size(184, 22);
            this.CmiClearReferences.Text = "清空";
            this.CmiClearReferences.Click += new System.EventHandler(this.BtnClearReference_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(181, 6);
            // 
            // CmiSetAuthor
            // 
            this.CmiSetAuthor.Name = "CmiSetAuthor";
            this.CmiSetAuthor.Size = new System.Drawing.Size(184, 22);
            this.CmiSetAuthor.Text = "设置作者...";
            this.CmiSetAuthor.Click += new System.EventHandler(this.CmiSetAuthor_Click);
            // 
            // CmiSetReferenceYear
            // 
            this.CmiSetReferenceYear.Name = "CmiSetReferenceYear";
            this.CmiSetReferenceYear.Size = new System.Drawing.Size(184, 22);
            this.CmiSetReferenceYear.Text = "设置文献年份...";
            this.CmiSetReferenceYear.Click += new System.EventHandler(this.CmiSetReferenceYear_Click);
            // 
            // CmiSetReferenceType
            // 
            this.CmiSetReferenceType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetReferenceTypeToJournalArticle,
            this.SetReferenceTypeToThesis,
            this.CmiInputRefType});
            this.CmiSetReferenceType.Name = "CmiSetReferenceType";
            this.CmiSetReferenceType.Size = new System.Drawing.Size(184, 22);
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
            this.CmiInputRefType.Click += new System.EventHandler(this.CmiInputRefType_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(181, 6);
            // 
            // CmiCreateQueryCondition
            // 
            this.CmiCreateQueryCondition.Name = "CmiCreateQueryCondition";
            this.CmiCreateQueryCondition.Size = new System.Drawing.Size(184, 22);
            this.CmiCreateQueryCondition.Text = "生成按题名查询条件";
            this.CmiCreateQueryCondition.Click += new System.EventHandler(this.BtnCreateQuery_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(181, 6);
            // 
            // CmiAboutEndNoteHelper
            // 
            this.CmiAboutEndNoteHelper.Name = "CmiAboutEndNoteHelper";
            this.CmiAboutEndNoteHelper.Size = new System.Drawing.Size(184, 22);
            this.CmiAboutEndNoteHelper.Text = "关于";
            this.CmiAboutEndNoteHelper.Click += new System.EventHandler(this.CmiAboutEndNoteHelper_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSave.Location = new System.Drawing.Point(509, 40);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(63, 23);
            this.BtnSave.TabIndex = 11;
            this.BtnSave.Text = "导出";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // ChkRecursive
            // 
            this.ChkRecursive.AutoSize = true;
            this.ChkRecursive.Location = new System.Drawing.Point(13, 44);
            this.ChkRecursive.Name = "ChkRecursive";
            this.ChkRecursive.Size = new System.Drawing.Size(84, 16);
            this.ChkRecursive.TabIndex = 15;
            this.ChkRecursive.Text = "查找子目录";
            this.ChkRecursive.UseVisualStyleBackColor = true;
            // 
            // Status
            // 
            this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SiInformation});
            this.Status.Location = new System.Drawing.Point(0, 340);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(584, 22);
            this.Status.TabIndex = 16;
            this.Status.Text = "statusStrip1";
            // 
            // SiInformation
            // 
            this.SiInformation.Name = "SiInformation";
            this.SiInformation.Size = new System.Drawing.Size(0, 17);
            // 
            // BtnFindReferences
            // 
            this.BtnFindReferences.Location = new System.Drawing.Point(170, 40);
            this.BtnFindReferences.Name = "BtnFindReferences";
            this.BtnFindReferences.Size = new System.Drawing.Size(64, 23);
            this.BtnFindReferences.TabIndex = 11;
            this.BtnFindReferences.Text = "查找文献";
            this.BtnFindReferences.UseVisualStyleBackColor = true;
            this.BtnFindReferences.Click += new System.EventHandler(this.BtnFindReferences_Click);
            // 
            // BtnSelectAll
            // 
            this.BtnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelectAll.Location = new System.Drawing.Point(251, 40);
            this.BtnSelectAll.Name = "BtnSelectAll";
            this.BtnSelectAll.Size = new System.Drawing.Size(40, 23);
            this.BtnSelectAll.TabIndex = 11;
            this.BtnSelectAll.Text = "全选";
            this.BtnSelectAll.UseVisualStyleBackColor = true;
            this.BtnSelectAll.Click += new System.EventHandler(this.BtnSelectAll_Click);
            // 
            // BtnSelectOthers
            // 
            this.BtnSelectOthers.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelectOthers.Location = new System.Drawing.Point(292, 40);
            this.BtnSelectOthers.Name = "BtnSelectOthers";
            this.BtnSelectOthers.Size = new System.Drawing.Size(40, 23);
            this.BtnSelectOthers.TabIndex = 11;
            this.BtnSelectOthers.Text = "反选";
            this.BtnSelectOthers.UseVisualStyleBackColor = true;
            this.BtnSelectOthers.Click += new System.EventHandler(this.BtnSelectOthers_Click);
            // 
            // ChkKeepFinded
            // 
            this.ChkKeepFinded.AutoSize = true;
            this.ChkKeepFinded.Location = new System.Drawing.Point(98, 43);
            this.ChkKeepFinded.Name = "ChkKeepFinded";
            this.ChkKeepFinded.Size = new System.Drawing.Size(72, 16);
            this.ChkKeepFinded.TabIndex = 15;
            this.ChkKeepFinded.Text = "保留现有";
            this.ChkKeepFinded.UseVisualStyleBackColor = true;
            // 
            // BtnDeleteReferences
            // 
            this.BtnDeleteReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDeleteReferences.Location = new System.Drawing.Point(333, 40);
            this.BtnDeleteReferences.Name = "BtnDeleteReferences";
            this.BtnDeleteReferences.Size = new System.Drawing.Size(40, 23);
            this.BtnDeleteReferences.TabIndex = 11;
            this.BtnDeleteReferences.Text = "删除";
            this.BtnDeleteReferences.UseVisualStyleBackColor = true;
            this.BtnDeleteReferences.Click += new System.EventHandler(this.BtnDeleteReferences_Click);
            // 
            // BtnClearReference
            // 
            this.BtnClearReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnClearReference.Location = new System.Drawing.Point(374, 40);
            this.BtnClearReference.Name = "BtnClearReference";
            this.BtnClearReference.Size = new System.Drawing.Size(40, 23);
            this.BtnClearReference.TabIndex = 11;
            this.BtnClearReference.Text = "清空";
            this.BtnClearReference.UseVisualStyleBackColor = true;
            this.BtnClearReference.Click += new System.EventHandler(this.BtnClearReference_Click);
            // 
            // BtnCreateQuery
            // 
            this.BtnCreateQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCreateQuery.Location = new System.Drawing.Point(416, 40);
            this.BtnCreateQuery.Name = "BtnCreateQuery";
            this.BtnCreateQuery.Size = new System.Drawing.Size(92, 23);
            this.BtnCreateQuery.TabIndex = 17;
            this.BtnCreateQuery.Text = "生成检索条件";
            this.BtnCreateQuery.UseVisualStyleBackColor = true;
            this.BtnCreateQuery.Click += new System.EventHandler(this.BtnCreateQuery_Click);
            // 
            // GetReferenceListFromDirectory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.ChkRecursive);
            this.Controls.Add(this.ChkKeepFinded);
            this.Controls.Add(this.DgvReferences);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.BtnCreateQuery);
            this.Controls.Add(this.BtnSelectSourceDirectory);
            this.Controls.Add(this.BtnSelectOthers);
            this.Controls.Add(this.BtnFindReferences);
            this.Controls.Add(this.TxtSourceDirectory);
            this.Controls.Add(this.BtnClearReference);
            this.Controls.Add(this.BtnSelectAll);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BtnDeleteReferences);
            this.Controls.Add(this.Status);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "GetReferenceListFromDirectory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EndNote助手——导入已有文献";
            this.Shown += new System.EventHandler(this.ImportExistedReferenceFiles_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ImportExistedReferenceFiles_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.DgvReferences)).EndInit();
            this.CMenuForDgvReference.ResumeLayout(false);
            this.Status.ResumeLayout(false);
            this.Status.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BtnSelectSourceDirectory;
        private System.Windows.Forms.TextBox TxtSourceDirectory;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridView DgvReferences;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.CheckBox ChkRecursive;
        private System.Windows.Forms.StatusStrip Status;
        private System.Windows.Forms.ToolStripStatusLabel SiInformation;
        private System.Windows.Forms.Button BtnFindReferences;
        private System.Windows.Forms.Button BtnSelectAll;
        private System.Windows.Forms.Button BtnSelectOthers;
        private System.Windows.Forms.CheckBox ChkKeepFinded;
        private System.Windows.Forms.ContextMenuStrip CMenuForDgvReference;
        private System.Windows.Forms.ToolStripMenuItem CmiDeleteReferences;
        private System.Windows.Forms.ToolStripMenuItem CmiCheckAllReferences;
        private System.Windows.Forms.ToolStripMenuItem CmiCheckOthers;
        private System.Windows.Forms.ToolStripMenuItem CmiClearReferences;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem CmiSetAuthor;
        private System.Windows.Forms.ToolStripMenuItem CmiSetReferenceType;
        private System.Windows.Forms.ToolStripMenuItem SetReferenceTypeToJournalArticle;
        private System.Windows.Forms.ToolStripMenuItem SetReferenceTypeToThesis;
        private System.Windows.Forms.ToolStripMenuItem CmiSetReferenceYear;
        private System.Windows.Forms.Button BtnDeleteReferences;
        private System.Windows.Forms.Button BtnClearReference;
        private System.Windows.Forms.ToolStripMenuItem CmiCheck;
        private System.Windows.Forms.ToolStripMenuItem CmiUnCheck;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RefCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefAuthor;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefFileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefFilePath;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefFullFileName;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem CmiInputRefType;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem CmiAboutEndNoteHelper;
        private System.Windows.Forms.Button BtnCreateQuery;
        private System.Windows.Forms.ToolStripMenuItem CmiCreateQueryCondition;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
    }
}
