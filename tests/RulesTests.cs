/*
 * Checks AddinModule helpers through a test host: splitting a display name into first and last
 * name, splitting text on a separator while keeping quoted runs whole, and turning a folder and
 * picked recipients into text. The instance methods are called on the module that Host.Module
 * holds.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using Xunit;

namespace MessageAssist.Tests
{
    /// <summary>The add-in's public helpers that the reply fields, filing and addresses rest on.</summary>
    public class RulesTests : HostTest
    {
        [Fact]
        public void GetFirstLastReadsEachNameForm()
        {
            Assert.Equal(new[] { "John", "Smith" }, AddinModule.GetFirstLast("John Smith"));
            // With a comma, the two parts swap places and the space after the comma stays on the
            // first name.
            Assert.Equal(new[] { " John", "Smith" }, AddinModule.GetFirstLast("Smith, John"));
            Assert.Equal(new[] { "Cher", "Cher" }, AddinModule.GetFirstLast("Cher"));
        }

        [Fact]
        public void SplitQuotedKeepsQuotedRunsWhole()
        {
            AddinModule addin = (AddinModule)Host.Module;
            Assert.Equal(new[] { "a", "b c", "d" }, addin.SplitQuoted("a \"b c\" d", null));
            Assert.Equal(new[] { "a b", "c" }, addin.SplitQuoted("a b;c", ";"));
            Assert.Throws<ArgumentNullException>(() => addin.SplitQuoted(null, " "));
        }

        [Fact]
        public void GetFolderPathAndSelectContact()
        {
            AddinModule addin = (AddinModule)Host.Module;
            Assert.Equal("\\Mailbox\\Inbox\\Clients", addin.GetFolderPath(Host.Store.FindFolder("Inbox\\Clients", true)));
            Run("names Ann <ann@example.com>; bob@example.com");
            Assert.Equal("ann@example.com; bob@example.com", addin.SelectContact());
        }
    }
}
