/*
 * Input dialog whose caption and prompt label come from the constructor; the caller reads the
 * typed text back through InfoValue.
 */
using System.Windows.Forms;

namespace EndNoteHelper
{
    /// <summary>
    /// 输入信息的对话框
    /// </summary>
    public partial class InformationGetter : Form
    {
        public InformationGetter(string title, string prompt)
        {
            InitializeComponent();

            Text = title;
            LblPrompt.Text = prompt;
        }

        // 输入的信息
        public string InfoValue
        {
            // Reads the text box at the moment of the call, so it returns whatever is typed then.
            get { return TxtInfoValue.Text; }
        }
    }
}
