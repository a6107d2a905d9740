namespace MessageAssist {
    using System.IO;
    using System.Runtime.InteropServices;
    using AddinExpress.MSO;

    /// <summary>
    /// Events of the "Message Assist" article folder. When an item leaves it, the rows whose article
    /// is gone are deleted with their cached files.
    /// </summary>
    public class OutlookFolderEvents : ADXOutlookFolderEvents {
        private AddinModule _addin;

        public OutlookFolderEvents(AddinModule module) : base(module) {
            _addin = module;
        }

        public override void ProcessItemRemove() {
            MsgAssistReply r = new MsgAssistReply();
            if (r.LoadAll()) {
                do {
                    try {
                        _addin.OutlookApp.GetNamespace("MAPI").GetItemFromID(r.EntryID, r.StoreID);
                    }
                    catch (COMException) {
                        if (File.Exists(r.FilePath)) {
                            File.Delete(r.FilePath);
                        }
                        r.MarkAsDeleted();
                    }
                } while (r.MoveNext());
                r.Save();
            }
            _addin.LoadUI();
        }
    }
}
