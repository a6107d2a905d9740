using System;
using System.Windows.Forms;

namespace MessageAssist
{
    /// <summary>
    /// The reminder shown once the trial has expired: at startup and before every action.
    /// </summary>
    public partial class DlgLicense : Form
    {
        public DlgLicense()
        {
            InitializeComponent();
        }

        public DlgLicense(DateTime trialStart) : this()
        {
            lblMessage.Text = "Your Message Assist trial period, which began on " + trialStart.ToShortDateString()
                + ", has expired.\r\n\r\nTo keep using Message Assist, please purchase a license and activate it "
                + "with Activate License in the Message Assist window.";
        }
    }
}
