/*
 * Checks the database entity classes against SQLite. Each test copies the template database from
 * the build output to a unique temp file, points BusinessEntity.DefaultConnectionString at it, and
 * deletes the file in Dispose. SaveAndReload and Replies insert rows with AddNew and Save. The
 * tests then read them back through Query.Load, LoadByPrimaryKey or LoadAll and compare columns.
 * The connection string is static and shared by every entity, so these tests depend on test
 * parallelization being turned off.
 */
using System;
using System.IO;
using System.Linq;
using MyGeneration.dOOdads.sqlite;
using Xunit;

namespace MessageAssist.Tests
{
    /// <summary>The entity classes over the dOOdads stand-in, each test on a fresh copy of the template database.</summary>
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// The GUID in the file name gives each test instance its own copy.
        /// </summary>
        private readonly string _db = Path.Combine(Path.GetTempPath(), "ma-" + Guid.NewGuid().ToString("N") + ".db3");

        public DataLayerTests()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "_messageassist.db3"), _db);
            // This is a static setting, so every entity created afterwards uses this copy.
            BusinessEntity.DefaultConnectionString = "Data Source=" + _db;
        }

        public void Dispose()
        {
            File.Delete(_db);
        }

        /// <summary>
        /// Inserts one row filled by the callback, loads the table into a fresh entity, and checks
        /// that it holds exactly that row with auto key 1 and that the saving entity received the
        /// same key.
        /// </summary>
        private static T SaveAndReload<T>(Action<T> fill) where T : BusinessEntity, new()
        {
            T e = new T();
            e.AddNew();
            fill(e);
            e.Save();
            T back = new T();
            Assert.True(back.Query.Load());
            Assert.Equal(1, back.RowCount);
            // GetAutoKeyColumns gives the auto-increment key column, which is used here to index
            // the rows.
            string key = e.GetAutoKeyColumns();
            // The key must read back as the long 1, so the template table starts empty.
            Assert.Equal(1L, back.DataRow[key]);
            Assert.Equal(e.DataRow[key], back.DataRow[key]);
            return back;
        }

        /// <summary>
        /// Adds all the given rows to one entity and saves them with a single Save; their keys
        /// follow argument order from 1, which the tests below rely on.
        /// </summary>
        private static MsgAssistReply Replies(params (string name, bool replies)[] rows)
        {
            MsgAssistReply r = new MsgAssistReply();
            foreach (var row in rows)
            {
                r.AddNew();
                r.ReplyName = row.name;
                r.UseForReplies = row.replies;
            }
            r.Save();
            return r;
        }

        [Fact]
        public void EachEntitySavesAndLoadsBack()
        {
            MsgAssistReply r = SaveAndReload<MsgAssistReply>(e => { e.ReplyName = "Thanks"; e.AccountID = 7; e.UseForForwards = true; e.ForwardCc = "a@b.c"; });
            // Columns not filled read back as defaults: false for flags, empty string for text and
            // 0 for numbers.
            Assert.Equal(("Thanks", 7, true, false, "a@b.c", ""), (r.ReplyName, r.AccountID, r.UseForForwards, r.QuickMenu, r.ForwardCc, r.FilePath));
            MsgAssistAddress a = SaveAndReload<MsgAssistAddress>(e => { e.AddressName = "Team"; e.BccAddress = "x@y.z"; e.OneClickAction = true; });
            Assert.Equal(("Team", "x@y.z", "", true), (a.AddressName, a.BccAddress, a.ToAddress, a.OneClickAction));
            MsgAssistFile f = SaveAndReload<MsgAssistFile>(e => { e.FileName = "a.pdf"; e.OriginalFileName = "orig.pdf"; });
            Assert.Equal(("a.pdf", "orig.pdf", false), (f.FileName, f.OriginalFileName, f.OneClickAction));
            MsgAssistImage i = SaveAndReload<MsgAssistImage>(e => { e.Index = 3; e.ImageName = "logo"; e.Width = 40; });
            Assert.Equal((3, "logo", 40, 0), (i.Index, i.ImageName, i.Width, i.Height));
            MsgAssistPhrase p = SaveAndReload<MsgAssistPhrase>(e => { e.PhraseName = "Hi"; e.PhraseText = "Hello there"; });
            Assert.Equal(("Hi", "Hello there"), (p.PhraseName, p.PhraseText));
            MsgAssistFolderRule fr = SaveAndReload<MsgAssistFolderRule>(e => { e.FromAddress = "boss@x.y"; e.FolderPath = "\\Inbox\\Boss"; });
            Assert.Equal(("boss@x.y", "\\Inbox\\Boss", ""), (fr.FromAddress, fr.FolderPath, fr.FolderName));
        }

        [Fact]
        public void WhereLikeAndOrderByReturnsMatchingRowsInOrder()
        {
            // Of these five rows, Gamma fails the flag filter and Other fails the name pattern,
            // leaving three.
            Replies(("Beta reply", true), ("Gamma reply", false), ("Delta's reply", true), ("Other", true), ("Alpha reply", true));
            MsgAssistReply r = new MsgAssistReply();
            // The % wildcards with Like match any name containing "reply", and the flag condition
            // below is joined to it with And.
            r.Where.ReplyName.Value = "%reply%";
            r.Where.ReplyName.Operator = WhereParameter.Operand.Like;
            r.Where.UseForReplies.Value = true;
            r.Where.UseForReplies.Conjuction = WhereParameter.Conj.And;
            r.Query.AddOrderBy(MsgAssistReply.ColumnNames.ReplyName, WhereParameter.Dir.ASC);
            // Load leaves the entity on the first row, so the loop reads before calling MoveNext,
            // which returns false after the last row.
            Assert.True(r.Query.Load());
            var names = new System.Collections.Generic.List<string>();
            do
            {
                names.Add(r.ReplyName);
            } while (r.MoveNext());
            // The apostrophe in "Delta's reply" checks that a quote inside a value does not break
            // the query.
            Assert.Equal(new[] { "Alpha reply", "Beta reply", "Delta's reply" }, names);
        }

        [Fact]
        public void LoadByPrimaryKeyFindsOneRowOrNoneThenAddNewWorks()
        {
            MsgAssistPhrase p = new MsgAssistPhrase();
            foreach (string name in new[] { "one", "two", "three" })
            {
                p.AddNew();
                p.PhraseName = name;
            }
            // The three inserts get keys 1 to 3, so key 2 loads "two".
            p.Save();
            MsgAssistPhrase q = new MsgAssistPhrase();
            Assert.True(q.LoadByPrimaryKey(2));
            Assert.Equal((1, "two"), (q.RowCount, q.PhraseName));
            MsgAssistPhrase none = new MsgAssistPhrase();
            // A missing key loads nothing and returns false, leaving zero rows.
            Assert.False(none.LoadByPrimaryKey(99));
            Assert.Equal(0, none.RowCount);
            // The empty entity still accepts AddNew, and its row takes key 4, after the existing
            // three.
            none.AddNew();
            none.PhraseName = "four";
            none.Save();
            Assert.Equal(4L, none.PhraseID);
        }

        [Fact]
        public void CloneCurrentRowSavesASecondRowUnderItsOwnKey()
        {
            MsgAssistReply r = Replies(("Original", true));
            // Copies the current row into a new row, and Save must give the copy its own key
            // instead of reusing 1.
            r.CloneCurrentRow();
            r.Save();
            // After Save, both rows in the entity's own table hold their keys.
            Assert.Equal(new object[] { 1L, 2L }, r.DataTable.Rows.Cast<System.Data.DataRow>().Select(x => x["ReplyID"]));
            MsgAssistReply back = new MsgAssistReply();
            back.LoadAll();
            Assert.Equal(2, back.RowCount);
            // The test expects LoadAll to return rows in key order, so one MoveNext reaches the
            // clone, which kept the original's values.
            back.MoveNext();
            Assert.Equal((2L, "Original", true), (back.ReplyID, back.ReplyName, back.UseForReplies));
        }

        [Fact]
        public void ResetColumnsLeavesARowThatSaves()
        {
            Replies(("Full", true));
            MsgAssistReply r = new MsgAssistReply();
            r.LoadByPrimaryKey(1);
            r.SetColumnNull("Description");
            // ResetColumns clears the loaded values, including the one nulled just before, and the
            // row still saves; reloaded, the text columns are empty, the flag false and AccountID
            // 0.
            r.ResetColumns();
            r.Save();
            MsgAssistReply back = new MsgAssistReply();
            Assert.True(back.LoadByPrimaryKey(1));
            Assert.Equal(("", false, "", 0), (back.ReplyName, back.UseForReplies, back.Description, back.AccountID));
        }

        [Fact]
        public void MarkAsDeletedThenSaveRemovesTheRow()
        {
            Replies(("Keep", true), ("Drop", false));
            MsgAssistReply r = new MsgAssistReply();
            r.LoadByPrimaryKey(2);
            // MarkAsDeleted only marks the current row, and the delete reaches the database when
            // Save runs.
            r.MarkAsDeleted();
            r.Save();
            MsgAssistReply back = new MsgAssistReply();
            back.LoadAll();
            Assert.Equal((1, "Keep"), (back.RowCount, back.ReplyName));
        }
    }
}
