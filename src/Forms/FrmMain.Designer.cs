namespace EndNoteHelper
{
    partial class FrmMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.BtnCreateQureyCondition = new System.Windows.Forms.Button();
            this.BtnCombinRefworksFiles = new System.Windows.Forms.Button();
            this.BtnGetReferenceListFromDirectory = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BtnCreateQureyCondition
            // 
            this.BtnCreateQureyCondition.Location = new System.Drawing.Point(12, 12);
            this.BtnCreateQureyCondition.Name = "BtnCreateQureyCondition";
            this.BtnCreateQureyCondition.Size = new System.Drawing.Size(200, 30);
            this.BtnCreateQureyCondition.TabIndex = 0;
            this.BtnCreateQureyCondition.Text = "根据文献题名生成查询条件";
            this.BtnCreateQureyCondition.UseVisualStyleBackColor = true;
            this.BtnCreateQureyCondition.Click += new System.EventHandler(this.BtnCreateQureyCondition_Click);
            // 
            // BtnCombinRefworksFiles
            // 
            this.BtnCombinRefworksFiles.Location = new System.Drawing.Point(12, 48);
            this.BtnCombinRefworksFiles.Name = "BtnCombinRefworksFiles";
            this.BtnCombinRefworksFiles.Size = new System.Drawing.Size(200, 30);
            this.BtnCombinRefworksFiles.TabIndex = 1;
            this.BtnCombinRefworksFiles.Text = "合并多份Refworks文件";
            this.BtnCombinRefworksFiles.UseVisualStyleBackColor = true;
            this.BtnCombinRefworksFiles.Click += new System.EventHandler(this.BtnCombinRefworksFiles_Click);
            // 
            // BtnGetReferenceListFromDirectory
            // 
            this.BtnGetReferenceListFromDirectory.Location = new System.Drawing.Point(12, 84);
            this.BtnGetReferenceListFromDirectory.Name = "BtnGetReferenceListFromDirectory";
            this.BtnGetReferenceListFromDirectory.Size = new System.Drawing.Size(200, 30);
            this.BtnGetReferenceListFromDirectory.TabIndex = 2;
            this.BtnGetReferenceListFromDirectory.Text = "导入已有文献";
            this.BtnGetReferenceListFromDirectory.UseVisualStyleBackColor = true;
            this.BtnGetReferenceListFromDirectory.Click += new System.EventHandler(this.BtnGetReferenceListFromDirectory_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 126);
            this.Controls.Add(this.BtnCreateQureyCondition);
            this.Controls.Add(this.BtnCombinRefworksFiles);
            this.Controls.Add(this.BtnGetReferenceListFromDirectory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EndNote助手";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BtnCreateQureyCondition;
        private System.Windows.Forms.Button BtnCombinRefworksFiles;
        private System.Windows.Forms.Button BtnGetReferenceListFromDirectory;
    }
}
