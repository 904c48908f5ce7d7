/*
 * Tests for how the OneArmed form starts, saves and closes, run through the App helpers. Each test
 * builds the form with App.Start, either from scratch or from seeded data-file lines, and reaches
 * private members by name through App.Get, App.Call and App.Click. Results are checked in the
 * form's controls, in the file at App.DataFile and in the current user's Run registry key.
 */
using System;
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
                // The group box caption is built from the primary screen's bounds, so the expected
                // text is formatted from the same values.
                Assert.Equal(string.Format("Screen Size: {0} by {1} pixels", screen.Width, screen.Height), App.Get<GroupBox>(form, "gbScreen").Text);
            }
        }

        [Fact]
        public void FirstRunWritesTheDefaultsAndRegistersAutoStart()
        {
            using (OneArmed form = App.Start(false))
            {
                // With no seeded lines, the form writes these six default lines itself.
                Assert.Equal(new[] { "", "YES", "YES", "1", "Hour(s)", "YES" }, File.ReadAllLines(App.DataFile));
                string exe = typeof(OneArmed).Assembly.Location;
                // The Run value is the assembly path plus " /minimized", so Windows starts the
                // form hidden.
                Assert.Equal(exe + " /minimized", Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("TORTETRAPaperHanger"));
            }
        }

        [Fact]
        public void LoadsTheDataFileAndWritesItBackTheSame()
        {
            // Each picture line is a check flag (1 or 0), then a style letter, then the path.
            string[] lines = { "", "NO", "YES", "2", "Hour(s)", "NO", "1S" + App.Picture("a.png"), "0T" + App.Picture("b.png") };
            using (OneArmed form = App.Start(false, lines))
            {
                Timer timer = App.Get<Timer>(form, "Interval");
                Assert.True(timer.Enabled);
                // The "2" and "Hour(s)" lines give 2 × 3,600,000 = 7,200,000 ms.
                Assert.Equal(7200000, timer.Interval);
                CheckedListBox list = App.Get<CheckedListBox>(form, "checkedListBox1");
                // The leading 1 or 0 of each picture line sets the item's check box.
                Assert.Equal(new[] { true, false }, new[] { list.GetItemChecked(0), list.GetItemChecked(1) });
                // Style letters map to Wallpaper.Style values: S to Stretch and T to Tile.
                Assert.Equal(Wallpaper.Style.Stretch, ((ImageHelper)list.Items[0]).Style);
                Assert.Equal(Wallpaper.Style.Tile, ((ImageHelper)list.Items[1]).Style);
                App.Call(form, "WriteDataFile");
                // Saving reproduces the loaded lines exactly, so nothing is lost or reordered on a
                // round trip.
                Assert.Equal(lines, File.ReadAllLines(App.DataFile));
            }
        }
    
        [Fact]
        public void StartedMinimizedStaysOffTheTaskbarUntilRestored()
        {
            using (OneArmed form = App.Start(true))
            {
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
                Assert.False(form.ShowInTaskbar);
                // This Mono shows every window normal, so the restore's Resize is raised here.
                form.WindowState = FormWindowState.Normal;
                // Raising OnResize after the state is back to Normal is what returns the window to
                // the taskbar.
                App.Call(form, "OnResize", EventArgs.Empty);
                Assert.True(form.ShowInTaskbar);
            }
        }

        [Fact]
        public void TheStartWithWindowsItemWritesOrRemovesTheRunValue()
        {
            string[] lines = App.Data();
            using (OneArmed form = App.Start(false, lines))
            {
                ToolStripMenuItem item = App.Get<ToolStripMenuItem>(form, "tsAutoStart");
                Assert.False(item.Checked);
                // Checked is set by the test before the handler is called, so the handler acts on
                // the state it finds.
                item.Checked = true;
                App.Click(form, "tsAutoStart_Click");
                Assert.True(AutoStart.IsAutoStartEnabled("TORTETRAPaperHanger"));
                Assert.Equal(typeof(OneArmed).Assembly.Location + " /minimized", Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run").GetValue("TORTETRAPaperHanger"));
                // A form built after the write shows the item checked, so the item's state is read
                // from the registry when the form is built.
                using (OneArmed second = new OneArmed(false)) Assert.True(App.Get<ToolStripMenuItem>(second, "tsAutoStart").Checked);
                item.Checked = false;
                App.Click(form, "tsAutoStart_Click");
                Assert.False(AutoStart.IsAutoStartEnabled("TORTETRAPaperHanger"));
            }
        }

        [Fact]
        public void ClosingHidesTheWindowAndExitSavesAndCloses()
        {
            OneArmed form = App.Start(false, App.Data());
            form.Show();
            form.Close();
            Assert.False(form.Visible);
            // Closing only hides the form, so it stays alive, for example in the tray.
            Assert.False(form.IsDisposed);
            // The file is deleted first so that its return proves Exit saved it.
            File.Delete(App.DataFile);
            App.Click(form, "tsExit_Click");
            Assert.True(form.IsDisposed);
            Assert.True(File.Exists(App.DataFile));
            form = App.Start(false, App.Data());
            form.Show();
            File.Delete(App.DataFile);
            // A close caused by Windows shutting down must not be cancelled, and it must still
            // save the data file.
            FormClosingEventArgs sessionEnd = new FormClosingEventArgs(CloseReason.WindowsShutDown, false);
            App.Call(form, "OneArmed_FormClosing", form, sessionEnd);
            Assert.False(sessionEnd.Cancel);
            Assert.True(File.Exists(App.DataFile));
            // The handler was called directly, so the form is disposed here.
            form.Dispose();
        }
    }
}
