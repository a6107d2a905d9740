// Stands in for Xceed Zip for .NET (Xceed.Zip, Xceed.FileSystem, Xceed.Compression), which is
// not served: only the members AddinModule uses, handing the work to System.IO.Compression.
// Entries are always deflated; no encryption password is ever set, so none is applied.
using System;
using System.IO;
using System.IO.Compression;

namespace Xceed.Compression
{
    public enum CompressionMethod
    {
        Deflated
    }
}

namespace Xceed.Zip
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }
    }

    public enum EncryptionMethod
    {
        Standard
    }

    /// <summary>
    /// A zip archive kept in a disk file; files are added by DiskFolder.CopyFilesTo.
    /// </summary>
    public class ZipArchive
    {
        public ZipArchive(Xceed.FileSystem.DiskFile file)
        {
            File = file;
        }

        public Xceed.FileSystem.DiskFile File { get; private set; }
        public Xceed.Compression.CompressionMethod DefaultCompressionMethod { get; set; }
        public EncryptionMethod DefaultEncryptionMethod { get; set; }
        public bool AllowSpanning { get; set; }
    }
}

namespace Xceed.FileSystem
{
    public class DiskFile
    {
        public DiskFile(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }

        public bool Exists
        {
            get { return File.Exists(FullName); }
        }

        /// <summary>
        /// Creates the file empty; an empty file is a new, empty archive.
        /// </summary>
        public void Create()
        {
            File.WriteAllBytes(FullName, new byte[0]);
        }
    }

    public class DiskFolder
    {
        public DiskFolder(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; private set; }

        /// <summary>
        /// Adds the folder's files matching the mask to the archive, deflated, each named by its
        /// path relative to the folder (the file name unless recursive). A name already in the
        /// archive is replaced only when replaceExistingFiles is set.
        /// </summary>
        public void CopyFilesTo(Xceed.Zip.ZipArchive destination, bool recursive, bool replaceExistingFiles, string mask)
        {
            string root = Path.GetFullPath(FullName).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string[] files = Directory.GetFiles(root, mask, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            using (System.IO.Compression.ZipArchive zip = ZipFile.Open(destination.File.FullName, ZipArchiveMode.Update))
            {
                foreach (string file in files)
                {
                    string name = file.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
                    ZipArchiveEntry old = zip.GetEntry(name);
                    if (old != null)
                    {
                        if (!replaceExistingFiles)
                            continue;
                        old.Delete();
                    }
                    zip.CreateEntryFromFile(file, name, CompressionLevel.Optimal);
                }
            }
        }
    }
}
