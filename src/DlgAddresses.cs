using System;
using System.Windows.Forms;

namespace MessageAssist
{
    /// <summary>
    /// One address set: a name, To, Cc and Bcc, and whether it is offered on the Insert Addresses
    /// menu (One-Click Action). An id of 0 makes OK add a new row.
    /// </summary>
    public partial class DlgAddresses : Form
    {
        private AddinModule _addin;
        private long _id;

        public DlgAddresses()
        {
            InitializeComponent();
        }

        public DlgAddresses(AddinModule module, long id) : this()
        {
            _addin = module;
            _id = id;
            if (_id == 0)
                return;
            MsgAssistAddress address = new MsgAssistAddress();
            if (address.LoadByPrimaryKey(_id))
            {
                txtName.Text = address.AddressName;
                txtTo.Text = address.ToAddress;
                txtCc.Text = address.CcAddress;
                txtBcc.Text = address.BccAddress;
                chkOneClick.Checked = address.OneClickAction;
            }
        }

        private void btnTo_Click(object sender, EventArgs e)
        {
            AppendContacts(_addin, txtTo);
        }

        private void btnCc_Click(object sender, EventArgs e)
        {
            AppendContacts(_addin, txtCc);
        }

        private void btnBcc_Click(object sender, EventArgs e)
        {
            AppendContacts(_addin, txtBcc);
        }

        /// <summary>
        /// Adds the names picked in Outlook's Select Names dialog after those already in the box. Set
        /// Addresses uses it too.
        /// </summary>
        internal static void AppendContacts(AddinModule addin, TextBox box)
        {
            string names = addin.SelectContact();
            if (names.Length == 0)
                return;
            box.Text = box.Text.Trim().Length > 0 ? box.Text.Trim() + "; " + names : names;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MsgAssistAddress address = new MsgAssistAddress();
            if (_id == 0 || !address.LoadByPrimaryKey(_id))
                address.AddNew();
            address.AddressName = txtName.Text;
            address.ToAddress = txtTo.Text;
            address.CcAddress = txtCc.Text;
            address.BccAddress = txtBcc.Text;
            address.OneClickAction = chkOneClick.Checked;
            address.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
