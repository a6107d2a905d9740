/*
 * Collects a proxy host, a port and optional credentials, and the caller reads them back through
 * the read-only properties. The properties read the controls directly, so they return whatever is
 * typed, with no parsing or validation.
 */
using System;
using System.Windows.Forms;

namespace MessageAssist
{
    /// <summary>
    /// The proxy the licence service is reached through. Cancelled stays true unless OK is pressed;
    /// the user name and password are used only when Auth is checked.
    /// </summary>
    public partial class DlgProxy : Form
    {
        /// <summary>
        /// Cancelling, pressing Escape or closing the window leaves this true. Only btnOK_Click
        /// clears it.
        /// </summary>
        private bool _cancelled = true;

        public DlgProxy()
        {
            InitializeComponent();
        }

        public DlgProxy(string host, string port, bool auth, string userId, string password) : this()
        {
            txtHost.Text = host;
            txtPort.Text = port;
            txtUserID.Text = userId;
            txtPassword.Text = password;
            chkAuth.Checked = auth;
            // Setting Checked to the value it already holds raises no CheckedChanged, so this
            // direct call keeps the credential fields in step with the box.
            enableAuth();
        }

        public bool Cancelled
        {
            get { return _cancelled; }
        }

        public string Host
        {
            get { return txtHost.Text; }
        }

        public string Port
        {
            // The port is returned as the raw text, so the caller must parse it.
            get { return txtPort.Text; }
        }

        public bool Auth
        {
            get { return chkAuth.Checked; }
        }

        public string UserID
        {
            get { return txtUserID.Text; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
        }

        private void chkAuth_CheckedChanged(object sender, EventArgs e)
        {
            enableAuth();
        }

        private void enableAuth()
        {
            lblUserID.Enabled = chkAuth.Checked;
            txtUserID.Enabled = chkAuth.Checked;
            lblPassword.Enabled = chkAuth.Checked;
            txtPassword.Enabled = chkAuth.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _cancelled = false;
            // Setting DialogResult closes the modal dialog with Cancelled already false.
            this.DialogResult = DialogResult.OK;
        }
    }
}
