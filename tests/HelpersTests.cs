/*
 * Tests three helpers on their own: Crypto's TripleDES encryption under a password, EZLogger's
 * level filter, and IconListManager, which fills an ImageList with one icon per file extension.
 * Each test instance makes its own temp folder in the constructor for log and sample files, and
 * Dispose deletes it with its contents.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MessageAssist.Tests
{
    public class HelpersTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "HelpersTests_" + Guid.NewGuid().ToString("N"));

        public HelpersTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// A new instance is made for every call, so round trips cannot depend on state kept
        /// between Encrypt and Decrypt.
        /// </summary>
        private static Crypto NewCrypto(string password)
        {
            Crypto c = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            c.Password = password;
            return c;
        }

        [Fact]
        public void Crypto_RoundTripsUnderSamePassword()
        {
            // The date string follows the current culture, and the test only needs the same string
            // back.
            string date = new DateTime(2011, 3, 4, 5, 6, 7).ToString();
            string enc = NewCrypto("secret").Encrypt(date);

            Assert.NotEqual(date, enc);
            Assert.Equal(date, NewCrypto("secret").Decrypt(enc));
            Assert.Equal("5555", NewCrypto("secret").Decrypt(NewCrypto("secret").Encrypt("5555")));
        }

        [Fact]
        public void Crypto_UndecryptableTextGivesEmptyString()
        {
            string enc = NewCrypto("secret").Encrypt("AAAA-BBBB-CCCC-DDDD");
            Crypto other = NewCrypto("other");

            // A wrong password, text that is not Base64, too-short ciphertext and null each come
            // back as an empty string instead of an exception.
            Assert.Equal("", other.Decrypt(enc));
            Assert.Equal("", other.Decrypt("not base64 !"));
            Assert.Equal("", other.Decrypt(Convert.ToBase64String(new byte[] { 1, 2, 3 })));
            Assert.Equal("", other.Decrypt(null));
        }

        [Fact]
        public void EZLogger_WritesOnlyLinesAtOrAboveItsLevel()
        {
            string path = Path.Combine(_dir, "test.log");
            // With level Info, the Debug line is dropped and Info and Error are written.
            EZLogger log = new EZLogger(path, true, EZLogger.Level.Info);
            log.Start();
            log.Debug("debug line");
            log.Info("info line");
            log.Error("error line");

            // The file is read before Stop, so each line must already be on disk when its call
            // returns.
            string[] lines = File.ReadAllLines(path);
            log.Stop();

            Assert.Equal(2, lines.Length);
            Assert.Contains("INFO", lines[0]);
            Assert.EndsWith("info line", lines[0]);
            Assert.Contains("ERROR", lines[1]);
            Assert.EndsWith("error line", lines[1]);
        }

        [Fact]
        public void IconListManager_KeepsOneIconPerExtension()
        {
            File.WriteAllText(Path.Combine(_dir, "a.txt"), "a");
            File.WriteAllText(Path.Combine(_dir, "b.txt"), "b");
            File.WriteAllText(Path.Combine(_dir, "c.pdf"), "c");
            ImageList images = new ImageList();
            IconListManager mgr = new IconListManager(images, IconReader.IconSize.Small);

            // Files with the same extension share one index.
            int txt = mgr.AddFileIcon(Path.Combine(_dir, "a.txt"));
            Assert.Equal(txt, mgr.AddFileIcon(Path.Combine(_dir, "b.txt")));
            int pdf = mgr.AddFileIcon(Path.Combine(_dir, "c.pdf"));
            Assert.NotEqual(txt, pdf);
            // A missing .doc file still gets its own entry, index 2, after txt at 0 and pdf at 1.
            int missing = mgr.AddFileIcon(Path.Combine(_dir, "gone.doc"));
            Assert.Equal(3, images.Images.Count);
            Assert.Equal(2, missing);

            // ClearLists empties the image list and forgets the extensions, so indexing starts
            // again at 0.
            mgr.ClearLists();
            Assert.Empty(images.Images);
            Assert.Equal(0, mgr.AddFileIcon(Path.Combine(_dir, "c.pdf")));
        }
    }
}
