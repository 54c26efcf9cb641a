namespace EndNoteHelper {
    partial class CreateQureyCondition {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateQureyCondition));
            this.BtnSelectSourceDirectory = new System.Windows.Forms.Button();
            this.TxtSourceDirectory = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DgvReferences = new System.Windows.Forms.DataGridView();
            this.RefCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RefTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.CmiAboutEndNoteHelper = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnSave = new System.Windows.Forms.Button();
            this.ChkRecursive = new System.Windows.Forms.CheckBox();
            this.Status = new System.Windows.Forms.StatusStrip();
            this.SiInformation = new System.Windows.Forms.ToolStripStatusLabel();
            this.SiCurrentSelected = new System.Windows.Forms.ToolStripStatusLabel();
            this.BtnFindReferences = new System.Windows.Forms.Button();
            this.BtnSelectAll = new System.Windows.Forms.Button();
            this.BtnSelectOthers = new System.Windows.Forms.Button();
            this.ChkKeepFinded = new System.Windows.Forms.CheckBox();
            this.BtnDeleteReferences = new System.Windows.Forms.Button();
            this.BtnClearReference = new System.Windows.Forms.Button();
            this.ToolTipSelected = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RadCnki = new System.Windows.Forms.RadioButton();
            this.RadSd = new System.Windows.Forms.RadioButton();
            this.RadSci = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.DgvReferences)).BeginInit();
            this.CMenuForDgvReference.SuspendLayout();
            this.Status.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            this.TxtSourceDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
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
            this.DgvReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvReferences.BackgroundColor = System.Drawing.Color.White;
            this.DgvReferences.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvReferences.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RefCheck,
            this.RefTitle,
            this.RefFullFileName});
            this.DgvReferences.ContextMenuStrip = this.CMenuForDgvReference;
            this.DgvReferences.Location = new System.Drawing.Point(13, 105);
            this.DgvReferences.Name = "DgvReferences";
            this.DgvReferences.ReadOnly = true;
            this.DgvReferences.RowHeadersVisible = false;
            this.DgvReferences.RowTemplate.Height = 23;
            this.DgvReferences.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvReferences.Size = new System.Drawing.Size(558, 232);
            this.DgvReferences.TabIndex = 14;
            this.DgvReferences.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvReferences_CellValueChanged);
            this.DgvReferences.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvReferences_CellValueChanged);
            this.DgvReferences.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvReferences_CellClick);
            this.DgvReferences.DragEnter += new System.Windows.Forms.DragEventHandler(this.DgvReferences_DragEnter);
            this.DgvReferences.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvReferences_CurrentCellDirtyStateChanged);
            this.DgvReferences.SelectionChanged += new System.EventHandler(this.DgvReferences_SelectionChanged);
            this.DgvReferences.DragDrop += new System.Windows.Forms.DragEventHandler(this.DgvReferences_DragDrop);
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
            // RefFullFileName
            // 
            this.RefFullFileName.HeaderText = "标识";
            this.RefFullFileName.Name = "RefFullFileName";
            this.RefFullFileName.ReadOnly = true;
            this.RefFullFileName.Visible = false;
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
            this.CmiAboutEndNoteHelper});
            this.CMenuForDgvReference.Name = "CMenuForDgvReference";
            this.CMenuForDgvReference.Size = new System.Drawing.Size(101, 176);
            // 
            // CmiCheck
            // 
            this.CmiCheck.Name = "CmiCheck";
            this.CmiCheck.Size = new System.Drawing.Size(100, 22);
            this.CmiCheck.Text = "选中";
            this.CmiCheck.Click += new System.EventHandler(this.CmiCheck_Click);
            // 
            // CmiUnCheck
            // 
            this.CmiUnCheck.Name = "CmiUnCheck";
            this.CmiUnCheck.Size = new System.Drawing.Size(100, 22);
            this.CmiUnCheck.Text = "不选";
            this.CmiUnCheck.Click += new System.EventHandler(this.CmiUnCheck_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(97, 6);
            // 
            // CmiCheckAllReferences
            // 
            this.CmiCheckAllReferences.Name = "CmiCheckAllReferences";
            this.CmiCheckAllReferences.Size = new System.Drawing.Size(100, 22);
            this.CmiCheckAllReferences.Text = "全选";
            this.CmiCheckAllReferences.Click += new System.EventHandler(this.BtnSelectAll_Click);
            // 
            // CmiCheckOthers
            // 
            this.CmiCheckOthers.Name = "CmiCheckOthers";
            this.CmiCheckOthers.Size = new System.Drawing.Size(100, 22);
            this.CmiCheckOthers.Text = "反选";
            this.CmiCheckOthers.Click += new System.EventHandler(this.BtnSelectOthers_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(97, 6);
            // 
            // CmiDeleteReferences
            // 
            this.CmiDeleteReferences.Name = "CmiDeleteReferences";
            this.CmiDeleteReferences.Size = new System.Drawing.Size(100, 22);
            this.CmiDeleteReferences.Text = "删除";
            this.CmiDeleteReferences.Click += new System.EventHandler(this.BtnDeleteReferences_Click);
            // 
            // CmiClearReferences
            // 
            this.CmiClearReferences.Name = "CmiClearReferences";
            this.CmiClearReferences.Size = new System.Drawing.Size(100, 22);
            this.CmiClearReferences.Text = "清空";
            this.CmiClearReferences.Click += new System.EventHandler(this.BtnClearReference_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(97, 6);
            // 
            // CmiAboutEndNoteHelper
            // 
            this.CmiAboutEndNoteHelper.Name = "CmiAboutEndNoteHelper";
            this.CmiAboutEndNoteHelper.Size = new System.Drawing.Size(100, 22);
            this.CmiAboutEndNoteHelper.Text = "关于";
            this.CmiAboutEndNoteHelper.Click += new System.EventHandler(this.CmiAboutEndNoteHelper_Click);
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSave.Location = new System.Drawing.Point(493, 40);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(79, 23);
            this.BtnSave.TabIndex = 11;
            this.BtnSave.Text = "生成查询条件";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // ChkRecursive
            // 
            this.ChkRecursive.AutoSize = true;
            this.ChkRecursive.Location = new System.Drawing.Point(69, 44);
            this.ChkRecursive.Name = "ChkRecursive";
            this.ChkRecursive.Size = new System.Drawing.Size(84, 16);
            this.ChkRecursive.TabIndex = 15;
            this.ChkRecursive.Text = "查找子目录";
            this.ChkRecursive.UseVisualStyleBackColor = true;
            // 
            // Status
            // 
            this.Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SiInformation,
            this.SiCurrentSelected});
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
            // SiCurrentSelected
            // 
            this.SiCurrentSelected.Name = "SiCurrentSelected";
            this.SiCurrentSelected.Size = new System.Drawing.Size(569, 17);
            this.SiCurrentSelected.Spring = true;
            this.SiCurrentSelected.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnFindReferences
            // 
            this.BtnFindReferences.Location = new System.Drawing.Point(226, 40);
            this.BtnFindReferences.Name = "BtnFindReferences";
            this.BtnFindReferences.Size = new System.Drawing.Size(79, 23);
            this.BtnFindReferences.TabIndex = 11;
            this.BtnFindReferences.Text = "查找文献";
            this.BtnFindReferences.UseVisualStyleBackColor = true;
            this.BtnFindReferences.Click += new System.EventHandler(this.BtnFindReferences_Click);
            // 
            // BtnSelectAll
            // 
            this.BtnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSelectAll.Location = new System.Drawing.Point(324, 40);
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
            this.BtnSelectOthers.Location = new System.Drawing.Point(365, 40);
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
            this.ChkKeepFinded.Location = new System.Drawing.Point(153, 44);
            this.ChkKeepFinded.Name = "ChkKeepFinded";
            this.ChkKeepFinded.Size = new System.Drawing.Size(72, 16);
            this.ChkKeepFinded.TabIndex = 15;
            this.ChkKeepFinded.Text = "保留现有";
            this.ChkKeepFinded.UseVisualStyleBackColor = true;
            // 
            // BtnDeleteReferences
            // 
            this.BtnDeleteReferences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDeleteReferences.Location = new System.Drawing.Point(406, 40);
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
            this.BtnClearReference.Location = new System.Drawing.Point(447, 40);
            this.BtnClearReference.Name = "BtnClearReference";
            this.BtnClearReference.Size = new System.Drawing.Size(40, 23);
            this.BtnClearReference.TabIndex = 11;
            this.BtnClearReference.Text = "清空";
            this.BtnClearReference.UseVisualStyleBackColor = true;
            this.BtnClearReference.Click += new System.EventHandler(this.BtnClearReference_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.RadSci);
            this.groupBox1.Controls.Add(this.RadSd);
            this.groupBox1.Controls.Add(this.RadCnki);
            this.groupBox1.Location = new System.Drawing.Point(226, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(346, 37);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            // 
            // RadCnki
            // 
            this.RadCnki.AutoSize = true;
            this.RadCnki.Checked = true;
            this.RadCnki.Location = new System.Drawing.Point(96, 12);
            this.RadCnki.Name = "RadCnki";
            this.RadCnki.Size = new System.Drawing.Size(47, 16);
            this.RadCnki.TabIndex = 0;
            this.RadCnki.TabStop = true;
            this.RadCnki.Text = "CNKI";
            this.RadCnki.UseVisualStyleBackColor = true;
            // 
            // RadSd
            // 
            this.RadSd.AutoSize = true;
            this.RadSd.Location = new System.Drawing.Point(149, 12);
            this.RadSd.Name = "RadSd";
            this.RadSd.Size = new System.Drawing.Size(107, 16);
            this.RadSd.TabIndex = 0;
            this.RadSd.Text = "Science Direct";
            this.RadSd.UseVisualStyleBackColor = true;
            // 
            // RadSci
            // 
            this.RadSci.AutoSize = true;
            this.RadSci.Location = new System.Drawing.Point(262, 12);
            this.RadSci.Name = "RadSci";
            this.RadSci.Size = new System.Drawing.Size(77, 16);
            this.RadSci.TabIndex = 0;
            this.RadSci.Text = "SCI (ISI)";
            this.RadSci.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "请选择数据库";
            // 
            // CreateQureyCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.ChkRecursive);
            this.Controls.Add(this.ChkKeepFinded);
            this.Controls.Add(this.DgvReferences);
            this.Controls.Add(this.BtnFindReferences);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.BtnSelectOthers);
            this.Controls.Add(this.BtnSelectSourceDirectory);
            this.Controls.Add(this.BtnClearReference);
            this.Controls.Add(this.BtnSelectAll);
            this.Controls.Add(this.TxtSourceDirectory);
            this.Controls.Add(this.BtnDeleteReferences);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "CreateQureyCondition";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EndNote助手——根据文献题名生成查询条件";
            this.Shown += new System.EventHandler(this.CreateQureyCondition_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CreateQureyCondition_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.DgvReferences)).EndInit();
            this.CMenuForDgvReference.ResumeLayout(false);
            this.Status.ResumeLayout(false);
            this.Status.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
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
        private System.Windows.Forms.Button BtnDeleteReferences;
        private System.Windows.Forms.Button BtnClearReference;
        private System.Windows.Forms.ToolStripMenuItem CmiCheck;
        private System.Windows.Forms.ToolStripMenuItem CmiUnCheck;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem CmiAboutEndNoteHelper;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RefCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefFullFileName;
        private System.Windows.Forms.ToolTip ToolTipSelected;
        private System.Windows.Forms.ToolStripStatusLabel SiCurrentSelected;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton RadSci;
        private System.Windows.Forms.RadioButton RadSd;
        private System.Windows.Forms.RadioButton RadCnki;
    }
}
