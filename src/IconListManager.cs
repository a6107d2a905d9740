using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace MessageAssist
{
    /// <summary>
    /// Fills an image list with file-type icons, one per extension, and remembers each
    /// extension's index in the list.
    /// </summary>
    public class IconListManager
    {
        private Dictionary<string, int> _extensionIndex = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private ImageList _imageList;
        private IconReader.IconSize _iconSize;

        public IconListManager(ImageList imageList, IconReader.IconSize iconSize)
        {
            _imageList = imageList;
            _iconSize = iconSize;
        }

        /// <summary>
        /// Returns the index of the icon for the file's extension, adding the icon on the first
        /// file of that extension. The file need not exist.
        /// </summary>
        public int AddFileIcon(string filePath)
        {
            string ext = "";
            try
            {
                ext = Path.GetExtension(filePath ?? "");
            }
            catch (ArgumentException)
            {
            }
            int index;
            if (_extensionIndex.TryGetValue(ext, out index))
                return index;
            using (Icon icon = IconReader.GetFileIcon(filePath, _iconSize))
            {
                _imageList.Images.Add(icon);
            }
            index = _imageList.Images.Count - 1;
            _extensionIndex.Add(ext, index);
            return index;
        }

        public void ClearLists()
        {
            _imageList.Images.Clear();
            _extensionIndex.Clear();
        }
    }
}
