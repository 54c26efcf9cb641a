/*
 * Main window whose buttons each open a helper tool as its own window, passing the main form to
 * the tool's constructor.
 */
using System;
using System.Windows.Forms;

namespace EndNoteHelper
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }

        // 根据文献题名生成查询条件
        private void BtnCreateQureyCondition_Click(object sender, EventArgs e)
        {
            // Show rather than ShowDialog keeps the main window usable, so several tool windows
            // can be open at once.
            new CreateQureyCondition(this).Show();
        }

        // 合并多份Refworks文件
        private void BtnCombinRefworksFiles_Click(object sender, EventArgs e)
        {
            new CombinRefworksFiles(this).Show();
        }

        // 导入已有文献
        private void BtnGetReferenceListFromDirectory_Click(object sender, EventArgs e)
        {
            new GetReferenceListFromDirectory(this).Show();
        }
    }
}
