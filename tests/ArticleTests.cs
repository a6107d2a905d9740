/*
 * Exercises the add-in's article features end to end by sending command strings to the host
 * through Run. It then checks the active inspector's item, the MsgAssistReply row that Reply finds
 * by name, the cached body file at the row's FilePath, and the mail the add-in composes. Most
 * tests first open an incoming message with OpenMail and build an article from it with
 * SaveArticle, whose extra arguments are ribbon clicks made before saving. Commands run in order
 * on one host, so each step sees the state the last one left. Each test gets a fresh data folder,
 * so row counts and folder positions start from nothing.
 */
using System.IO;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace MessageAssist.Tests
{
    public class ArticleTests : HostTest
    {
        [Fact]
        public void NewFromMessageAndFromSelectionHoldTheirText()
        {
            OpenMail();
            Run("click New from Message");
            // An article is a post item with this custom message class, and New from Message
            // starts its body as the opened message's body.
            Assert.Equal("IPM.Post.MessageAssistArticle", Item.MessageClass);
            Assert.Equal("Can we meet?", Item.Body);
            // Closing the article returns to the message, where selecting one word and using New
            // from Selection makes an article holding only that word.
            Run("close", "select meet", "click New from Selection");
            Assert.Equal("meet", Item.Body);
        }

        [Fact]
        public void OpeningAMailMarksItOpened()
        {
            OpenMail();
            Assert.True(((AddinModule)Host.Module).MailItemOpened);
        }

        [Fact]
        public void InsertFieldTypesThePlaceholder()
        {
            OpenMail();
            // Selecting all first makes the inserted placeholder replace the copied body, so the
            // body ends up as exactly the field token.
            Run("click New from Message", "select all", "click Insert Field > First Name");
            Assert.Equal("[First]", Item.Body);
        }

        [Fact]
        public void SavingAnArticleStoresItsRowAndCachedBody()
        {
            // The main window is opened before saving so that the last assertion can see its list
            // pick up the new article.
            Run("click Message Assist");
            OpenMail();
            // As the assertions below expect, the later Use for Forwards click leaves
            // UseForReplies false, while One-Click Action sets QuickMenu on its own.
            SaveArticle("Thanks", "Dear [First]", "click Use for Replies", "click Use for Forwards", "click One-Click Action");
            MsgAssistReply r = Reply("Thanks");
            Assert.Equal(1, r.RowCount);
            Assert.False(r.UseForReplies);
            Assert.True(r.UseForForwards && r.QuickMenu);
            // The article body is cached as a file, and its path is kept in the row.
            Assert.Equal("Dear [First]", File.ReadAllText(r.FilePath));
            // EntryID and StoreID in the row must resolve to the first post item in the Message
            // Assist folder.
            Assert.Equal(Host.App.Session.GetItemFromID(r.EntryID, r.StoreID), Host.Store.FindFolder("Message Assist", false).Items[1]);
            // The list updates later rather than at once, so WaitFor polls the form dump until the
            // entry, shown in braces, appears.
            Assert.Contains("{Thanks}", WaitFor("form", "{Thanks}"));
        }

        /// <summary>
        /// Runs the commands, fails on any error output, and keeps only the trimmed lines of
        /// controls shown as pressed, so a ribbon dump is reduced to its toggled-on controls.
        /// </summary>
        private string[] PressedAfter(params string[] lines)
        {
            string output = Run(lines);
            Assert.DoesNotContain("error", output);
            return output.Split('\n').Where(l => l.Contains("(pressed)")).Select(l => l.Trim()).ToArray();
        }

        [Fact]
        public void ReopenedArticleShowsAndKeepsOnlyItsStoredSettings()
        {
            OpenMail();
            // Article A also stores a forward address through the Set Addresses dialog, confirmed
            // with OK.
            SaveArticle("A", "Hi", "click Use for Replies", "click Use for Forwards", "click One-Click Action",
                "click Set Addresses", "do txtTo boss@example.com", "do OK");
            SaveArticle("B", "Thanks", "click Use For Composing", "click Use for Replies");
            // After the restart, the ribbon states below can only come from what was saved.
            Run("restart");
            // A reopened article shows its settings disabled, and only the stored ones are
            // pressed; A's Use for Replies is not among them.
            Assert.Equal(new[] { "Use for Forwards [Button] (disabled) (pressed)", "One-Click Action [CheckBox] (disabled) (pressed)" },
                PressedAfter("open 1 Message Assist", "ribbon"));
            // Revise Contents makes A editable, after which Set Addresses is listed without the
            // disabled mark.
            Assert.Contains("Set Addresses [Button]\n", Run("click Revise Contents", "ribbon"));
            // Saving the revised article must leave A's flags and forward address as they were
            // stored.
            Run("save", "close");
            MsgAssistReply a = Reply("A");
            Assert.Equal(new[] { false, false, true, true }, new[] { a.UseForCompose, a.UseForReplies, a.UseForForwards, a.QuickMenu });
            Assert.Equal("boss@example.com", a.ForwardTo);
            // Article B, second in the folder, shows only Use for Replies pressed, even though Use
            // For Composing was clicked first.
            Assert.Equal(new[] { "Use for Replies [Button] (disabled) (pressed)" }, PressedAfter("open 2 Message Assist", "ribbon"));
            // Unlike A, B's Set Addresses stays disabled after Revise Contents.
            Assert.Contains("Set Addresses [Button] (disabled)", Run("click Revise Contents", "ribbon"));
        }

        [Fact]
        public void SetAddressesOfAnUnsavedArticleAreDropped()
        {
            OpenMail();
            // Addresses are set on article C, which is closed without saving; article D, saved
            // next, must not inherit them.
            Run("click New from Message", "set Subject C", "click Use for Forwards", "click Set Addresses", "do txtTo leak@example.com", "do OK", "close");
            SaveArticle("D", "Hi");
            // An empty ForwardTo shows that the unsaved addresses were thrown away instead of
            // carried into D.
            Assert.Equal("", Reply("D").ForwardTo);
        }

        [Fact]
        public void ReplyFillsTheFieldsCarriesAttachmentsAndIsHtml()
        {
            OpenMail();
            // The body uses all three name placeholders, which the reply should expand from the
            // sender's display name.
            SaveArticle("Thanks", "Dear [First] [Last] ([FullName]),", "click One-Click Action");
            Run("open 1 Message Assist");
            // An attachment added to the stored article item should be copied into every reply
            // made from it.
            Item.Attachments.Add(TempFile("terms.txt", "terms"), OlAttachmentType.olByValue, 1, "terms.txt");
            Run("close", "click Reply > Thanks");
            // The reply window appears later, so the test waits until the show command reports
            // HTML format before reading the mail.
            WaitFor("show", "format: olFormatHTML");
            Assert.Equal("RE: Hello", Mail.Subject);
            Assert.Equal("John Smith <john@example.com>", Mail.To);
            // First and Last come out as the two words of the sender's display name, and FullName
            // as the whole of it.
            Assert.StartsWith("Dear John Smith (John Smith),", Mail.Body);
            Assert.Equal("terms.txt", Mail.Attachments[1].DisplayName);
            Assert.Equal(OlBodyFormat.olFormatHTML, Mail.BodyFormat);
        }

        [Fact]
        public void ReplyToAllAddressesEveryone()
        {
            // This message also has a CC recipient, set on the opened item before the article is
            // saved.
            Run("mail John Smith <john@example.com> | Hello | Hi", "open 1", "set CC Ann <ann@example.com>");
            SaveArticle("Thanks", "Thanks", "click One-Click Action");
            // Choosing Reply to All before the article makes the article reply keep the sender in
            // To and copy the CC line.
            Run("click Reply to All", "click Reply > Thanks");
            Assert.Equal("John Smith <john@example.com>", Mail.To);
            Assert.Equal("Ann <ann@example.com>", Mail.CC);
        }

        [Fact]
        public void ForwardGoesToTheStoredAddresses()
        {
            OpenMail();
            // The forward recipient is given with a display name, which the [First] placeholder
            // should take instead of the original sender's name.
            Run("click New from Message", "set Subject Pass on", "select all", "type Hi [First],", "click Use for Forwards",
                "click One-Click Action", "click Set Addresses", "do txtTo Boss <boss@example.com>", "do OK", "save", "close");
            Run("click Forward > Pass on");
            WaitFor("show", "format: olFormatHTML");
            Assert.Equal("FW: Hello", Mail.Subject);
            Assert.Equal("Boss <boss@example.com>", Mail.To);
            // The greeting shows that First was taken from the forward recipient's display name.
            Assert.StartsWith("Hi Boss,", Mail.Body);
        }

        [Fact]
        public void ForwardWithoutAnAddressSaysSo()
        {
            OpenMail();
            SaveArticle("Pass on", "Hi", "click Use for Forwards", "click One-Click Action");
            // With Use for Forwards set but no Set Addresses step, forwarding shows a message box
            // instead of a mail.
            Assert.Contains("There is no forward address configured.", Run("click Forward > Pass on", "form"));
        }

        [Fact]
        public void ComposeInsertLeavesThePlaceholders()
        {
            OpenMail();
            SaveArticle("Intro", "Hello [First],", "click Use For Composing", "click One-Click Action");
            Run("compose", "click Insert Article > Intro");
            // When inserted into a new mail, the placeholders stay as typed, unlike in the replies
            // and forwards above.
            Assert.Equal("Hello [First],", Mail.Body);
        }

        [Fact]
        public void ArticleMissingFromTheCacheIsReported()
        {
            OpenMail();
            SaveArticle("Thanks", "Thanks", "click One-Click Action");
            // Deleting the cached body file while the row remains makes the reply report the cache
            // miss in a message box.
            File.Delete(Reply("Thanks").FilePath);
            Assert.Contains("Cannot find article in cache.", Run("click Reply > Thanks", "form"));
        }

        [Fact]
        public void RemovingAnArticleDeletesItsRowAndFile()
        {
            OpenMail();
            SaveArticle("Thanks", "Thanks");
            string file = Reply("Thanks").FilePath;
            // Deleting the first item of the Message Assist folder must remove both the row and
            // its cached file.
            Run("delete 1 Message Assist");
            Assert.Equal(0, Reply("Thanks").RowCount);
            Assert.False(File.Exists(file));
        }
    }
}
