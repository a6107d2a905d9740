namespace MessageAssist {
    using AddinExpress.MSO;

    /// <summary>
    /// Events of the mail item in the active inspector: its Open tells ServiceReplyTimer that the
    /// window is ready for the article.
    /// </summary>
    public class ItemEvents : ADXOutlookItemEvents {
        private AddinModule _addin;

        public ItemEvents(AddinModule module) : base(module) {
            _addin = module;
        }

        public override void ProcessOpen(ADXCancelEventArgs e) {
            _addin.MailItemOpened = true;
        }
    }
}
