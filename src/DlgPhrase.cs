using System;
using System.Windows.Forms;

namespace MessageAssist
{
    /// <summary>
    /// One phrase: a name (its Insert Phrase menu caption) and the text typed into the message. An
    /// id of 0 makes OK add a new row.
    /// </summary>
    public partial class DlgPhrase : Form
    {
        private long _id;

        public DlgPhrase()
        {
            InitializeComponent();
        }

        public DlgPhrase(AddinModule module, long id) : this()
        {
            _id = id;
            if (_id == 0)
                return;
            MsgAssistPhrase phrase = new MsgAssistPhrase();
            if (phrase.LoadByPrimaryKey(_id))
            {
                txtName.Text = phrase.PhraseName;
                txtText.Text = phrase.PhraseText;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MsgAssistPhrase phrase = new MsgAssistPhrase();
            if (_id == 0 || !phrase.LoadByPrimaryKey(_id))
            {
                phrase.AddNew();
                phrase.OneClickAction = false;
            }
            phrase.PhraseName = txtName.Text;
            phrase.PhraseText = txtText.Text;
            phrase.Save();
            this.DialogResult = DialogResult.OK;
        }
    }
}
