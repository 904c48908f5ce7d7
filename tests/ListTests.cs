/*
 * Exercises the main form's picture list: remove, remove all, reordering, style selection and the
 * Thumbnail sizing rules. Each form test starts from a data file built by App.Data, where a
 * picture line begins with a check digit and a style letter. It clicks handlers by reflection,
 * then checks the items, their check states, the selection and the saved data file.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PaperHanger.Tests
{
    public class ListTests
    {
        private static bool[] Checks(CheckedListBox list)
        {
            // Returns one check flag per item, in list order.
            return Enumerable.Range(0, list.Items.Count).Select(list.GetItemChecked).ToArray();
        }

        [Fact]
        public void RemoveSelectsThePictureAtTheSamePlaceOrTheOneBefore()
        {
            using (OneArmed form = App.Start(false, App.Data("1C" + App.Picture("a.png"), "1C" + App.Picture("b.png"), "1C" + App.Picture("c.png"))))
            {
                CheckedListBox list = App.Get<CheckedListBox>(form, "checkedListBox1");
                list.SelectedIndex = 1;
                App.Click(form, "tsRemove_Click");
                Assert.Equal(new[] { "a.png", "c.png" }, App.Names(list));
                // After the middle item is removed, the selection stays at index 1, now c.png.
                // Removing the last item moves it back to 0.
                Assert.Equal(1, list.SelectedIndex);
                App.Click(form, "tsRemove_Click");
                Assert.Equal(new[] { "a.png" }, App.Names(list));
                Assert.Equal(0, list.SelectedIndex);
                App.Click(form, "tsRemove_Click");
                Assert.Empty(list.Items);
                // Four lines means only the header is left, so the emptied list was written to the
                // data file.
                Assert.Equal(4, File.ReadAllLines(App.DataFile).Length);
            }
        }

        [Fact]
        public void RemoveAllEmptiesTheListOnceConfirmed()
        {
            using (OneArmed form = App.Start(false, App.Data("1C" + App.Picture("a.png"), "1C" + App.Picture("b.png"))))
            {
                // Answers the confirmation box; without an answer the click would block in its
                // modal loop.
                App.Answer(m => App.Press(m, "OK"));
                App.Click(form, "removeAllToolStripMenuItem_Click");
                Assert.Empty(App.Get<CheckedListBox>(form, "checkedListBox1").Items);
                Assert.Equal(4, File.ReadAllLines(App.DataFile).Length);
            }
        }

        [Fact]
        public void SelectingAPictureShowsItInItsStyleAndAnotherStyleIsStoredOnIt()
        {
            // The style letter S loads as Stretch, which the combo shows once the picture is
            // selected.
            using (OneArmed form = App.Start(false, App.Data("1S" + App.Picture("a.png", 400, 300))))
            {
                CheckedListBox list = App.Get<CheckedListBox>(form, "checkedListBox1");
                PictureBox preview = App.Get<PictureBox>(form, "pbScreen");
                ComboBox style = App.Get<ComboBox>(form, "cboDisplayStyle");
                list.SelectedIndex = 0;
                // Stretch fills the preview exactly, so the image is the same size as the preview
                // box.
                Assert.Equal(preview.Size, preview.Image.Size);
                Assert.Equal("Stretch", style.SelectedItem);
                style.SelectedItem = "Center";
                Assert.Equal(Wallpaper.Style.Center, ((ImageHelper)list.Items[0]).Style);
                // After the change the preview is drawn in Center style, 400x300 down to 40x30.
                Assert.Equal(new Size(40, 30), preview.Image.Size);
            }
        }

        [Fact]
        public void ThumbnailSizesEachStyleByItsRule()
        {
            using (PictureBox box = new PictureBox { Size = new Size(100, 50) })
            {
                // For a 400x100 picture in a 100x50 box, Fill scales by height to 200x50 and Fit
                // scales by width to 100x25. Stretch and Tile take the box size, and Center gives
                // 40x10.
                foreach (var rule in new[] {
                    new { Style = Thumbnail.Style.Fill, Size = new Size(200, 50) },
                    new { Style = Thumbnail.Style.Fit, Size = new Size(100, 25) },
                    new { Style = Thumbnail.Style.Stretch, Size = new Size(100, 50) },
                    new { Style = Thumbnail.Style.Center, Size = new Size(40, 10) },
                    new { Style = Thumbnail.Style.Tile, Size = new Size(100, 50) } })
                {
                    Thumbnail.Display(box, new Bitmap(400, 100), rule.Style);
                    Assert.Equal(rule.Size, box.Image.Size);
                }
            }
        }

        [Fact]
        public void UpAndDownSwapWithTheNeighbourKeepingCheckStates()
        {
            using (OneArmed form = App.Start(false, App.Data("1C" + App.Picture("a.png"), "0C" + App.Picture("b.png"), "1C" + App.Picture("c.png"))))
            {
                CheckedListBox list = App.Get<CheckedListBox>(form, "checkedListBox1");
                // With nothing selected, Up and Down change nothing.
                App.Click(form, "Up_Click");
                App.Click(form, "Down_Click");
                Assert.Equal(new[] { "a.png", "b.png", "c.png" }, App.Names(list));
                list.SelectedIndex = 1;
                App.Click(form, "Up_Click");
                // The second Up, at the top, does nothing, and b's unchecked state moves with it.
                App.Click(form, "Up_Click");
                Assert.Equal(new[] { "b.png", "a.png", "c.png" }, App.Names(list));
                Assert.Equal(new[] { false, true, true }, Checks(list));
                Assert.Equal(0, list.SelectedIndex);
                App.Click(form, "Down_Click");
                App.Click(form, "Down_Click");
                // Three Downs take b from index 0 to the bottom; the third does nothing at the
                // end.
                App.Click(form, "Down_Click");
                Assert.Equal(new[] { "a.png", "c.png", "b.png" }, App.Names(list));
                Assert.Equal(new[] { true, true, false }, Checks(list));
                Assert.Equal(2, list.SelectedIndex);
                // Index 6 is the third picture, b. Its "0C" shows that the unchecked state was
                // saved at its new place.
                Assert.StartsWith("0C", File.ReadAllLines(App.DataFile)[6]);
            }
        }
    }
}
