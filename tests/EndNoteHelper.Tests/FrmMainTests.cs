/*
 * Checks that each main-window button opens its tool, and that the main window hides while the
 * tool is open and shows again once it closes.
 */
using System.Windows.Forms;
using Xunit;

namespace EndNoteHelper.Tests
{
    public class FrmMainTests
    {
        // 主窗体打开三个工具，工具打开时主窗体隐藏，关闭后重新显示
        [Theory]
        [InlineData("BtnCreateQureyCondition", typeof(CreateQureyCondition))]
        [InlineData("BtnCombinRefworksFiles", typeof(CombinRefworksFiles))]
        [InlineData("BtnGetReferenceListFromDirectory", typeof(GetReferenceListFromDirectory))]
        public void EachButtonOpensItsToolAndHidesTheMainWindow(string button, System.Type tool)
        {
            FrmMain main = new FrmMain();
            main.Show();
            Ui.Click(main, button);

            // The last entry in OpenForms is taken as the tool that the click opened.
            Form form = Application.OpenForms[Application.OpenForms.Count - 1];
            Assert.IsType(tool, form);
            Assert.True(form.Visible);
            Assert.False(main.Visible);

            form.Close();
            // DoEvents runs pending messages, so the close handling finishes before the main
            // window's visibility is checked.
            Application.DoEvents();
            Assert.True(main.Visible);
            main.Close();
        }
    }
}
