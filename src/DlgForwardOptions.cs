using System;
using System.Windows.Forms;

namespace MessageAssist
{
    /// <summary>
    /// Set Addresses: the To, Cc and Bcc an article is forwarded to. OK writes them back to the
    /// wrapper (stored with the article when it is saved); Cancel leaves the wrapper as it was.
    /// </summary>
    public partial class DlgForwardOptions : Form
    {
        private AddinModule _addin;
        private AddressWrapper _addresses;

        public DlgForwardOptions()
        {
            InitializeComponent();
        }

        public DlgForwardOptions(AddinModule module, AddressWrapper addresses) : this()
        {
            _addin = module;
            _addresses = addresses;
            txtTo.Text = _addresses.To;
            txtCc.Text = _addresses.Cc;
            txtBcc.Text = _addresses.Bcc;
        }

        private void btnTo_Click(object sender, EventArgs e)
        {
            DlgAddresses.AppendContacts(_addin, txtTo);
        }

        private void btnCc_Click(object sender, EventArgs e)
        {
            DlgAddresses.AppendContacts(_addin, txtCc);
        }

        private void btnBcc_Click(object sender, EventArgs e)
        {
            DlgAddresses.AppendContacts(_addin, txtBcc);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _addresses.To = txtTo.Text;
            _addresses.Cc = txtCc.Text;
            _addresses.Bcc = txtBcc.Text;
            this.DialogResult = DialogResult.OK;
        }
    }
}
