/*
 * Shows an about dialog whose version label is filled from the application's product version.
 */
using System.Windows.Forms;

namespace EndNoteHelper
{
    /// <summary>
    /// 关于对话框
    /// </summary>
    public partial class AboutEndNoteHelper : Form
    {
        public AboutEndNoteHelper()
        {
            InitializeComponent();

            LblVersion.Text = "版本 " + Application.ProductVersion;
        }
    }
}
