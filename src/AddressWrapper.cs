using System;

namespace MessageAssist
{
    /// <summary>
    /// The forward recipients of an article, as edited in DlgForwardOptions.
    /// </summary>
    public class AddressWrapper
    {
        public string To { get; set; } = "";
        public string Cc { get; set; } = "";
        public string Bcc { get; set; } = "";
    }
}
