/*
 * Drives the Assist Me task pane through scripted host commands, then checks the open mail, the
 * stored articles and the pane's controls. ReadPane opens a received mail and saves a reply
 * article and a forward article with a fixed recipient before opening the pane, so each read-pane
 * test starts the same way. The compose test first stores its own item of each type it inserts.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MessageAssist.Tests
{
    public class TaskPaneTests : HostTest
    {
        /// <summary>A reply article "Thanks" and a forward article "Pass on" (to boss), then the read pane.</summary>
        private void ReadPane()
        {
            OpenMail();
            SaveArticle("Thanks", "Dear [First],");
            Run("click New from Message", "set Subject Pass on", "select all", "type FYI [First]", "click Use for Forwards",
                "click Set Addresses", "do txtTo boss@example.com", "do OK", "save", "close", "click Assist Me");
        }

        [Fact]
        public void SearchListsMatchesNothingOrAll()
        {
            ReadPane();
            Assert.Contains("{Thanks}", Run("do txtFind than", "do btnGo", "form"));
            // A search with no match empties the list, and Show All lists the article again.
            Assert.Contains("lstItems (ListView):  {}", Run("do txtFind zzz", "do btnGo", "form"));
            Assert.Contains("lstItems (ListView):  {Thanks}", Run("do lnkShowAll", "form"));
            // An empty search text clears the list as well.
            Assert.Contains("lstItems (ListView):  {}", Run("do txtFind", "do btnGo", "form"));
        }

        [Fact]
        public void ReplyAndForwardInsertTheArticle()
        {
            ReadPane();
            Run("do lstItems Thanks", "do btnReply");
            WaitFor("show", "format: olFormatHTML");
            // The reply replaces [First] with John, the first name taken from this mail.
            Assert.StartsWith("Dear John,", Mail.Body);
            Run("close", "click Assist Me", "do cmbType Forward Articles", "do lstItems Pass on", "do btnForward");
            WaitFor("show", "format: olFormatHTML");
            Assert.Equal("boss@example.com", Mail.To);
            // In the forward, [First] becomes the stored recipient address instead of a name.
            Assert.StartsWith("FYI boss@example.com", Mail.Body);
            Run("close", "click Assist Me", "do cmbType Forward Articles", "dbl lstItems Pass on");
            // Double-clicking a forward article forwards the open mail, so its subject gets the
            // FW: prefix.
            Assert.Equal("FW: Hello", Mail.Subject);
        }

        [Fact]
        public void ViewOpensTheArticle()
        {
            ReadPane();
            Run("do lstItems Thanks", "do btnView");
            Assert.Equal("Thanks", Item.Subject);
            // An opened article shows its reply button as pressed but disabled until Revise
            // Contents makes it editable.
            Assert.Contains("Use for Replies [Button] (disabled) (pressed)", Run("ribbon"));
            Assert.Contains("Use for Replies [Button] (pressed)", Run("click Revise Contents", "ribbon"));
        }

        [Fact]
        public void ContextMenuOffersNoInsertAndDeleteRemovesTheArticle()
        {
            ReadPane();
            // The stored file path is read before the delete so that the file's removal can be
            // checked afterwards.
            string file = Reply("Thanks").FilePath;
            string pane = Run("do lstItems Thanks", "do Delete", "form");
            Assert.Contains("lstItems (ListView):  {}", pane);
            Assert.Contains("menu mnuReply", pane);
            // The read pane's context menu offers the reply entry but no insert entry.
            Assert.DoesNotContain("menu insertToolStripMenuItem", pane);
            // The delete removes the article's row, its file and its entry in the Message Assist
            // folder.
            Assert.Equal(0, Reply("Thanks").RowCount);
            Assert.False(File.Exists(file));
            Assert.DoesNotContain("Thanks", Run("items Message Assist"));
        }

        [Fact]
        public void ComposePaneInsertsEachType()
        {
            OpenMail();
            SaveArticle("Intro", "Hello [First]", "click Use For Composing");
            string image = System.IO.Path.Combine(Files, "logo.png");
            new System.Drawing.Bitmap(50, 50).Save(image);
            Run("close", "click Message Assist", "do cmbType Images", "do New", "do ComboBox " + image, "do Open", "do cmbType Addresses", "do New", "do txtName Team", "do txtTo a@example.com", "do OK",
                "do cmbType Phrases", "do New", "do txtName Bye", "do txtText Bye.", "do OK",
                "do cmbType Files", "do New", "do ComboBox " + TempFile("report.txt", "figures"), "do Open", "do Close");
            string pane = Run("compose", "click Assist Me", "form");
            Assert.DoesNotContain("menu mnuReply", pane);
            Assert.DoesNotContain("menu forwardToolStripMenuItem", pane);
            Run("do lstItems Intro", "do Insert");
            // While composing, an inserted article keeps [First] unreplaced.
            Assert.Equal("Hello [First]", Mail.Body);
            Run("do cmbType Addresses", "dbl lstItems Team", "do cmbType Phrases", "do lstItems Bye", "do Insert", "do cmbType Files", "do lstItems report.txt", "do Insert");
            Assert.Equal("a@example.com", Mail.To);
            // The phrase text is added at the end of the body, and the double-clicked address
            // fills To rather than the body.
            Assert.Equal("Hello [First]Bye.", Mail.Body);
            Run("do cmbType Images", "do lstItems logo.png", "do Insert");
            Assert.Contains("[Picture: ", Mail.Body);
            Assert.Equal("report.txt", Mail.Attachments[1].DisplayName);
            ListView list = (ListView)Host.Module.TaskPanes[0].Active.Control.Controls.Find("lstItems", true)[0];
            Run("do cmbType Files");
            // Choosing Files switches the list to the details view.
            Assert.Equal(View.Details, list.View);
            MsgAssistImage stored = new MsgAssistImage();
            stored.LoadAll();
            // The image's stored file is deleted so that the next insert fails and reports an
            // error.
            File.Delete(stored.FilePath);
            Assert.Contains("error", Run("do cmbType Images", "do lstItems logo.png", "do Insert"));
            // Word's screen updating is checked to be back on after the failed insert.
            Assert.True(((Microsoft.Office.Interop.Word.Document)Host.App.ActiveInspector().WordEditor).Application.ScreenUpdating);
        }
    }
}
