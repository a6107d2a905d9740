/*
 * Shows a searchable list of stored articles, addresses, files, images and phrases inside an
 * Outlook inspector, and lets the user insert, reply with, forward, view or delete the selected
 * entry. SetCurrentItem binds the panel to one inspector, fills the type combo and selects its
 * first entry, which raises cmbType_SelectedIndexChanged; that handler sets _currentAsset and runs
 * the matching load method. Every list row keeps its database ID in Tag as a boxed long. The
 * action handlers read that ID, load the row by primary key, and then either hand it to the add-in
 * module through ActiveReply or edit the active inspector's mail item or Word editor directly.
 * Typing in the search box restarts a 1.5-second timer that runs the same search as the Go button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Outlook = Microsoft.Office.Interop.Outlook;
using Word = Microsoft.Office.Interop.Word;
using AddinExpress.MSO;
using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
    public partial class CtlPropsRead : UserControl
    {
        /// <summary>
        /// Set only in SetCurrentItem, and every action handler dereferences it, so SetCurrentItem
        /// must run before the user can act on the panel.
        /// </summary>
        private AddinModule _addin = null;
        /// <summary>
        /// Holds the bound inspector's current item, cast in SetCurrentItem; that cast throws when
        /// the item is not a mail item.
        /// </summary>
        private Outlook._MailItem _mailItem = null;
        /// <summary>
        /// Delays the search until typing pauses. txtFind_KeyPress restarts it on each key, and
        /// ServiceKeyTimer runs the search once when it fires.
        /// </summary>
        private Timer _keytimer = null;
        /// <summary>
        /// Holds the per-file icons used only when Files is selected; its size and colour depth are
        /// fixed in the constructor before any icon is added.
        /// </summary>
        private System.Windows.Forms.ImageList _smallImageList = new ImageList();
        /// <summary>
        /// Adds file icons to _smallImageList and returns their positions. Its lists are cleared
        /// before each file load or file search, so the indexes start again from zero.
        /// </summary>
        private IconListManager _iconListManager;
        /// <summary>
        /// Set only by cmbType_SelectedIndexChanged. Search, view, double-click and delete all
        /// branch on it. Before any selection it holds the enum's first value, assetArticleCompose.
        /// </summary>
        private AssetTypes _currentAsset;
        /// <summary>
        /// Decides which categories SetCurrentItem offers in the type combo.
        /// </summary>
        private InspectorTypes _inspectorType;
        /// <summary>
        /// Holds 120x120 thumbnails, refilled in each SetCurrentItem and used as the large image list
        /// for images.
        /// </summary>
        private ImageList _imlImages;

        /// <summary>
        /// A compose inspector gets the insert actions, and a read inspector gets reply and
        /// forward.
        /// </summary>
        public enum InspectorTypes
        {
            inspCompose,
            inspRead
        }

        /// <summary>
        /// Has one value for each type-combo entry; cmbType_SelectedIndexChanged maps the combo
        /// text to these values.
        /// </summary>
        public enum AssetTypes
        {
            assetArticleCompose,
            assetArticleReply,
            assetArticleForward,
            assetAddress,
            assetFile,
            assetImage,
            assetPhrase
        }

        /// <summary>
        /// Action buttons start disabled and are enabled only after an item is clicked, in
        /// lstItems_Click.
        /// </summary>
        public CtlPropsRead()
        {
            InitializeComponent();
            btnInsert.Enabled = false;
            btnReply.Enabled = false;
            btnForward.Enabled = false;
            btnView.Enabled = false;
            // Created stopped. The interval is set and the timer started on each key press in the
            // search box.
            _keytimer = new Timer();
            _keytimer.Tick += new EventHandler(ServiceKeyTimer);

            // Both properties are set before the list is handed to IconListManager, because an
            // ImageList drops its images when its size or colour depth changes.
            _smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            _smallImageList.ImageSize = new Size(16, 16);
            
            _iconListManager = new IconListManager(_smallImageList, IconReader.IconSize.Small);
            // Sized 120x120 so that thumbnails show as large icons when Images is selected.
            _imlImages = new ImageList();
            _imlImages.ImageSize = new Size(120, 120);
            _imlImages.ColorDepth = ColorDepth.Depth32Bit;
        }

        private void btnReply_Click(object sender, EventArgs e)
        {
            // The first task pane is hidden before the selection is checked, so it closes even
            // when nothing is selected and nothing is sent.
            _addin.TaskPanes[0][0].Visible = false;
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;

            // The loaders set Tag from ReplyID; this unboxing cast works only while Tag holds a
            // boxed long.
            long replyID = (long)lvi.Tag;
            // The module works from ActiveReply, so a fresh entity is loaded there before
            // ExecuteReply runs; ExecuteReply below does the same steps.
            _addin.ActiveReply = new MsgAssistReply();
            _addin.ActiveReply.LoadByPrimaryKey(replyID);
            _addin.ExecuteReply();
        }

        /// <summary>
        /// Binds the panel to one inspector. Compose inspectors offer the insertable categories,
        /// and read inspectors offer only reply and forward articles. Thumbnails are reloaded on
        /// every call.
        /// </summary>
        public void SetCurrentItem(ADXAddinModule module, Outlook.Inspector inspector, InspectorTypes type)
        {
            // The cast throws if the module is not an AddinModule.
            _addin = (AddinModule)module;
            _mailItem = (Outlook._MailItem)inspector.CurrentItem;
            _inspectorType = type;
            // The combo is cleared first so that repeated calls do not add the category names
            // twice.
            cmbType.Items.Clear();
            if (_inspectorType == InspectorTypes.inspCompose)
            {

                // These exact strings are compared in lstItems_Click, cmbType_SelectedIndexChanged
                // and btnInsert_Click; renaming one here means renaming it in all three.
                cmbType.Items.Add("Compose Articles");
                cmbType.Items.Add("Addresses");
                cmbType.Items.Add("Files");
                cmbType.Items.Add("Phrases");
                cmbType.Items.Add("Images");
                btnReply.Visible = false;
                btnForward.Visible = false;
                mnuReply.Visible = false;
                forwardToolStripMenuItem.Visible = false;
            }
            else if (_inspectorType == InspectorTypes.inspRead)
            {
                cmbType.Items.Add("Reply Articles");
                cmbType.Items.Add("Forward Articles");
                btnInsert.Visible = false;
                insertToolStripMenuItem.Visible = false;
            }
            // After Clear the index is -1, so setting it to 0 raises SelectedIndexChanged. That
            // loads Compose Articles for a compose inspector and Reply Articles for a read
            // inspector.
            cmbType.SelectedIndex = 0;
            // Rows are read in Index order, so a thumbnail's position in _imlImages equals its
            // Index value. loadImages and searchImages use Index as the image position, which
            // matches only while the stored Index values run 0, 1, 2 and so on without gaps.
            MsgAssistImage image = new MsgAssistImage();
            image.Query.AddOrderBy(MsgAssistImage.ColumnNames.Index, WhereParameter.Dir.ASC);
            // Old thumbnails are removed so the positions start again at zero on each call.
            _imlImages.Images.Clear();
            if (image.Query.Load())
            {
                do
                {
                    // Every stored thumbnail file is opened here and closed once copied. A missing
                    // or unreadable ThumbPath throws out of SetCurrentItem.
                    using (Image i = Image.FromFile(image.ThumbPath))
                        _imlImages.Images.Add(new Bitmap(i));
                } while (image.MoveNext());
            }
        }

        /// <summary>
        /// Changes only the field; the combo entries and button visibility set by SetCurrentItem
        /// stay as they are.
        /// </summary>
        public void SetInspectorType(InspectorTypes type)
        {
            _inspectorType = type;
        }

        private void btnGo_Click(object sender, EventArgs e)
        {
            // An empty search box empties the list instead of showing every entry; Show All
            // reloads the full list.
            if (txtFind.Text.Length == 0)
            {
                lstItems.Items.Clear();
                return;
            }
            // Branches on the category last chosen in the combo, not on the combo text.
            switch (_currentAsset)
            {
                case AssetTypes.assetArticleCompose:
                    searchCompose();
                    break;
                case AssetTypes.assetArticleReply:
                    searchReplies();
                    break;
                case AssetTypes.assetArticleForward:
                    searchForwards();
                    break;
                case AssetTypes.assetFile:
                    searchFiles();
                    break;
                case AssetTypes.assetImage:
                    searchImages();
                    break;
                case AssetTypes.assetPhrase:
                    searchPhrases();
                    break;
                case AssetTypes.assetAddress:
                    searchAddresses();
                    break;
            }
            // A width of -2 makes WinForms size each column to fit its header and content.
            foreach (ColumnHeader item in lstItems.Columns)
                item.Width = -2;
        }

        private void searchReplies()
        {
            ListViewItem lvi = null;
            MsgAssistReply reply = new MsgAssistReply();
            // The text is wrapped in %, so the search matches any name containing it; for example,
            // "thank" matches "Many thanks". Any % or _ typed by the user also acts as a wildcard.
            reply.Where.ReplyName.Value = "%" + txtFind.Text + "%";
            reply.Where.ReplyName.Operator = WhereParameter.Operand.Like;
            // Only rows flagged for replies match; the flag is joined to the name test with And.
            reply.Where.UseForReplies.Value = true;
            reply.Where.UseForReplies.Conjuction = WhereParameter.Conj.And;
            reply.Query.Load();
            // The list is cleared only after the query has been built and loaded.
            lstItems.Items.Clear();
            // The loop reads the current row before MoveNext, so it must not start on an empty
            // result.
            if (reply.RowCount > 0)
            {
                do
                {
                    // Search results use image 0 for every category, while the loaders use 1 for
                    // replies, 2 for forwards, 4 for phrases and 5 for addresses.
                    lvi = new ListViewItem(new String[] { reply.ReplyName }, 0);
                    lvi.Tag = reply.ReplyID;
                    lstItems.Items.Add(lvi);

                } while (reply.MoveNext());
            }
        }

        private void searchForwards()
        {
            ListViewItem lvi = null;
            MsgAssistReply reply = new MsgAssistReply();
            reply.Where.ReplyName.Value = "%" + txtFind.Text + "%";
            reply.Where.ReplyName.Operator = WhereParameter.Operand.Like;
            // This is the same query as searchReplies, but it filters on the forward flag.
            reply.Where.UseForForwards.Value = true;
            reply.Where.UseForForwards.Conjuction = WhereParameter.Conj.And;
            reply.Query.Load();
            lstItems.Items.Clear();
            if (reply.RowCount > 0)
            {
                do
                {
                    lvi = new ListViewItem(new String[] { reply.ReplyName }, 0);
                    lvi.Tag = reply.ReplyID;
                    lstItems.Items.Add(lvi);

                } while (reply.MoveNext());
            }
        }

        private void searchCompose()
        {
            ListViewItem lvi = null;
            MsgAssistReply reply = new MsgAssistReply();
            reply.Where.ReplyName.Value = "%" + txtFind.Text + "%";
            reply.Where.ReplyName.Operator = WhereParameter.Operand.Like;
            // This is the same query as searchReplies, but it filters on the compose flag.
            reply.Where.UseForCompose.Value = true;
            reply.Where.UseForCompose.Conjuction = WhereParameter.Conj.And;
            reply.Query.Load();
            lstItems.Items.Clear();
            if (reply.RowCount > 0)
            {
                do
                {
                    lvi = new ListViewItem(new String[] { reply.ReplyName }, 0);
                    lvi.Tag = reply.ReplyID;
                    lstItems.Items.Add(lvi);

                } while (reply.MoveNext());
            }
        }

        private void searchPhrases()
        {
            ListViewItem lvi = null;
            MsgAssistPhrase ph = new MsgAssistPhrase();
            // Phrases have no use flag, so only the name pattern filters them.
            ph.Where.PhraseName.Value = "%" + txtFind.Text + "%";
            ph.Where.PhraseName.Operator = WhereParameter.Operand.Like;
            ph.Query.Load();
            lstItems.Items.Clear();
            if (ph.RowCount > 0)
            {
                do
                {
                    lvi = new ListViewItem(new String[] { ph.PhraseName }, 0);
                    lvi.Tag = ph.PhraseID;
                    lstItems.Items.Add(lvi);

                } while (ph.MoveNext());
            }
        }

        private void searchFiles()
        {
            ListViewItem lvi = null;
            MsgAssistFile fl = new MsgAssistFile();
            fl.Where.FileName.Value = "%" + txtFind.Text + "%";
            fl.Where.FileName.Operator = WhereParameter.Operand.Like;
            fl.Query.Load();
            lstItems.Items.Clear();
            if (fl.RowCount > 0)
            {
                // Icons are cleared only when rows were found, so a search with no results leaves
                // the old icons in place.
                _iconListManager.ClearLists();
                do
                {
                    // AddFileIcon returns the position of the file's icon in _smallImageList, and
                    // that position becomes the row's image index.
                    lvi = new ListViewItem(new String[] { fl.FileName }, _iconListManager.AddFileIcon(fl.FilePath));
                    lvi.Tag = fl.FileID;
                    lstItems.Items.Add(lvi);

                } while (fl.MoveNext());
            }
        }

        private void searchAddresses()
        {
            ListViewItem lvi = null;
            MsgAssistAddress address = new MsgAssistAddress();
            address.Where.AddressName.Value = "%" + txtFind.Text + "%";
            address.Where.AddressName.Operator = WhereParameter.Operand.Like;
            address.Query.Load();
            lstItems.Items.Clear();
            if (address.RowCount > 0)
            {
                do
                {
                    lvi = new ListViewItem(new String[] { address.AddressName }, 0);
                    lvi.Tag = address.AddressID;
                    lstItems.Items.Add(lvi);

                } while (address.MoveNext());
            }
        }

        private void searchImages()
        {
            ListViewItem lvi = null;
            MsgAssistImage image = new MsgAssistImage();
            image.Where.ImageName.Value = "%" + txtFind.Text + "%";
            image.Where.ImageName.Operator = WhereParameter.Operand.Like;
            image.Query.Load();
            lstItems.Items.Clear();
            if (image.RowCount > 0)
            {
                // The view changes to large icons only when rows were found. An empty result
                // leaves whatever view was in use before.
                lstItems.View = View.LargeIcon;
                lstItems.LargeImageList = _imlImages;
                do
                {
                    // Index is used as the position in _imlImages, which SetCurrentItem filled in
                    // Index order.
                    lvi = new ListViewItem(image.ImageName, image.Index);
                    lvi.Tag = image.ImageID;
                    lstItems.Items.Add(lvi);

                } while (image.MoveNext());
            }
        }

        private void btnView_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;

            // The Tag of every category holds a boxed long ID, so one cast works for all of them.
            long id = (long)lvi.Tag;
            switch (_currentAsset)
            {
                // The three article types fall through to the same viewer.
                case AssetTypes.assetArticleCompose:
                case AssetTypes.assetArticleReply:
                case AssetTypes.assetArticleForward:
                    viewArticle(_addin, id);
                    break;
                case AssetTypes.assetFile:
                    viewFile(id);
                    break;
                case AssetTypes.assetImage:
                    viewImage(id);
                    break;
                case AssetTypes.assetPhrase:
                    viewPhrase(id);
                    break;
                case AssetTypes.assetAddress:
                    viewAddresses(id);
                    break;
            }

        }

        /// <summary>
        /// Makes the article the active reply and opens it; the main window's Edit does the same.
        /// </summary>
        internal static void viewArticle(AddinModule addin, long id)
        {
            addin.ActiveReply = new MsgAssistReply();
            addin.ActiveReply.LoadByPrimaryKey(id);
            Outlook.PostItem pi = null;
            try
            {
                // Looks up the stored item by its entry and store IDs. A non-post item makes the
                // cast throw, and the catch below shows the error message box.
                pi = (Outlook.PostItem)addin.OutlookApp.GetNamespace("MAPI").GetItemFromID(addin.ActiveReply.EntryID, addin.ActiveReply.StoreID);
                if (pi == null)
                    return;
                // Passing true shows the item modally, so this call returns only after the item
                // window closes.
                pi.Display(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Message Assist cannot open the article.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                addin.Logger.Error("Error opening article: " + ex.Message);
            }
            finally
            {
                // The COM reference is released on every path, including after an error, as long
                // as it was obtained.
                if (pi != null)
                    ComHelper.ReleaseComObject(pi);
            }
        }

        private void viewFile(long id)
        {
            MsgAssistFile file = new MsgAssistFile();
            file.LoadByPrimaryKey(id);
            // When the stored path no longer exists, an error box is shown instead of starting a
            // process.
            if (System.IO.File.Exists(file.FilePath))
            {
                System.Diagnostics.Process p = new Process();
                // The stored path itself is started, not a copy of it.
                p.StartInfo.FileName = file.FilePath;
                p.Start();
            }
            else
            {
                MessageBox.Show("Cannot find the file.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void viewImage(long id)
        {
            MsgAssistImage image = new MsgAssistImage();
            image.LoadByPrimaryKey(id);
            // Opens the full image at FilePath; the list shows the thumbnail from ThumbPath.
            if (System.IO.File.Exists(image.FilePath))
            {
                System.Diagnostics.Process p = new Process();
                p.StartInfo.FileName = image.FilePath;
                p.Start();
            }
            else
            {
                MessageBox.Show("Cannot find the Image.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void viewPhrase(long id)
        {
            // The dialog is modal and is disposed once it closes.
            DlgPhrase dlg = new DlgPhrase(_addin,id);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void viewAddresses(long id)
        {
            // The dialog is modal and is disposed once it closes.
            DlgAddresses dlg = new DlgAddresses(_addin, id);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        private void txtFind_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the search at once. The timer below is still restarted, so the same
            // search runs again 1.5 seconds later.
            if (e.KeyChar == '\r')
                btnGo_Click(sender, e);
            // Each key restarts the 1500 ms wait. Typing "abc" quickly gives one search 1.5
            // seconds after the "c".
            _keytimer.Stop();
            _keytimer.Interval = 1500;
            _keytimer.Enabled = true;
            _keytimer.Start();
        }

        private void ServiceKeyTimer(object sender, EventArgs e)
        {
            // The timer is stopped first so that each pause in typing gives only one search.
            _keytimer.Stop();
            btnGo_Click(sender, e);
        }

        private void lstItems_Click(object sender, EventArgs e)
        {
            // With no selection, Insert keeps its previous state; only Reply, Forward and View are
            // disabled.
            if (lstItems.SelectedItems.Count == 0)
            {
                btnReply.Enabled = false;
                btnForward.Enabled = false;
                btnView.Enabled = false;
                return;
            }
            // The branches compare the combo text, not _currentAsset, so they rely on the strings
            // set in SetCurrentItem.
            if (cmbType.SelectedItem as string == "Compose Articles")
            {
                btnInsert.Enabled = true;
                btnView.Enabled = true;
                btnReply.Enabled = false;
                btnForward.Enabled = false;
            }
            else if (cmbType.SelectedItem as string == "Reply Articles")
            {
                btnInsert.Enabled = false;
                btnView.Enabled = true;
                btnReply.Enabled = true;
                btnForward.Enabled = false;
            }
            else if (cmbType.SelectedItem as string == "Forward Articles")
            {
                btnInsert.Enabled = false;
                btnView.Enabled = true;
                btnReply.Enabled = false;
                btnForward.Enabled = true;
            }
            else if (cmbType.SelectedItem as string == "Addresses")
            {
                btnInsert.Enabled = true;
                btnView.Enabled = true;
                btnReply.Enabled = false;
                btnForward.Enabled = false;
            }
            else if (cmbType.SelectedItem as string == "Files")
            {
                btnInsert.Enabled = true;
                btnView.Enabled = true;
                btnReply.Enabled = false;
                btnForward.Enabled = false;
            }
            else if (cmbType.SelectedItem as string == "Images")
            {
                btnInsert.Enabled = true;
                btnView.Enabled = true;
                btnReply.Enabled = false;
                btnForward.Enabled = false;
            }
            else if (cmbType.SelectedItem as string == "Phrases")
            {
                // View stays disabled for phrases, but the context menu's View still calls
                // btnView_Click, which opens the phrase dialog.
                btnInsert.Enabled = true;
                btnView.Enabled = false;
                btnReply.Enabled = false;
                btnForward.Enabled = false;
            }
        }

        private void lstItems_DoubleClick(object sender, EventArgs e)
        {
            // Double-click carries out the main action for each category: insert for compose
            // items, and reply or forward for read items.
            if (_currentAsset == AssetTypes.assetArticleCompose)
            {
                InsertArticle();
                return;
            }
            if (_currentAsset == AssetTypes.assetArticleForward)
            {
                ExecuteForward();
                return;
            }
            if (_currentAsset == AssetTypes.assetArticleReply)
            {
                ExecuteReply();
                return;
            }
            if (_currentAsset == AssetTypes.assetAddress)
            {
                InsertAddresses();
                return;
            }
            if (_currentAsset == AssetTypes.assetFile)
            {
                AttachFile();
                return;
            }
            if (_currentAsset == AssetTypes.assetImage)
            {
                InsertImage();
                return;
            }
            if (_currentAsset == AssetTypes.assetPhrase)
            {
                InsertPhrase();
                return;
            }
        }

        private void mnuView_Click(object sender, EventArgs e)
        {
            // Uses the same path as the View button, including its check for an empty selection.
            btnView_Click(sender, e);
        }

        private void mnuReply_Click(object sender, EventArgs e)
        {
            // Replies no matter which category is shown; SetCurrentItem hides this entry in
            // compose inspectors.
            ExecuteReply();
        }

        /// <summary>
        /// Deletes the selected item of the current type as the main window's Delete does, then
        /// reloads the list.
        /// </summary>
        private void mnuDelete_Click(object sender, EventArgs e)
        {
            if (lstItems.SelectedItems.Count == 0)
                return;
            // There is no null check on Tag; the cast expects the boxed long ID set by the
            // loaders.
            long id = (long)lstItems.SelectedItems[0].Tag;
            switch (_currentAsset)
            {
                case AssetTypes.assetAddress:
                    DlgMain.DeleteItem(_addin, DlgMain.TYPE_ADDRESSES, id);
                    break;
                case AssetTypes.assetFile:
                    DlgMain.DeleteItem(_addin, DlgMain.TYPE_FILES, id);
                    break;
                case AssetTypes.assetImage:
                    DlgMain.DeleteItem(_addin, DlgMain.TYPE_IMAGES, id);
                    break;
                case AssetTypes.assetPhrase:
                    DlgMain.DeleteItem(_addin, DlgMain.TYPE_PHRASES, id);
                    break;
                default:
                    DlgMain.DeleteItem(_addin, DlgMain.TYPE_ARTICLES, id);
                    break;
            }
            // Reloads the current category through the combo handler, which also clears the search
            // text.
            cmbType_SelectedIndexChanged(sender, e);
        }

        private void btnForward_Click(object sender, EventArgs e)
        {
            ExecuteForward();
        }

        private void ExecuteForward()
        {
            // As in ExecuteReply, the pane is hidden before the selection is checked.
            _addin.TaskPanes[0][0].Visible = false;
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;

            long replyID = (long)lvi.Tag;
            _addin.ActiveReply = new MsgAssistReply();
            _addin.ActiveReply.LoadByPrimaryKey(replyID);
            // The module reads ActiveReply, so it has to be loaded before this call.
            _addin.ExecuteForward();

        }

        private void ExecuteReply()
        {
            _addin.TaskPanes[0][0].Visible = false;
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;

            long replyID = (long)lvi.Tag;
            _addin.ActiveReply = new MsgAssistReply();
            _addin.ActiveReply.LoadByPrimaryKey(replyID);
            _addin.ExecuteReply();

        }

        private void InsertArticle()
        {
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;

            // The module's ComposeInsert reads ActiveReply, so the article is loaded there first.
            long replyID = (long)lvi.Tag;
            _addin.ActiveReply = new MsgAssistReply();
            _addin.ActiveReply.LoadByPrimaryKey(replyID);
            _addin.ComposeInsert();

        }

        private void InsertAddresses()
        {
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;

            long addressID = (long)lvi.Tag;
            MsgAssistAddress address = new MsgAssistAddress();
            address.LoadByPrimaryKey(addressID);

            // Reads the item from the inspector that is active now; the as-cast yields null for
            // anything that is not a mail item, and the method then stops.
            Outlook.MailItem mailItem = _addin.OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem;
            if (mailItem == null)
                return;

            // Only non-empty fields are written, and each write replaces that field's existing
            // recipients rather than adding to them.
            if (address.ToAddress.Length > 0)
                mailItem.To = address.ToAddress;
            if (address.CcAddress.Length > 0)
                mailItem.CC = address.CcAddress;
            if (address.BccAddress.Length > 0)
                mailItem.BCC = address.BccAddress;
            // Resolves the new recipient strings against the address books.
            mailItem.Recipients.ResolveAll();

            if(mailItem != null)
                ComHelper.ReleaseComObject(mailItem);
        }

        private void InsertPhrase()
        {
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;

            long phraseID = (long)lvi.Tag;
            MsgAssistPhrase phrase = new MsgAssistPhrase();
            phrase.LoadByPrimaryKey(phraseID);

            Word.Document doc = null;
            Word.Application wApp = null;
            // Phrases can only be inserted through a Word editor; other editor types are logged
            // and skipped.
            Outlook.OlEditorType type = _addin.OutlookApp.ActiveInspector().EditorType;
            if (type != Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord)
            {
                _addin.Logger.Debug("Editor Type is not word");
                return;
            }
            // The inspector's Word document gives access to the Word application and its current
            // selection.
            doc = (Word.Document)_addin.OutlookApp.ActiveInspector().WordEditor;
            if (doc == null)
            {
                _addin.Logger.Debug("Word Doc NULL");
                return;
            }
            wApp = doc.Application;
            if (wApp == null)
            {
                _addin.Logger.Debug("Word Application NULL");
                return;
            }

            // Screen updating is turned off so the editor redraws once, after the text is placed.
            wApp.ScreenUpdating = false;
            // Setting Selection.Text replaces any selected text; with no selection, it inserts the
            // phrase at the cursor.
            wApp.Selection.Text = phrase.PhraseText;
            wApp.ScreenUpdating = true;
            // Releases both COM references obtained above.
            if (doc != null)
                ComHelper.ReleaseComObject(doc);
            if (wApp != null)
                ComHelper.ReleaseComObject(wApp);
        }

        private void AttachFile()
        {
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;
            long fileID = (long)lvi.Tag;
            MsgAssistFile file = new MsgAssistFile();
            file.LoadByPrimaryKey(fileID);
            // All copies go into one fixed MessageAssist folder under the user's temp path, which
            // is created on first use.
            string tempPath = System.IO.Path.GetTempPath() + "MessageAssist\\";
            if(!System.IO.Directory.Exists(tempPath))
                System.IO.Directory.CreateDirectory(tempPath);
            // The copy is given the original file name, so the attachment carries that name and
            // not the stored file's name. A file of that name left in the folder is overwritten.
            string tempFile = System.IO.Path.Combine(tempPath, file.OriginalFileName);
            // Passing true lets the copy overwrite an earlier file of the same name.
            System.IO.File.Copy(file.FilePath, tempFile, true);
            Outlook.MailItem mailItem = _addin.OutlookApp.ActiveInspector().CurrentItem as Outlook.MailItem;
            Outlook.Attachments ats = mailItem.Attachments;
            // olByValue embeds the file's contents in the message, which is why the temporary copy
            // can be deleted right after. The attachment is added at position 1, with the original
            // name as its display name.
            ats.Add(tempFile, Outlook.OlAttachmentType.olByValue, 1, file.OriginalFileName);
            try
            {
                // A failed delete is ignored, and the copy stays in the temp folder until a later
                // copy of the same name overwrites it.
                System.IO.File.Delete(tempFile);
            }
            catch (Exception)
            {
            }
            if (ats != null)
                ComHelper.ReleaseComObject(ats);
            if (mailItem != null)
                ComHelper.ReleaseComObject(mailItem);
        }

        private void InsertImage()
        {
            if (lstItems.SelectedItems.Count == 0)
                return;
            ListViewItem lvi = lstItems.SelectedItems[0];
            if (lvi == null)
                return;

            long imageID = (long)lvi.Tag;
            MsgAssistImage img = new MsgAssistImage();
            img.LoadByPrimaryKey(imageID);

            Word.Document doc = null;
            Word.Application wApp = null;
            Outlook.OlEditorType type = _addin.OutlookApp.ActiveInspector().EditorType;
            if (type != Microsoft.Office.Interop.Outlook.OlEditorType.olEditorWord)
            {
                _addin.Logger.Debug("Editor Type is not word");
                return;
            }
            doc = (Word.Document)_addin.OutlookApp.ActiveInspector().WordEditor;
            if (doc == null)
            {
                _addin.Logger.Debug("Word Doc NULL");
                return;
            }
            wApp = doc.Application;
            if (wApp == null)
            {
                _addin.Logger.Debug("Word Application NULL");
                return;
            }

            wApp.ScreenUpdating = false;
            // Missing.Value fills the optional LinkToFile, SaveWithDocument and Range arguments,
            // so the picture is inserted at the selection.
            object nullobj = System.Reflection.Missing.Value;
            // The finally block turns screen updating back on and releases the COM references even
            // if AddPicture throws.
            try
            {
                // Inserts the full image from FilePath as an inline shape, not the thumbnail.
                wApp.Selection.InlineShapes.AddPicture(img.FilePath, ref nullobj, ref nullobj, ref nullobj);
            }
            finally
            {
                wApp.ScreenUpdating = true;
                if (doc != null)
                    ComHelper.ReleaseComObject(doc);
                if (wApp != null)
                    ComHelper.ReleaseComObject(wApp);
            }
        }

        private void lnkShowAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Runs the combo handler again, which clears the search text and reloads every entry
            // of the current category.
            cmbType_SelectedIndexChanged(sender, e);
        }

        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Insert is not disabled here; lstItems_Click sets it again on the next click.
            btnReply.Enabled = false;
            btnForward.Enabled = false;
            btnView.Enabled = false;
            // Clearing the text does not raise KeyPress, so it does not start a timed search.
            txtFind.Text = string.Empty;
            if (cmbType.SelectedItem as string == "Compose Articles")
            {
                _currentAsset = AssetTypes.assetArticleCompose;
                // The designer's fixed icons are used for every category except Files, which
                // switches to the per-file icon list.
                lstItems.SmallImageList = this.imlListViewsmall;
                loadComposeArticles();
            }
            else if (cmbType.SelectedItem as string == "Reply Articles")
            {
                _currentAsset = AssetTypes.assetArticleReply;
                lstItems.SmallImageList = this.imlListViewsmall;
                loadReplyArticles();
            }
            else if (cmbType.SelectedItem as string == "Forward Articles")
            {
                _currentAsset = AssetTypes.assetArticleForward;
                lstItems.SmallImageList = this.imlListViewsmall;
                loadForwardArticles();
            }
            else if (cmbType.SelectedItem as string == "Addresses")
            {
                _currentAsset = AssetTypes.assetAddress;
                lstItems.SmallImageList = this.imlListViewsmall;
                loadAddresses();
            }
            else if (cmbType.SelectedItem as string == "Files")
            {
                _currentAsset = AssetTypes.assetFile;
                lstItems.SmallImageList = _smallImageList;
                loadFiles();
            }
            else if (cmbType.SelectedItem as string == "Images")
            {
                _currentAsset = AssetTypes.assetImage;
                lstItems.SmallImageList = this.imlListViewsmall;
                // Images also sets the small icon list, but loadImages switches the view to large
                // icons drawn from _imlImages.
                loadImages();
            }
            else if (cmbType.SelectedItem as string == "Phrases")
            {
                _currentAsset = AssetTypes.assetPhrase;
                lstItems.SmallImageList = this.imlListViewsmall;
                loadPhrases();
            }
        }

        private void loadComposeArticles()
        {
            // The wait cursor is shown while the query runs and is reset at the end.
            Cursor.Current = Cursors.WaitCursor;
            ListViewItem lvi = null;
            // BeginUpdate and EndUpdate stop the list from redrawing for each added row.
            lstItems.BeginUpdate();
            // Sets the details view back, since the Images view may have left the list showing
            // large icons.
            lstItems.View = View.Details;
            lstItems.Items.Clear();
            MsgAssistReply reply = new MsgAssistReply();
            reply.Where.UseForCompose.Value = true;
            reply.Where.UseForCompose.Operator = WhereParameter.Operand.Equal;
            reply.Query.AddOrderBy(MsgAssistReply.ColumnNames.ReplyName, WhereParameter.Dir.ASC);
            // The rows are loaded only when Load succeeds and RowCount is above zero, so the
            // do-loop never reads an empty result.
            if (reply.Query.Load())
            {
                if (reply.RowCount > 0)
                {
                    do
                    {
                        lvi = new ListViewItem(new String[] { reply.ReplyName }, 0);
                        lvi.Tag = reply.ReplyID;
                        lstItems.Items.Add(lvi);

                    } while (reply.MoveNext());
                }
            }
            foreach (ColumnHeader item in lstItems.Columns)
                item.Width = -2;
            lstItems.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        private void loadReplyArticles()
        {
            Cursor.Current = Cursors.WaitCursor;
            ListViewItem lvi = null;
            lstItems.BeginUpdate();
            lstItems.View = View.Details;
            lstItems.Items.Clear();
            MsgAssistReply reply = new MsgAssistReply();
            reply.Where.UseForReplies.Value = true;
            reply.Where.UseForReplies.Operator = WhereParameter.Operand.Equal;
            reply.Query.AddOrderBy(MsgAssistReply.ColumnNames.ReplyName, WhereParameter.Dir.ASC);
            if (reply.Query.Load())
            {
                if (reply.RowCount > 0)
                {
                    do
                    {
                        // Image 1 marks reply articles.
                        lvi = new ListViewItem(new String[] { reply.ReplyName }, 1);
                        lvi.Tag = reply.ReplyID;
                        lstItems.Items.Add(lvi);

                    } while (reply.MoveNext());
                }
            }
            foreach (ColumnHeader item in lstItems.Columns)
                item.Width = -2;
            lstItems.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        private void loadForwardArticles()
        {
            Cursor.Current = Cursors.WaitCursor;
            ListViewItem lvi = null;
            lstItems.BeginUpdate();
            lstItems.View = View.Details;
            lstItems.Items.Clear();
            MsgAssistReply reply = new MsgAssistReply();
            reply.Where.UseForForwards.Value = true;
            reply.Where.UseForForwards.Operator = WhereParameter.Operand.Equal;
            reply.Query.AddOrderBy(MsgAssistReply.ColumnNames.ReplyName, WhereParameter.Dir.ASC);
            if (reply.Query.Load())
            {
                if (reply.RowCount > 0)
                {
                    do
                    {
                        // Image 2 marks forward articles.
                        lvi = new ListViewItem(new String[] { reply.ReplyName }, 2);
                        lvi.Tag = reply.ReplyID;
                        lstItems.Items.Add(lvi);

                    } while (reply.MoveNext());
                }
            }
            foreach (ColumnHeader item in lstItems.Columns)
                item.Width = -2;
            lstItems.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        private void loadImages()
        {
            Cursor.Current = Cursors.WaitCursor;
            ListViewItem lvi = null;
            lstItems.BeginUpdate();
            lstItems.Items.Clear();
            lstItems.View = View.LargeIcon;
            lstItems.LargeImageList = _imlImages;
            MsgAssistImage img = new MsgAssistImage();
            // Ordering by Index gives the same order in which SetCurrentItem filled _imlImages.
            img.Query.AddOrderBy(MsgAssistImage.ColumnNames.Index, WhereParameter.Dir.ASC);
            if (img.Query.Load())
            {
                do
                {
                    // Index picks the row's thumbnail from _imlImages by position.
                    lvi = new ListViewItem(img.ImageName, img.Index);
                    lvi.Tag = img.ImageID;
                    lstItems.Items.Add(lvi);

                } while (img.MoveNext());
            }
            foreach (ColumnHeader item in lstItems.Columns)
                item.Width = -2;
            lstItems.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        private void loadFiles()
        {
            Cursor.Current = Cursors.WaitCursor;
            ListViewItem lvi = null;
            lstItems.BeginUpdate();
            lstItems.View = View.Details;
            lstItems.Items.Clear();
            // Icons are cleared before the reload so that the positions returned by AddFileIcon
            // start again at zero.
            _iconListManager.ClearLists();
            MsgAssistFile file = new MsgAssistFile();
            if (file.LoadAll())
            {
                do
                {
                    // Each file gets the icon for its path, added to _smallImageList.
                    lvi = new ListViewItem(new String[] { file.FileName }, _iconListManager.AddFileIcon(file.FilePath));
                    lvi.Tag = file.FileID;
                    lstItems.Items.Add(lvi);

                } while (file.MoveNext());
            }
            foreach (ColumnHeader item in lstItems.Columns)
                item.Width = -2;
            lstItems.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        private void loadPhrases()
        {
            Cursor.Current = Cursors.WaitCursor;
            ListViewItem lvi = null;
            lstItems.BeginUpdate();
            lstItems.View = View.Details;
            lstItems.Items.Clear();
            MsgAssistPhrase phrase = new MsgAssistPhrase();
            // No sort order is set here, unlike the article loaders, which sort by name.
            if (phrase.LoadAll())
            {
                do
                {
                    // Image 4 marks phrases.
                    lvi = new ListViewItem(new String[] { phrase.PhraseName }, 4);
                    lvi.Tag = phrase.PhraseID;
                    lstItems.Items.Add(lvi);

                } while (phrase.MoveNext());
            }
            foreach (ColumnHeader item in lstItems.Columns)
                item.Width = -2;
            lstItems.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        private void loadAddresses()
        {
            Cursor.Current = Cursors.WaitCursor;
            ListViewItem lvi = null;
            lstItems.BeginUpdate();
            lstItems.View = View.Details;
            lstItems.Items.Clear();
            MsgAssistAddress address = new MsgAssistAddress();
            if (address.LoadAll())
            {
                do
                {
                    // Image 5 marks addresses.
                    lvi = new ListViewItem(new String[] { address.AddressName }, 5);
                    lvi.Tag = address.AddressID;
                    lstItems.Items.Add(lvi);

                } while (address.MoveNext());
            }
            foreach (ColumnHeader item in lstItems.Columns)
                item.Width = -2;
            lstItems.EndUpdate();
            Cursor.Current = Cursors.Default;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Reply and forward categories have no branch here; SetCurrentItem hides Insert in
            // read inspectors.
            if (cmbType.SelectedItem as string == "Compose Articles")
            {
                InsertArticle();
            }
            else if (cmbType.SelectedItem as string == "Addresses")
            {
                InsertAddresses();
            }
            else if (cmbType.SelectedItem as string == "Files")
            {
                AttachFile();
            }
            else if (cmbType.SelectedItem as string == "Images")
            {
                InsertImage();
            }
            else if (cmbType.SelectedItem as string == "Phrases")
            {
                InsertPhrase();
            }
        }

        private void CtlPropsRead_Resize(object sender, EventArgs e)
        {

        }

    }
}
