namespace MessageAssist {
    using System.IO;
    using AddinExpress.MSO;
    using Microsoft.Office.Interop.Outlook;

    /// <summary>
    /// Events of the article in the active inspector. After the article is saved (so its EntryID is
    /// known) its body is cached for Word's InsertFile and its MsgAssistReply row is written from the
    /// article ribbon.
    /// </summary>
    public class PostItemEvents : ADXOutlookItemEvents {
        private AddinModule _addin;

        public PostItemEvents(AddinModule module) : base(module) {
            _addin = module;
        }

        public override void ProcessAfterWrite() {
            PostItem p = this.ItemObj as PostItem;
            if (_addin.IgnorePostEvents || p == null || p.EntryID == null) {
                return;
            }

            string path = Path.Combine(Path.Combine(_addin.DataFolder, "articles"), p.EntryID + ".rtf");
            p.SaveAs(path, OlSaveAsType.olRTF);

            // The row is found by the article's EntryID; a new article gets a new row.
            MsgAssistReply r = new MsgAssistReply();
            if (!r.LoadByEntryID(p.EntryID)) {
                r.AddNew();
                r.ResetColumns();
            }
            r.ReplyName = p.Subject;
            r.FilePath = path;
            r.EntryID = p.EntryID;
            r.StoreID = _addin.ArticleFolder.StoreID;
            r.UseForCompose = _addin.btnRibbonComposeSelect.Pressed;
            r.UseForReplies = _addin.btnRibbonReplySelect.Pressed;
            r.UseForForwards = _addin.btnRibbonForwardSelect.Pressed;
            r.QuickMenu = _addin.chkRibbonQuickMenu.Pressed;
            // Addresses from Set Addresses go to this article only.
            if (_addin.ForwardAddresses != null) {
                r.ForwardTo = _addin.ForwardAddresses.To;
                r.ForwardCc = _addin.ForwardAddresses.Cc;
                r.ForwardBcc = _addin.ForwardAddresses.Bcc;
                _addin.ForwardAddresses = null;
            }
            r.Save();

            _addin.ActiveReply = r;
            _addin.EntryID = p.EntryID;
            _addin.LoadUI();
        }
    }
}
