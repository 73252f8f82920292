/*
 * Opens each Help menu item on a started main window and checks what appears. The instructions
 * text must name the button layout and the Escape key. The About box must show the name and the
 * assembly's version, and it is disposed once OK closes it.
 */
using System.Windows.Forms;
using Xunit;

namespace S_plane.Tests
{
    public class HelpTests
    {
        [Fact]
        public void InstructionsOpenFromTheHelpMenu()
        {
            FormMain form = Ui.Start();
            Ui.Click(form, "instructionsToolStripMenuItem");

            string text = Ui.Get<TextBox>(Ui.Open<FormInstructions>(), "textBoxInstructions").Text;
            Assert.Contains("top, zero; middle, pole; bottom, trash", text);
            Assert.Contains("Escape", text);
        }

        [Fact]
        public void AboutOpensFromTheHelpMenuAndCloses()
        {
            FormMain form = Ui.Start();
            Ui.Click(form, "abtToolStripMenuItem");

            FormAbout about = Ui.Open<FormAbout>();
            Assert.Equal("S-plane", Ui.Get<Label>(about, "labelName").Text);
            Assert.Equal("Version " + typeof(FormMain).Assembly.GetName().Version, Ui.Get<Label>(about, "labelVersion").Text);
            Ui.Get<Button>(about, "buttonOK").PerformClick();
            Assert.True(about.IsDisposed);
        }
    }
}
