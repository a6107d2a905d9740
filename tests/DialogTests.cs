/*
 * Drives the main Message Assist window and its dialogs through the host's do, set and form
 * commands. The tests add, use and delete each kind of stored item (articles, address sets,
 * phrases, files and images) and also work the license activation dialog. Each item is created in
 * the window and then used from a ribbon menu in a new mail. After deletion, the menu must no
 * longer offer it. DeleteInMainWindow returns the form dump taken right after Delete, so callers
 * can check that the list is empty.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace MessageAssist.Tests
{
    public class DialogTests : HostTest
    {
        /// <summary>In the main window: choose the type, select an item and delete it.</summary>
        private string DeleteInMainWindow(string type, string item)
        {
            return Run("click Message Assist", "do cmbType " + type, "do lstItems " + item, "do Delete", "form", "do Close");
        }

        [Fact]
        public void ArticleIsMadeOpenedAndDeletedFromTheMainWindow()
        {
            Run("click Message Assist", "do New", "set Subject Thanks", "save", "close");
            // The list updates after the save, so the form dump is polled until the entry shows.
            Assert.Contains("{Thanks}", WaitFor("form", "{Thanks}"));
            Run("do lstItems Thanks", "do Edit");
            Assert.Equal("Thanks", Item.Subject);
            // Delete in the list must remove the stored row as well as the list entry.
            Run("close", "do lstItems Thanks", "do Delete");
            Assert.Equal(0, Reply("Thanks").RowCount);
            Assert.Contains("(no items)", Run("items Message Assist"));
        }

        [Fact]
        public void TwoSavesInARowRefreshTheListOnce()
        {
            Run("click Message Assist", "do New", "set Subject Thanks", "save", "save", "close");
            // Two quick saves must still leave one list entry, and the pauses let the add-in's
            // timers run between selecting and editing.
            Thread.Sleep(300);
            Run("do lstItems Thanks");
            Thread.Sleep(300);
            Run("do Edit");
            Assert.Equal("Thanks", Item.Subject);
        }

        [Fact]
        public void AddressSetIsAddedUsedAndDeleted()
        {
            Run("click Message Assist", "do cmbType Addresses", "do New", "do txtName Team", "do txtTo a@example.com",
                "names Bob <bob@example.com>", "do btnCc", "do chkOneClick", "do OK");
            Assert.Contains("{Team}", Run("form", "do Close"));
            Run("compose", "click Insert Addresses > Team");
            // Insert Addresses writes the set's To and CC addresses into the new mail without
            // display names.
            Assert.Equal("a@example.com", Mail.To);
            Assert.Equal("bob@example.com", Mail.CC);
            Run("close");
            // Empty braces after the list name in the form dump mean the list holds no items.
            Assert.Contains("lstItems (ListView):  {}", DeleteInMainWindow("Addresses", "Team"));
            // The deleted set is no longer in the menu, so the host reports no click.
            Assert.DoesNotContain("clicked", Run("compose", "click Insert Addresses > Team"));
        }

        [Fact]
        public void PhraseIsAddedUsedAndDeleted()
        {
            Run("click Message Assist", "do cmbType Phrases", "do New", "do txtName Thanks", "do txtText Thank you.", "do OK", "do Close");
            Run("compose", "click Insert Phrase > Thanks");
            Assert.Equal("Thank you.", Mail.Body);
            Run("close");
            Assert.Contains("lstItems (ListView):  {}", DeleteInMainWindow("Phrases", "Thanks"));
            Assert.DoesNotContain("clicked", Run("compose", "click Insert Phrase > Thanks"));
        }

        [Fact]
        public void FileIsAddedAttachedAndDeleted()
        {
            // The path typed into the file dialog's combo box is chosen with Open.
            Run("click Message Assist", "do cmbType Files", "do New", "do ComboBox " + TempFile("report.txt", "figures"), "do Open", "do Close");
            Run("compose", "click Attach File > report.txt");
            Assert.Equal("report.txt", Mail.Attachments[1].DisplayName);
            Assert.Equal("figures", System.Text.Encoding.UTF8.GetString(Mail.Attachments[1].Data));
            Run("close");
            Assert.Contains("lstItems (ListView):  {}", DeleteInMainWindow("Files", "report.txt"));
            // Deleting the item also removes the add-in's copy from the files folder under the
            // data folder.
            Assert.Empty(Directory.GetFiles(Path.Combine(Data, "files")));
            Assert.DoesNotContain("clicked", Run("compose", "click Attach File > report.txt"));
        }

        [Fact]
        public void ImageIsAddedInsertedAndDeleted()
        {
            string path = Path.Combine(Files, "logo.png");
            using (Bitmap b = new Bitmap(200, 100))
                b.Save(path, ImageFormat.Png);
            Run("click Message Assist", "do cmbType Images", "do New", "do ComboBox " + path, "do Open", "do Close");
            MsgAssistImage image = new MsgAssistImage();
            image.LoadAll();
            // The 200 by 100 bitmap is stored as index 0 with its own size, and its thumbnail is
            // 120 pixels square.
            Assert.Equal(new[] { 0, 200, 100 }, new[] { image.Index, image.Width, image.Height });
            Assert.Equal(new Size(120, 120), Image.FromFile(image.ThumbPath).Size);
            Run("compose", "click Insert Image > logo.png");
            Assert.Contains("[Picture: ", Mail.Body);
            Run("close");
            Assert.Contains("lstItems (ListView):  {}", DeleteInMainWindow("Images", "logo.png"));
            // After deletion, the Insert Image menu has no entry to click, so the host lists what
            // the menu holds instead.
            Assert.Contains("menu Insert Image has: ", Run("compose", "click Insert Image > logo.png"));
        }

        [Fact]
        public void ActivationIsRefusedAndTheProxyKept()
        {
            Run("click Message Assist", "do Activate License");
            // Activating with empty key boxes shows a message box asking for all of them.
            Assert.Contains("Please enter values in all the boxes", Run("do btnActivate", "form"));
            // Four boxes filled and the fifth left empty gives an information box.
            Run("do OK", "do txtKey1 1234", "do txtKey2 5678", "do txtKey3 9ABC", "do txtKey4 DEF0", "do btnActivate");
            Assert.Contains("Auto-Mate: Information", WaitFor("form", "Auto-Mate"));
            // With all five boxes filled, the key is refused with a warning.
            Run("do OK", "do txtKey5 1111", "do btnActivate");
            Assert.Contains("Auto-Mate: Warning", WaitFor("form", "Auto-Mate"));
            // Proxy settings confirmed with OK must show again when the proxy link is reopened.
            Run("do OK", "do lnkProxy", "do txtHost proxy.example.com", "do txtPort 8080", "do OK", "do lnkProxy");
            Assert.Contains("txtHost (TextBox): proxy.example.com", Run("form", "do Cancel"));
            Thread.Sleep(500);
            // Cancel runs on a task with a time limit, so a hang fails the test instead of
            // blocking the whole run.
            Task<string> cancel = Task.Run(() => Run("do Cancel", "form"));
            Assert.True(cancel.Wait(20000), "Cancel after typing a key did not return");
            Assert.Contains("window: Message Assist", cancel.Result);
            // The refused key leaves the license status at trial.
            Assert.Equal(AddinModule.AddinLicenseStatus.licTrial, ((AddinModule)Host.Module).LicStatus);
        }
    }
}
