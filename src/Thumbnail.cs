/*
 * Draws a preview of an image into a PictureBox in one of five layout styles. Display switches on
 * the style to a helper that scales the image with GetThumbnailImage and assigns the result to the
 * box, then disposes the image it was given, so callers must not use that image afterwards. Tile
 * differs from the others: it builds a new bitmap the size of the box and paints repeated scaled
 * copies into it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PaperHanger
{
    class Thumbnail
    {
        /// <summary>
        /// Displays the thumbnail for the specified style (resizing and defining the area to use (in the case of a "Fill")
        /// </summary>
        /// <param name="pictureBox">Thumbnail placeholders</param>
        /// <param name="image">Image to display as a thumbnail</param>
        /// <param name="style">Style of thumbnail to display</param>
        public static void Display(PictureBox pictureBox, Image image, Style style)
        {
            switch(style)
            {
                case Thumbnail.Style.Fill:
                    DisplayFillThumbnail(pictureBox, image);
                    break;
                case Thumbnail.Style.Fit:
                    DisplayFitThumbnail(pictureBox, image);
                    break;
                case Thumbnail.Style.Stretch:
                    DisplayStretchThumbnail(pictureBox, image);
                    break;
                case Thumbnail.Style.Center:
                    DisplayCenterThumbnail(pictureBox, image);
                    break;
                case Thumbnail.Style.Tile:
                    DisplayTileThumbnail(pictureBox, image);
                    break;
            }
            image.Dispose();
        }

        private static void DisplayFillThumbnail(PictureBox pictureBox, Image image)
        {
            // Fill scales by height: a 1920x1080 image in a box 100 high gives a factor of about
            // 0.0926 and a width of 177, so the preview can be wider than the box.
            float percentResize = pictureBox.Height / (float)image.Height;
            int width = (int)(image.Width * percentResize);

            pictureBox.Image = image.GetThumbnailImage(width, pictureBox.Height, null, System.IntPtr.Zero);
        }

        private static void DisplayFitThumbnail(PictureBox pictureBox, Image image)
        {
            // Fit scales by width instead: the same image in a box 160 wide gives a factor of
            // about 0.0833 and a height of 90.
            float percentResize = pictureBox.Width / (float)image.Width;
            int height = (int)(image.Height * percentResize);

            pictureBox.Image = image.GetThumbnailImage(pictureBox.Width, height, null, System.IntPtr.Zero);
        }

        private static void DisplayStretchThumbnail(PictureBox pictureBox, Image image)
        {
            int height = pictureBox.Height;
            int width = pictureBox.Width;

            pictureBox.Image = image.GetThumbnailImage(width, height, null, System.IntPtr.Zero);
        }

        private static void DisplayCenterThumbnail(PictureBox pictureBox, Image image)
        {   
            // Center ignores the box size and shrinks the source to a tenth; a source under 10
            // pixels on a side gives a zero dimension here.
            int height = image.Height / 10;
            int width = image.Width / 10;
            pictureBox.Image = image.GetThumbnailImage(width, height, null, System.IntPtr.Zero);
        }

        private static void DisplayTileThumbnail(PictureBox pictureBox, Image image)
        {
            int width = image.Width / 10;
            int height = image.Height / 10;
            // Reassigning image means the Dispose below frees only this thumbnail, while the
            // caller's original is disposed by Display.
            image = image.GetThumbnailImage(width, height, null, System.IntPtr.Zero);

            Bitmap canvas = new Bitmap(pictureBox.Width, pictureBox.Height);
            using (Graphics canvasGraphics = Graphics.FromImage(canvas))
            {
                int x = 0;
                int y = 0;
                // Tiles fill a row left to right; once x passes the width, x resets and y advances
                // one tile height. The loop ends only when both are past the box edges, and
                // drawing beyond the canvas is clipped.
                while (x < pictureBox.Width || y < pictureBox.Height)
                {
                    canvasGraphics.DrawImage(image, new Rectangle(x, y, image.Width, image.Height));

                    if (x < pictureBox.Width)
                    {
                        x += image.Width;
                    }
                    else
                    {
                        x = 0;
                        y += image.Height;
                    }
                }
            }
            image.Dispose();
            pictureBox.Image = canvas;
        }

        /// <summary>
        /// Available styles to display the image.
        /// </summary>
        public enum Style { Fill = 0, Fit = 1, Stretch = 2, Tile = 3, Center = 4 }; 
    }
}
