// Stand-in for Word as Outlook's editor (Microsoft.Office.Interop.Word) and for Office's command bars
// (Microsoft.Office.Core): host programs that do not run here. A document is the item's body text with
// a selection; only the members the add-in calls.
using System;
using System.IO;
using Microsoft.Office.Interop.Outlook;

namespace Microsoft.Office.Interop.Word
{
    public enum WdGoToItem { wdGoToPage = 1 }
    public enum WdGoToDirection { wdGoToFirst = 1 }
    public enum WdReplace { wdReplaceAll = 2 }

    public class Document
    {
        internal readonly OutlookItem Item;
        public Document(OutlookItem item)
        {
            Item = item;
            Application = new Application(this);
        }

        public Application Application { get; private set; }
        public Range Content { get { return new Range(this); } }
        public void Activate() { }

        /// <summary>
        /// The four arguments are ignored here: the selection always collapses to the start of the
        /// body and the whole content is returned, whereas Word moves to the item they name and
        /// returns that item's range.
        /// </summary>
        public Range GoTo(ref object what, ref object which, ref object count, ref object name)
        {
            Application.Selection.SetRange(0, 0);
            return Content;
        }
    }

    public class Application
    {
        /// <summary>Word's own clipboard, shared by every document.</summary>
        private static string _clipboard = "";

        internal Application(Document doc) { Selection = new Selection(doc); }

        public Selection Selection { get; private set; }
        public bool ScreenUpdating { get; set; } = true;
        internal static string Clipboard { get { return _clipboard; } set { _clipboard = value; } }
    }

    public class Selection
    {
        private readonly Document _doc;
        internal Selection(Document doc) { _doc = doc; }

        public int Start { get; private set; }
        public int End { get; private set; }
        private string Body { get { return _doc.Item.Body; } set { _doc.Item.Body = value; } }

        public void SetRange(int start, int end)
        {
            Start = Math.Min(start, Body.Length);
            End = Math.Max(Start, Math.Min(end, Body.Length));
        }

        public void WholeStory() { SetRange(0, Body.Length); }
        /// <summary>
        /// Copy and Paste go through a string held in this process, not the system clipboard that
        /// Word uses.
        /// </summary>
        public void Copy() { Application.Clipboard = Text; }
        public void Paste() { Insert(Application.Clipboard, true); }

        /// <summary>Setting the text replaces the selection, which then covers the new text.</summary>
        public string Text
        {
            get { return Body.Substring(Start, End - Start); }
            set { Insert(value, false); }
        }

        public void InsertFile(string fileName, ref object range, ref object confirmConversions, ref object link, ref object attachment)
        {
            Insert(File.ReadAllText(fileName), true);
        }

        public InlineShapes InlineShapes { get { return new InlineShapes(this); } }

        /// <summary>Replaces the selection; collapsed leaves the cursor after the new text.</summary>
        internal void Insert(string text, bool collapse)
        {
            Body = Body.Substring(0, Start) + text + Body.Substring(End);
            End = Start + text.Length;
            if (collapse)
                Start = End;
        }
    }

    public class InlineShapes
    {
        private readonly Selection _selection;
        internal InlineShapes(Selection selection) { _selection = selection; }

        /// <summary>The picture shows as a visible marker naming its file; a missing file is refused.</summary>
        public object AddPicture(string fileName, ref object linkToFile, ref object saveWithDocument, ref object range)
        {
            if (!File.Exists(fileName))
                throw new System.Runtime.InteropServices.COMException("The file could not be found.");
            _selection.Insert("[Picture: " + Path.GetFileName(fileName) + "]", true);
            // Null is returned here, where Word returns the new InlineShape.
            return null;
        }
    }

    public class Range
    {
        internal Range(Document doc) { Find = new Find(doc); }
        public Find Find { get; private set; }
    }

    public class Find
    {
        private readonly Document _doc;
        internal Find(Document doc) { _doc = doc; }

        public Replacement Replacement { get; } = new Replacement();
        public void ClearFormatting() { }

        /// <summary>Replace-all of the find text (case as asked) over the document.</summary>
        public bool Execute(ref object findText, ref object matchCase, ref object matchWholeWord, ref object matchWildcards,
            ref object matchSoundsLike, ref object matchAllWordForms, ref object forward, ref object wrap, ref object format,
            ref object replaceWith, ref object replace, ref object matchKashida, ref object matchDiacritics,
            ref object matchAlefHamza, ref object matchControl)
        {
            // Each call replaces every match whatever replace holds, and the whole-word, wildcard,
            // direction, wrap and format options are ignored, unlike Word, which honours them.
            string find = (string)findText;
            StringComparison cmp = matchCase is bool && (bool)matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string body = _doc.Item.Body;
            bool found = false;
            for (int i = body.IndexOf(find, cmp); i >= 0; i = body.IndexOf(find, i + ((string)replaceWith).Length, cmp))
            {
                body = body.Substring(0, i) + (string)replaceWith + body.Substring(i + find.Length);
                found = true;
            }
            _doc.Item.Body = body;
            return found;
        }
    }

    public class Replacement { public void ClearFormatting() { } }
}

namespace Microsoft.Office.Core
{
    public class CommandBars
    {
        private readonly OutlookItem _item;
        public CommandBars(OutlookItem item) { _item = item; }

        /// <summary>Runs a built-in command; MessageFormatHtml switches the item to HTML.</summary>
        public void ExecuteMso(string idMso)
        {
            // Any other command id does nothing in this stub, where Office runs that command.
            if (idMso == "MessageFormatHtml")
                _item.BodyFormat = OlBodyFormat.olFormatHTML;
        }
    }
}
