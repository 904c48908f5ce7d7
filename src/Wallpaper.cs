using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace PaperHanger
{
    /// <summary>
    /// Sets the desktop wallpaper the Windows way: a bitmap copy in the temp folder, the style in
    /// the registry, then the system call that applies both.
    /// </summary>
    public sealed class Wallpaper
    {
        private const int SPI_SETDESKWALLPAPER = 20;
        private const int SPIF_UPDATEINIFILE = 0x01;
        private const int SPIF_SENDWININICHANGE = 0x02;

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        /// <summary>
        /// The numbers match Thumbnail.Style, since the form casts one to the other.
        /// </summary>
        public enum Style : int { Fill = 0, Fit = 1, Stretch = 2, Tile = 3, Center = 4 };

        /// <summary>
        /// Any failure (unreadable picture, registry, system call) is thrown to the caller.
        /// </summary>
        public static void Set(Uri uri, Style style)
        {
            string tempPath = Path.Combine(Path.GetTempPath(), "wallpaper.bmp");
            using (Image image = Image.FromFile(uri.LocalPath))
            {
                image.Save(tempPath, ImageFormat.Bmp);
            }

            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
            {
                // WallpaperStyle and TileWallpaper for each style, in the order of Style's values.
                string[,] values = { { "10", "0" }, { "6", "0" }, { "2", "0" }, { "0", "1" }, { "0", "0" } };
                key.SetValue("WallpaperStyle", values[(int)style, 0]);
                key.SetValue("TileWallpaper", values[(int)style, 1]);
            }

            if (SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, tempPath, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE) == 0)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }
    }
}
