using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PaperHanger.Tests
{
    public class WallpaperTests
    {
        /// <summary>
        /// The registry holds the style and the temp bitmap the picture, told apart by its size.
        /// </summary>
        private static void AssertWallpaper(Size size, string wallpaperStyle, string tileWallpaper)
        {
            // WallpaperStyle and TileWallpaper together encode the style: tiled is "0" and "1",
            // stretched is "2" and "0".
            RegistryKey desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop");
            Assert.Equal(new object[] { wallpaperStyle, tileWallpaper }, new[] { desktop.GetValue("WallpaperStyle"), desktop.GetValue("TileWallpaper") });
            using (Image bitmap = Image.FromFile(Path.Combine(Path.GetTempPath(), "wallpaper.bmp"))) Assert.Equal(size, bitmap.Size);
        }

        [Fact]
        public void ChangeNowInOrderSetsEachCheckedPictureInTurn()
        {
            string a = App.Picture("a.png", 40, 30), b = App.Picture("b.png", 20, 10);
            // c is unchecked, so in-order changes go a, then b, then wrap back to a.
            using (OneArmed form = App.Start(false, App.Data("1T" + a, "0C" + App.Picture("c.png"), "1S" + b)))
            {
                foreach (string picture in new[] { a, b, a })
                {
                    App.Click(form, "tsChangeNow_Click");
                    Assert.Equal(picture, File.ReadAllLines(App.DataFile)[0]);
                    // a was seeded with T (tiled) and b with S (stretched), which gives the
                    // registry pairs checked here.
                    if (picture == a) AssertWallpaper(new Size(40, 30), "0", "1");
                    else AssertWallpaper(new Size(20, 10), "2", "0");
                }
            }
        }

        [Fact]
        public void ChangeNowAtRandomNeverPicksTheCurrentPictureAgain()
        {
            string a = App.Picture("a.png"), b = App.Picture("b.png");
            // Only a and b are checked and a is current, so excluding the current picture forces
            // every random change to alternate.
            using (OneArmed form = App.Start(false, a, "NO", "NO", "YES", "1C" + a, "1C" + b))
            {
                string current = a;
                for (int i = 0; i < 6; i++)
                {
                    // The menu's change-now item goes through the same choice as the tray's.
                    App.Click(form, "changeNowToolStripMenuItem_Click");
                    string next = File.ReadAllLines(App.DataFile)[0];
                    Assert.NotEqual(current, next);
                    current = next;
                }
            }
        }

        [Fact]
        public void ChangeNowUnchecksAPictureWhoseFileIsGone()
        {
            // This path is never created, so the checked picture's file is missing.
            string gone = Path.Combine(App.Home, "gone.png");
            using (OneArmed form = App.Start(false, App.Data("1S" + gone)))
            {
                string message = null;
                // App.Answer records the message box's text and presses OK. The text is expected
                // to equal the form's title.
                App.Answer(m => { message = m.Text; App.Press(m, "OK"); });
                App.Click(form, "tsChangeNow_Click");
                Assert.Equal(form.Text, message);
                Assert.False(App.Get<CheckedListBox>(form, "checkedListBox1").GetItemChecked(0));
                // The missing picture's line is saved with its flag cleared to 0 and its S style
                // kept.
                Assert.StartsWith("0S", File.ReadAllLines(App.DataFile)[4]);
            }
            // Nothing checked or selected: the missing current wallpaper is only reported.
            using (OneArmed form = App.Start(false, gone, "NO", "NO", "NO", "0S" + App.Picture("a.png")))
            {
                string message = null;
                App.Answer(m => { message = m.Text; App.Press(m, "OK"); });
                App.Click(form, "tsChangeNow_Click");
                Assert.Equal(form.Text, message);
            }
        }

        [Fact]
        public void TestSetsTheSelectedPictureInItsStyle()
        {
            string b = App.Picture("b.png", 20, 10);
            using (OneArmed form = App.Start(false, App.Data("1S" + App.Picture("a.png"), "0T" + b)))
            {
                // The first click comes before any selection; only the later click on the selected
                // item is checked.
                App.Click(form, "cmdTest_Click");
                App.Get<CheckedListBox>(form, "checkedListBox1").SelectedIndex = 1;
                App.Click(form, "cmdTest_Click");
                // b was seeded with T, so it is applied tiled at its own 20 by 10 size.
                AssertWallpaper(new Size(20, 10), "0", "1");
            }
        }
    }
}
