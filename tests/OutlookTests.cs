/*
 * Checks the add-in's startup and its message commands on the running host. It covers the data
 * folder, database, log and article folder made at startup, then the removing, filing and
 * compressing of attachments. It also covers the trial license, whose start and end dates are
 * encrypted in user properties of a storage item in the Inbox. UnsupportedVersionTests starts the
 * host with another version number to check that the add-in refuses to work and disables its
 * button.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace MessageAssist.Tests
{
    public class StartupTests : HostTest
    {
        [Fact]
        public void StartupMakesDataFolderLogAndArticleFolder()
        {
            Assert.Contains("Startup ran", Started);
            Assert.True(File.Exists(Path.Combine(Data, "messageassist.db3")));
            Assert.Contains("\\Mailbox\\Message Assist", Run("folders"));
            Assert.IsType<PostItem>(Host.Store.FindFolder("Message Assist", false).Items.Add("IPM.Post.MessageAssistArticle"));
            Assert.Equal(AddinModule.AddinLicenseStatus.licTrial, ((AddinModule)Host.Module).LicStatus);
            // Quitting here writes the shutdown line to the log before it is read.
            Run("quit");
            string log = File.ReadAllText(Path.Combine(Data, "MessageAssist.log"));
            Assert.Contains("Message Assist started", log);
            Assert.Contains("Message Assist terminated", log);
        }

        [Fact]
        public void RemoveAttachmentsEmptiesTheMessageOrSaysThereAreNone()
        {
            OpenMail(TempFile("a.txt", "a"), TempFile("b.txt", "b"));
            Run("click Remove Attachments");
            Assert.Equal(0, Mail.Attachments.Count);
            // The second click finds no attachments left and shows a message box instead.
            Assert.Contains("There are no attachments to remove.", Run("click Remove Attachments", "form"));
        }

        [Fact]
        public void FileToFolderAsksForTheFolderOnceASender()
        {
            OpenMail();
            // pickfolder queues the answer to the folder picker, which the first File to Folder
            // uses to move the message.
            Run("pickfolder \\Inbox\\Clients", "click File to Folder", "close");
            Assert.Contains("Hello", Run("items Inbox\\Clients"));
            Run("mail John Smith <john@example.com> | Again | more", "open 1", "click File to Folder");
            Assert.Contains("Again", Run("items Inbox\\Clients"));
            // The later message from the same sender is filed to the same folder, and the null
            // NextPickFolder shows that the queued pick was used only once.
            Assert.Null(Host.Store.NextPickFolder);
        }

        [Fact]
        public void CompressAttachmentsZipsAllButZipFiles()
        {
            string zip = Path.Combine(Files, "c.zip");
            using (ZipArchive z = ZipFile.Open(zip, ZipArchiveMode.Create))
                z.CreateEntry("inner.txt");
            // A second file also named a.txt, in another folder, forces a name clash inside the
            // archive.
            string other = Path.Combine(Directory.CreateDirectory(Path.Combine(Files, "other")).FullName, "a.txt");
            File.WriteAllText(other, "beta");
            OpenMail(TempFile("a.txt", "alpha"), TempFile("b.pdf", "%PDF"), zip, other);
            Run("click Compress Attachments");
            Attachment[] left = Mail.Attachments.Cast<Attachment>().ToArray();
            // The zip attachment stays as it is, and the other three are replaced by archive.zip;
            // ordering by length fixes the order of the two names.
            Assert.Equal(new[] { "c.zip", "archive.zip" }, left.Select(a => a.DisplayName).OrderBy(n => n.Length));
            using (ZipArchive z = new ZipArchive(new MemoryStream(left.First(a => a.DisplayName == "archive.zip").Data)))
            {
                // The clash is settled by adding (1) to a name; here the first a.txt, holding
                // alpha, got the suffix and the later one kept the plain name.
                Assert.Equal(new[] { "a(1).txt", "a.txt", "b.pdf" }, z.Entries.Select(e => e.Name).OrderBy(n => n));
                Assert.Equal("alpha", new StreamReader(z.GetEntry("a(1).txt").Open()).ReadToEnd());
                Assert.Equal("beta", new StreamReader(z.GetEntry("a.txt").Open()).ReadToEnd());
            }
        }

        [Fact]
        public void CompressAttachmentsLeavesASingleZipAndSaysWhenThereAreNone()
        {
            string zip = Path.Combine(Files, "only.zip");
            using (ZipArchive z = ZipFile.Open(zip, ZipArchiveMode.Create))
                z.CreateEntry("inner.txt");
            OpenMail(zip);
            Run("click Compress Attachments");
            // A lone zip attachment is left untouched and is not wrapped again.
            Assert.Equal("only.zip", Mail.Attachments[1].DisplayName);
            Assert.Equal(1, Mail.Attachments.Count);
            Run("close", "compose");
            // A new mail with nothing attached reports that there is nothing to compress.
            Assert.Contains("There are no attachments to compress.", Run("click Compress Attachments", "form"));
        }

        /// <summary>Sets the trial's stored dates, as the storage item holds them.</summary>
        private void StoreTrial(DateTime start, DateTime end)
        {
            // Each date is stored as its culture-formatted string, encrypted, in its own user
            // property of the Inbox storage item found by subject.
            StorageItem item = Host.App.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).GetStorage(AddinModule.HMESSAGE, OlStorageIdentifierType.olIdentifyBySubject);
            Crypto c = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            c.Password = "YOUR_LICENSE_CRYPTO_PASSWORD";
            item.UserProperties["PGProperty1"].Value = c.Encrypt(start.ToString());
            item.UserProperties["PGProperty2"].Value = c.Encrypt(end.ToString());
        }

        [Fact]
        public void ExpiredTrialShowsTheReminderAtStartAndBeforeEveryAction()
        {
            // A trial that ended ten days ago makes the restart show the expiry reminder and sets
            // the status to expired.
            StoreTrial(DateTime.Now.AddDays(-40), DateTime.Now.AddDays(-10));
            Assert.Contains("Trial Expired", Run("restart", "form"));
            Assert.Equal(AddinModule.AddinLicenseStatus.licExpired, ((AddinModule)Host.Module).LicStatus);
            Run("do OK");
            OpenMail();
            Assert.Contains("Trial Expired", Run("click Remove Attachments", "form"));
            // Each action first shows the reminder and then runs once it is dismissed.
            Assert.Contains("There are no attachments to remove.", Run("do OK", "form"));
        }

        [Fact]
        public void TrialMissingADateIsExpired()
        {
            StorageItem item = Host.App.Session.GetDefaultFolder(OlDefaultFolders.olFolderInbox).GetStorage(AddinModule.HMESSAGE, OlStorageIdentifierType.olIdentifyBySubject);
            // Removing only the end-date property is enough for the trial to count as expired.
            item.UserProperties.Remove(item.UserProperties["PGProperty2"]);
            Assert.Contains("Trial Expired", Run("restart", "form"));
        }
    }

    public class UnsupportedVersionTests : HostTest
    {
        public UnsupportedVersionTests() : base("15.0.0.0") { }

        [Fact]
        public void OtherOutlookVersionIsRefusedAndTheButtonDisabled()
        {
            Assert.Contains("Message Assist only supports Outlook 2007 or greater.", Run("form"));
            Assert.Contains("Message Assist (disabled)", Run("do OK", "ribbon"));
            // Even after refusing, the add-in must not raise errors when a mail is opened.
            Assert.DoesNotContain("error", Run("mail John Smith <john@example.com> | Hello | Hi", "open 1"));
        }
    }
}
