/*
 * Drives the three dialogs through their real modal loops, using App.Answer to act on each dialog
 * from a timer while the code under test waits in ShowDialog. Each test arms its answer before the
 * call that opens the dialog. It then checks what the dialog showed and what it returned or
 * changed.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PaperHanger.Tests
{
    public class DialogTests
    {
        [Fact]
        public void SelectDisplayStyleReturnsThePickedStyleOrTheDefaultOnCancel()
        {
            // The expected Center preview of 40x30 is a tenth of this 400x300 picture on each
            // side, the same ratio as the 400x100 to 40x10 case in ListTests.
            string a = App.Picture("a.png", 400, 300);
            string preselected = null;
            System.Drawing.Size preview = System.Drawing.Size.Empty;
            // The answer must be armed before Display is called, because Display blocks in
            // ShowDialog until the timer presses a button.
            App.Answer(d =>
            {
                ComboBox style = App.Get<ComboBox>(d, "cboDisplayStyle");
                // The selection is read before it is changed, to show that the constructor
                // preselected defaultStyle.
                preselected = (string)style.SelectedItem;
                style.SelectedItem = "Center";
                preview = App.Get<PictureBox>(d, "pbPreview").Image.Size;
                App.Press(d, "OK");
            });
            Assert.Equal("Center", SelectDisplayStyle.Display(a, "Stretch"));
            Assert.Equal("Stretch", preselected);
            Assert.Equal(new System.Drawing.Size(40, 30), preview);

            // Choosing Tile and then cancelling must leave the result at the default.
            App.Answer(d => { App.Get<ComboBox>(d, "cboDisplayStyle").SelectedItem = "Tile"; App.Press(d, "Cancel"); });
            Assert.Equal("Stretch", SelectDisplayStyle.Display(a, "Stretch"));
        }

        [Fact]
        public void LoadDirectoryAddsEachPictureOfTheFolderOnce()
        {
            string folder = Path.Combine(App.Home, "folder");
            Directory.CreateDirectory(folder);
            // b.png also appears in the data file below, so it is already listed and must not be
            // added again. notes.txt tests the extension filter.
            string listed = App.Picture("folder/b.png");
            string added = App.Picture("folder/a.JPG");
            App.Picture("folder/c.gif");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            using (OneArmed form = App.Start(false, App.Data("0C" + listed)))
            {
                bool openAfterMissingFolder = false;
                App.Answer(d =>
                {
                    App.Get<TextBox>(d, "txtDirectory").Text = folder + "-missing";
                    // The inner answer is armed before OK is pressed, because the warning box
                    // opens inside that click and blocks until it is answered.
                    App.Answer(m => App.Press(m, "OK"));
                    App.Press(d, "OK");
                    // If the dialog is still visible after the warning, the failed OK did not
                    // close it.
                    openAfterMissingFolder = d.Visible;
                    App.Get<TextBox>(d, "txtDirectory").Text = folder;
                    App.Get<ComboBox>(d, "cboDisplayStyle").SelectedItem = "Tile";
                    App.Press(d, "OK");
                });
                App.Click(form, "tsLoadDirectory_Click");
                Assert.True(openAfterMissingFolder);
                CheckedListBox list = App.Get<CheckedListBox>(form, "checkedListBox1");
                // b.png keeps first place. The new files follow in sorted order, a.JPG before
                // c.gif, and notes.txt is left out.
                Assert.Equal(new[] { "b.png", "a.JPG", "c.gif" }, App.Names(list));
                Assert.Equal(added, ((ImageHelper)list.Items[1]).FullPath);
                Assert.Equal(Wallpaper.Style.Tile, ((ImageHelper)list.Items[1]).Style);
                Assert.True(list.GetItemChecked(1));
                // Index 5 is the second picture after the four header lines. "1T" shows it saved
                // as checked and in Tile style.
                Assert.Equal("1T" + added, File.ReadAllLines(App.DataFile)[5]);
            }
        }

        [Fact]
        public void AboutShowsTheAssemblysVersion()
        {
            using (OneArmed form = App.Start(false))
            {
                string version = null;
                App.Answer(d => { version = App.Get<Label>(d, "lblVersion").Text; App.Press(d, "OK"); });
                App.Click(form, "tsAbout_Click");
                // The shown version must match the assembly's informational version attribute.
                Assert.Equal("Version " + typeof(OneArmed).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, version);
            }
        }
    }
}
