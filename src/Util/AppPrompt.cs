/*
 * Wraps MessageBox with a fixed caption for yes/no questions and information notices; only the
 * question variant returns the user's choice.
 */
using System.Windows.Forms;

namespace Util
{
    /// <summary>
    /// 提示对话框
    /// </summary>
    public static class AppPrompt
    {
        // 询问是否
        public static DialogResult PromptForYesNo(string message)
        {
            return MessageBox.Show(message, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        // 简单提示
        public static void SimplePrompt(string message)
        {
            MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
