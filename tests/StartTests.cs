using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PaperHanger.Tests
{
    public class StartTests
    {
        [Fact]
        public void ShowsTheScreenSizeInThePreviewsGroupBox()
        {
            using (OneArmed form = App.Start(false))
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                Assert.Equal(string.Format("Screen Size: {0} by {1} pixels", screen.Width, screen.Height), App.Get<GroupBox>(form, "gbScreen").Text);
            }
        }

        [Fact]
        public void FirstRunWritesTheDefaultsAndRegistersAutoStart()
        {
            using (OneArmed form = App.Start(false))
            {
                Assert.Equal(new[] { "", "YES", "YES", "1", "Hour(s)", "YES" }, File.ReadAllLines(App.DataFile));
                string exe = typeof(OneArmed).Assembly.Location;
                Assert.Equal(exe + " /minimized", Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("TORTETRAPaperHanger"));
            }
        }

        [Fact]
        public void LoadsTheDataFileAndWritesItBackTheSame()
        {
            string[] lines = App.Data("1S" + App.Picture("a.png"), "0T" + App.Picture("b.png"));
            using (OneArmed form = App.Start(false, lines))
            {
                CheckedListBox list = App.Get<CheckedListBox>(form, "checkedListBox1");
                Assert.Equal(new[] { true, false }, new[] { list.GetItemChecked(0), list.GetItemChecked(1) });
                Assert.Equal(Wallpaper.Style.Stretch, ((ImageHelper)list.Items[0]).Style);
                Assert.Equal(Wallpaper.Style.Tile, ((ImageHelper)list.Items[1]).Style);
                App.Call(form, "WriteDataFile");
                Assert.Equal(lines, File.ReadAllLines(App.DataFile));
            }
        }
    }
}
