using System;
using System.Drawing;
using System.IO;

namespace MessageAssist
{
    public class IconReader
    {
        public enum IconSize
        {
            Small,
            Large
        }

        /// <summary>
        /// A new icon, 16x16 (Small) or 32x32 (Large) where the source has that size, for the
        /// file's type: the icon associated with an existing file, the Windows logo icon for a
        /// path that is not a file. The caller disposes it.
        /// </summary>
        public static Icon GetFileIcon(string path, IconSize size)
        {
            int px = size == IconSize.Small ? 16 : 32;
            if (String.IsNullOrEmpty(path) || !File.Exists(path))
                return new Icon(SystemIcons.WinLogo, px, px);
            using (Icon icon = Icon.ExtractAssociatedIcon(path))
            {
                return new Icon(icon, px, px);
            }
        }
    }
}
