namespace PaperHanger
{
    /// <summary>
    /// Wrapper class for Image objects (in case we decide to add specific settings for each image in the future)
    /// </summary>
    class ImageHelper
    {
        /// <summary>
        /// Only Style can change after construction; the file name and path stay fixed for the life
        /// of the item.
        /// </summary>
        public ImageHelper(string fileName, string fullPath, Wallpaper.Style style)
        {
            FileName = fileName;
            FullPath = fullPath;
            Style = style;
        }

        public string FileName { get; private set; }
        public string FullPath { get; private set; }
        public Wallpaper.Style Style { get; set; }

        /// <summary>
        /// Puts the FileName in the ListBox item
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The list shows this text, so an item reads as its file name alone.
            return FileName;
        }
    }
}
