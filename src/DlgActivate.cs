/*
 * Runs license activation and revocation for the Outlook add-in from a dialog of five hex key
 * boxes. Work is deferred through a WinForms timer. Load arms the timer, and because _actType is
 * still 0 the first tick gathers machine identifiers. The Activate button then sets _actType to 1
 * or 2 and re-arms the timer, so the matching finish method runs on the next tick. On success the
 * key is encrypted into a hidden storage item of the Inbox; revocation reads that key back, asks
 * the web service to revoke it and overwrites the status property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.Office.Interop.Outlook;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace MessageAssist
{
    public partial class DlgActivate : Form
    {
        /// <summary>
        /// Source of LicStatus and OutlookApp; Load and both storage methods read it, so only the
        /// constructor taking a module leaves it set.
        /// </summary>
        private AddinModule _addin;
        private _Application _olApp;
        private com.quaroro.www.pgxwsdl _wsdl;
        private WebProxy _proxy;
        private Crypto _crypto;
        /// <summary>
        /// Four encrypted message texts, decrypted by _crypto only when shown: index 0 on success,
        /// 1 for an "OVER" reply, 2 on failure, 3 for any other service reply.
        /// </summary>
        private string[] _responses;
        /// <summary>
        /// Selects what timer_Tick does: 0 (the field's default) collects machine info, 1 finishes
        /// manual activation, 2 finishes web activation.
        /// </summary>
        private int _actType;
        /// <summary>
        /// Set by manualActivate and read by manualActivateEnd: 0 means the typed code matched, 2
        /// means it did not.
        /// </summary>
        private int _resultID;
        private bool _auth;

        /// <summary>
        /// Volume serial, CPU id and MAC are filled by getMachineCode on the first tick and sent to
        /// register_ex; until then they are empty.
        /// </summary>
        private string _vs = "";
        private string _cpuid = "";
        private string _mac = "";
        /// <summary>
        /// Concatenation of the first four characters of the volume serial, MAC and CPU id, in that
        /// order; manualActivate hashes it.
        /// </summary>
        private string _machineID = "";
        /// <summary>
        /// Proxy settings kept between openings of DlgProxy, so reopening it shows the values last
        /// confirmed.
        /// </summary>
        private string _port = "";
        private string _host = "";
        private string _userid = "";
        private string _password = "";

	    public DlgActivate()
	    {
		    InitializeComponent();
	    }

        /// <summary>
        /// The cast throws if the module is not an AddinModule. Each dialog built this way combines
        /// another isCertValid delegate into the process-wide callback.
        /// </summary>
        public DlgActivate(AddinExpress.MSO.ADXAddinModule module) : this()
        {
            _addin = (AddinModule)module;
            _olApp = _addin.OutlookApp;

            bypassCertificateError();    
        }

        private void DlgActivate_Load(object sender, EventArgs e)
        {
            // Messages and the cipher are set up on each Load, before the button text is chosen,
            // so later handlers can decrypt them.
            _responses = new string[4];
            _responses[0] = "TiV18w6dEAEaX6xUbt8NbhhiTbW5snBsHfbRN9Vr56egiJTjEpZMbt/gIjcxzja7hnt/WXXPUlzxFlAv8mCKYNf2S6ygIEuW";
            _responses[1] = "p6ZZocziWRBse4dmuxw9Kn2WWxc6xOyvX8qzJ471Cf8Yybu847/7h1pp1Q8L/EfDVcqzgvW4thy2+vXWPuGLUSGNYTjaWqOJfdl3igmpqgx5l7qpHFimwzoClnSzUkwB/O3DbEM6C0o9k/Z8lMzjGB5+zO65lks2";
            _responses[2] = "x/wL7AtrBHb+ewa+sH+FjNMqRQ/MO/ZTNSph69RhD3U31eBUWdujxa2gNzNx8qLaiBZuGV/bAIByBbnTd9u4tlLlO8Uqhux4MJkKqGQ3/Z+Fchvd9Mh0yV+h8DUQY6Fp";
            _responses[3] = "/v68jSjmKAFCn/8GInccho6y8MCNTquDNPzVoHV2WWenI3YDTHkVwEup6AGBWdHkdA6oRyWirBFDXfwL7Y8KV51nHq/qky8oVh1hQoLANChRR4VcPJv/nPwmIRStd/BW4ceEFE82E5NU+uA0sIbCqDWu9R16a/f1";

            // This instance only decrypts _responses; setLicense and revokeLicense build their own
            // Crypto with the same password, so stored values stay readable by each other.
            _crypto = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            _crypto.Password = "<CRYPTO_PASSWORD>";

            // check if product is activated and change text on button
            if (_addin.LicStatus == AddinModule.AddinLicenseStatus.licActivated)
            {
                lblActivationKey.Enabled = false;
                txtKey1.Enabled = false;
                txtKey2.Enabled = false;
                txtKey3.Enabled = false;
                txtKey4.Enabled = false;
                txtKey5.Enabled = false;
                btnActivate.Text = "Revoke License";
            }
            else
            {
                lblActivationKey.Enabled = true;
                txtKey1.Enabled = true;
                txtKey2.Enabled = true;
                txtKey3.Enabled = true;
                txtKey4.Enabled = true;
                txtKey5.Enabled = true;
                btnActivate.Text = "Activate License";
            }
            _wsdl = new com.quaroro.www.pgxwsdl();
            // Arming the timer here moves the machine lookup to the first tick, after Load
            // returns.
            timer.Enabled = true;
        }

        /// <summary>
        /// Uppercases the key, then accepts only backspace (char 8) and 0-9/A-F; IndexOfAny on a
        /// one-character string returns 0 or -1, and Handled discards anything else. Writing s[0]
        /// back into KeyChar makes a typed 'f' arrive as 'F'. Text.Length is the length before this
        /// key is inserted, so typing a fourth character into "AB3" moves focus to the next box.
        /// </summary>
        private void txtKey1_KeyPress(object sender, KeyPressEventArgs e)
        {
            string s = e.KeyChar.ToString().ToUpper();

            char[] validtext = { (char)8, '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
            if (s.IndexOfAny(validtext) == -1)
            {
                e.Handled = true;
                return;
            }
            e.KeyChar = s[0];
            // Backspace never advances focus, so the user can delete within a full box.
            if (s != ((char)8).ToString())
            {
                if (txtKey1.Text.Length >= 3)
                {
                    txtKey2.Focus();
                }
            }
        }

        /// <summary>
        /// Same filter as txtKey1; a fourth character moves focus to txtKey3.
        /// </summary>
        private void txtKey2_KeyPress(object sender, KeyPressEventArgs e)
        {
            string s = e.KeyChar.ToString().ToUpper();

            char[] validtext = { (char)8, '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
            if (s.IndexOfAny(validtext) == -1)
            {
                e.Handled = true;
                return;
            }
            e.KeyChar = s[0];
            if (s != ((char)8).ToString())
            {
                if (txtKey2.Text.Length >= 3)
                {
                    txtKey3.Focus();
                }
            }

        }

        /// <summary>
        /// Same filter as txtKey1; a fourth character moves focus to txtKey4.
        /// </summary>
        private void txtKey3_KeyPress(object sender, KeyPressEventArgs e)
        {
            string s = e.KeyChar.ToString().ToUpper();

            char[] validtext = { (char)8, '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            if (s.IndexOfAny(validtext) == -1)
            {
                e.Handled = true;
                return;
            }
            e.KeyChar = s[0];
            if (s != ((char)8).ToString())
            {
                if (txtKey3.Text.Length >= 3)
                {
                    txtKey4.Focus();
                }
            }
        }

        /// <summary>
        /// Same filter as txtKey1; a fourth character moves focus to txtKey5.
        /// </summary>
        private void txtKey4_KeyPress(object sender, KeyPressEventArgs e)
        {
            string s = e.KeyChar.ToString().ToUpper();

            char[] validtext = { (char)8, '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            if (s.IndexOfAny(validtext) == -1)
            {
                e.Handled = true;
                return;
            }
            e.KeyChar = s[0];
            if (s != ((char)8).ToString())
            {
                if (txtKey4.Text.Length >= 3)
                {
                    txtKey5.Focus();
                }
            }
        }

        /// <summary>
        /// Same filter as the other boxes, with no focus move because this is the last box.
        /// </summary>
        private void txtKey5_KeyPress(object sender, KeyPressEventArgs e)
        {
            string s = e.KeyChar.ToString().ToUpper();

            char[] validtext = { (char)8, '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            if (s.IndexOfAny(validtext) == -1)
            {
                e.Handled = true;
                return;
            }
            e.KeyChar = s[0];
        }

        /// <summary>
        /// The fifth box chooses the method: with four boxes filled and the fifth empty, _actType
        /// becomes 1 (manual); with the fifth filled it becomes 2 (web). Both paths only arm the
        /// timer, and the result is handled on the next tick.
        /// </summary>
        private void btnActivate_Click(object sender, EventArgs e)
        {
            if (btnActivate.Text == "Activate License")
            {
                if (!validateFields())
                    return;
                if (txtKey5.Text.Length == 0)
                {
                    // manual activation method
                    _actType = 1;
                    manualActivate();
                }
                else
                {
                    // web activation method
                    _actType = 2;
                    webActivate();
                }
            }
            else
            {
                // revoke license logic
                DialogResult dr = MessageBox.Show("This will remove the activation for the software.\r\n\r\nProceed to Revoke License?","Auto-Mate: Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Revocation runs only on Yes; any other answer leaves the license untouched.
                if (dr == DialogResult.Yes)
                {
                    revokeLicense();
                }
                else
                    return;
            }
        }

        /// <summary>
        /// The expected code is the first 16 characters of the SHA1 hash of "MA1" plus _machineID.
        /// The four boxes are joined without separators, so four characters per box give the 16
        /// compared. The match must be exact.
        /// </summary>
        private void manualActivate()
        {
            Cursor.Current = Cursors.WaitCursor;
            btnActivate.Enabled = false;            
            string test = Hashing.Hash("MA1" + _machineID, Hashing.HashingTypes.SHA1);
            test = test.Substring(0, 16);
            string act = txtKey1.Text + txtKey2.Text + txtKey3.Text + txtKey4.Text;
            // Defaults to failure and becomes 0 only on an exact match.
            _resultID = 2;
            if (act == test)
                _resultID = 0;

            // The button stays disabled until manualActivateEnd re-enables it on failure or hides
            // the dialog on success.
            timer.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Only disables the button and arms the timer. The service call itself happens in
        /// webActivateEnd on the tick, after this wait cursor has already been reset.
        /// </summary>
        private void webActivate()
        {
            Cursor.Current = Cursors.WaitCursor;
            btnActivate.Enabled = false;
            timer.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        private void lnkPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Starting a process with a web address opens it through the shell's default handler.
            Process p = new Process();
            p.StartInfo.FileName = "http://www.quaroro.example/store";
            p.Start();
        }

        /// <summary>
        /// Disabling the timer first makes each arming produce exactly one tick. Values of _actType
        /// other than 0, 1 and 2 do nothing.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Enabled = false;
            switch (_actType)
            {
                case 0: // get machineid
                    getMachineCode();
                    break;
                case 1: // activation by manual method
                    manualActivateEnd();
                    break;
                case 2: // activation by web method
                    webActivateEnd();
                    break;
            }
        }

        /// <summary>
        /// On a match the key is stored as four dash-separated groups, unlike the five groups
        /// stored by web activation, and the dialog is hidden. Any other _resultID shows the
        /// failure text and re-enables the button so the user can retry.
        /// </summary>
        private void manualActivateEnd()
        {
            switch (_resultID)
            { 
                case 0:
                    string key = txtKey1.Text + "-" + txtKey2.Text + "-" + txtKey3.Text + "-" + txtKey4.Text;
                    setLicense(key);
                    string res = _crypto.Decrypt(_responses[0]);
                    MessageBox.Show(res, "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Visible = false;
                    break;
                default:
                    res = _crypto.Decrypt(_responses[2]);
                    MessageBox.Show(res, "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    btnActivate.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// All five boxes are joined with dashes and sent with the fixed "180" argument and the
        /// three machine identifiers. The reply string chooses the outcome: PASS stores the key and
        /// hides the dialog; OVER, FAIL and any other reply each show their own message and
        /// re-enable the button. The call is synchronous, on the UI thread.
        /// </summary>
        private void webActivateEnd()
        {
            string key = txtKey1.Text + "-" + txtKey2.Text + "-" + txtKey3.Text + "-" + txtKey4.Text + "-" + txtKey5.Text;           
            string result = _wsdl.register_ex(key, "180", _vs, _cpuid, _mac);
            switch (result)
            { 
                case "PASS":
                    setLicense(key);
                    string res = _crypto.Decrypt(_responses[0]);
                    MessageBox.Show(res, "Auto-Mate: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Visible = false;
                    break;
                case "OVER":
                    res = _crypto.Decrypt(_responses[1]);
                    MessageBox.Show(res, "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnActivate.Enabled = true;
                    break;
                case "FAIL":
                    res = _crypto.Decrypt(_responses[2]);
                    MessageBox.Show(res, "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnActivate.Enabled = true;
                    break;
                default:
                    res = _crypto.Decrypt(_responses[3]);
                    MessageBox.Show(res, "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    btnActivate.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Each identifier contributes its first four characters only when it has at least four,
        /// otherwise nothing. For example, a volume serial "ABCD1234", MAC "0011223344" and CPU id
        /// "BFEB0000" give "ABCD" + "0011" + "BFEB" = "ABCD0011BFEB". The concatenation order is
        /// s1, s3, s2.
        /// </summary>
        private void getMachineCode()
        {
            string s1 = "";
            string s2 = "";
            string s3 = "";
            
            Cursor.Current = Cursors.WaitCursor;

            MachineInfo.GetInfo gi = new MachineInfo.GetInfo();

            _vs = gi.GetVolumeSerial("");
            if(_vs.Length >= 4)
                s1 = _vs.Substring(0, 4);
            _mac = gi.GetMACAddress();
            if (_mac.Length >= 4)
                s3 = _mac.Substring(0, 4);
            _cpuid = gi.GetCPUId();
            if (_cpuid.Length >= 4)
                s2 = _cpuid.Substring(0, 4);

            _machineID = s1 + s3 + s2;

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Returns 0 when the Inbox or storage item cannot be obtained. It returns 1 otherwise,
        /// including when the item's Size is 0 and nothing is written. Callers ignore the result.
        /// </summary>
        private int setLicense(string actkey)
        {
            int i = 0;
            UserProperty p1 = null;
            UserProperty p2 = null;            

            Crypto crypto = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            crypto.Password = "<CRYPTO_PASSWORD>";

            // get a storage object to write to
            MAPIFolder folder = _addin.OutlookApp.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            if (folder == null)
            {
                MessageBox.Show("There was a problem with your license activation. Please contact Quaroro Support", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return i;
            }

            // Outlook's GetStorage finds the hidden item by subject and creates one if none
            // exists; revokeLicense uses the same subject, so both see the same item.
            StorageItem storageItem = folder.GetStorage("PS.MS.Outlook.InboxProperties.40", OlStorageIdentifierType.olIdentifyBySubject);
            if (storageItem == null)
            {
                MessageBox.Show("There was a problem with your license activation. Please contact Quaroro Support", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return i;
            }

            if (storageItem.Size > 0)
            { 
                // PGProperty4 receives an encrypted status marker and PGProperty5 the encrypted
                // key; revokeLicense later reads PGProperty5 and overwrites PGProperty4. A missing
                // property is created first.
                p1 = storageItem.UserProperties["PGProperty4"];
                if (p1 == null)
                    p1 = storageItem.UserProperties.Add("PGProperty4", OlUserPropertyType.olText, false, Missing.Value);
                p1.Value = crypto.Encrypt("5555");
                p2 = storageItem.UserProperties["PGProperty5"];
                if (p2 == null)
                    p2 = storageItem.UserProperties.Add("PGProperty5", OlUserPropertyType.olText, false, Missing.Value);
                p2.Value = crypto.Encrypt(actkey);
                // Without Save the property values are not persisted.
                storageItem.Save();
            }

            // Releases the COM references obtained above.
            if (storageItem != null) { ComHelper.ReleaseComObject(storageItem); }
            if (p1 != null) { ComHelper.ReleaseComObject(p1); }
            if (p2 != null) { ComHelper.ReleaseComObject(p2); }            

            i = 1;
            return i;
        }

        private void DlgActivate_Activated(object sender, EventArgs e)
        {
            // Focus is forced to the first box only while all four are empty, so switching back to
            // the dialog after typing keeps the caret where it was.
            if (txtKey1.Text.Length == 0 && txtKey2.Text.Length == 0 && txtKey3.Text.Length == 0 && txtKey4.Text.Length == 0)
                txtKey1.Focus();
        }

        /// <summary>
        /// Only the first four boxes are required, because an empty fifth box is what selects
        /// manual activation.
        /// </summary>
        private bool validateFields()
        {
            bool success = true;
            if (txtKey1.Text.Length == 0 || txtKey2.Text.Length == 0 || txtKey3.Text.Length == 0 || txtKey4.Text.Length == 0)
            {
                success = false;
                MessageBox.Show("Please enter values in all the boxes before activating your software", "Auto-Mate: Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return success;
        }

        /// <summary>
        /// Needs a storage item with Size greater than 0 and a stored key. On a PASS reply only
        /// PGProperty4 is overwritten, with an encrypted "0000"; PGProperty5 keeps the key. If Size
        /// is 0, nothing happens and no message is shown.
        /// </summary>
        private void revokeLicense()
        {
            UserProperty p1 = null;
            UserProperty p2 = null;

            Crypto crypto = new Crypto(Crypto.CryptoTypes.encTypeTripleDES);
            crypto.Password = "<CRYPTO_PASSWORD>";

            // get a storage object to write to
            MAPIFolder folder = _addin.OutlookApp.GetNamespace("MAPI").GetDefaultFolder(OlDefaultFolders.olFolderInbox);
            if (folder == null)
            {
                MessageBox.Show("There was a problem revoking your license. Please contact Quaroro Support", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            StorageItem storageItem = folder.GetStorage("PS.MS.Outlook.InboxProperties.40", OlStorageIdentifierType.olIdentifyBySubject);
            if (storageItem == null)
            {
                MessageBox.Show("There was a problem revoking your license. Please contact Quaroro Support", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (storageItem.Size > 0)
            {
                p2 = storageItem.UserProperties["PGProperty5"];
                if (p2 == null)
                {
                    MessageBox.Show("There was an error revoking the license for your software.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                    return;
                }
                string key = crypto.Decrypt(p2.Value as string);
                // The same fixed "180" argument as register_ex accompanies the decrypted key.
                String result = _wsdl.revoke(key, "180");
                if (result == "PASS")
                {
                    p1 = storageItem.UserProperties["PGProperty4"];
                    if (p1 == null)
                        p1 = storageItem.UserProperties.Add("PGProperty4", OlUserPropertyType.olText, false, Missing.Value);
                    p1.Value = crypto.Encrypt("0000");
                    storageItem.Save();
                    MessageBox.Show("The License has been removed. You must restart Outlook to complete the process.", "Message Assist: Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Visible = false;
                }
                else
                {
                    MessageBox.Show("There was an error revoking the license for your software.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);                        
                }
            }

            if (storageItem != null) { ComHelper.ReleaseComObject(storageItem); }
            if (p1 != null) { ComHelper.ReleaseComObject(p1); }
            if (p2 != null) { ComHelper.ReleaseComObject(p2); }                                    
        }

        /// <summary>
        /// DlgProxy opens pre-filled with the previous values. Only a confirmed dialog replaces
        /// them and rebuilds the web client. Credentials are attached only when Auth is set, and
        /// the true argument bypasses the proxy for local addresses.
        /// </summary>
        private void lnkProxy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ICredentials c = null;

            DlgProxy d = new DlgProxy(_host, _port, _auth, _userid, _password);
            d.ShowDialog();
            if (d.Cancelled == false)
            {
                _host = d.Host;
                _port = d.Port;
                _auth = d.Auth;
                _userid = d.UserID;
                _password = d.Password;

                // A fresh client replaces the one from Load, so the new proxy is the only one in
                // effect.
                _wsdl = new com.quaroro.www.pgxwsdl();
                // check the settings and set the proxy
                if (d.Auth)
                {
                    c = new NetworkCredential(d.UserID, d.Password);
                    _proxy = new WebProxy(d.Host + ":" + d.Port, true, null, c);
                }
                else
                {
                    _proxy = new WebProxy(d.Host + ":" + d.Port, true, null);
                }
                _wsdl.Proxy = _proxy;
            }

            // The dialog is disposed only after its properties have been read.
            d.Dispose();
        }

        /// <summary>
        /// Hides rather than closes the form; when it is shown modally, the button's DialogResult
        /// of Cancel also ends the dialog.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        /// <summary>
        /// Accepts a server certificate only when there are no SSL policy errors.
        /// </summary>
        private static bool isCertValid(System.Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// The callback is process-wide. When combined delegates are invoked, the returned value is
        /// the one from the last delegate, here isCertValid.
        /// </summary>
        private void bypassCertificateError()
        {
            RemoteCertificateValidationCallback currentCallback = System.Net.ServicePointManager.ServerCertificateValidationCallback;
            System.Net.ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)System.Delegate.Combine(currentCallback, new RemoteCertificateValidationCallback(DlgActivate.isCertValid));
        }
    }
}
