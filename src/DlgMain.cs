/*
 * Manages the add-in's stored articles, addresses, files, images and phrases, one kind at a time,
 * with cmbType's selected index serving as the kind. loadList reads that kind's rows in sorted
 * order into lstItems, and the New, Edit and Delete buttons dispatch on the same index. New files
 * and images are copied into the data folder under a timestamp-prefixed name before their row is
 * written, and deleting one removes its row and then its copies. Articles are created and deleted
 * as Outlook post items rather than as rows. After each change the window reloads its list.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using Outlook = Microsoft.Office.Interop.Outlook;
using MyGeneration.dOOdads.sqlite;

namespace MessageAssist
{
    /// <summary>
    /// The main window (the "Message Assist" command-bar button), shown modeless. The user keeps
    /// articles, addresses, files, images and phrases here and opens licence activation. Each list
    /// item's Tag holds the row's key (a boxed long).
    /// </summary>
    public partial class DlgMain : Form
    {
        /// <summary>
        /// These values are both positions in cmbType's item list and the type codes passed to
        /// DeleteItem, so the combo's items must stay in this order.
        /// </summary>
        internal const int TYPE_ARTICLES = 0;
        internal const int TYPE_ADDRESSES = 1;
        internal const int TYPE_FILES = 2;
        internal const int TYPE_IMAGES = 3;
        internal const int TYPE_PHRASES = 4;

        private AddinModule _addin;

        public DlgMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _addin must be set before SelectedIndex is assigned, because a new article, a new file
        /// and a delete all read it once the list is live.
        /// </summary>
        public DlgMain(AddinModule module) : this()
        {
            _addin = module;
            // Setting the index raises SelectedIndexChanged, which fills the list.
            cmbType.SelectedIndex = TYPE_ARTICLES;
        }

        /// <summary>
        /// Reloads the articles (called after an article is saved or removed). Other lists are left
        /// as they are.
        /// </summary>
        public void RefreshArticles()
        {
            // When another kind is showing, nothing needs doing now, because switching back to
            // articles raises SelectedIndexChanged and reloads the list.
            if (cmbType.SelectedIndex == TYPE_ARTICLES)
                loadList();
        }

        /// <summary>
        /// The Edit handler has no case for files or images, so disabling the button here is what
        /// keeps Edit from doing nothing for those kinds.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Files and images cannot be edited here, only added and deleted.
            btnEdit.Enabled = cmbType.SelectedIndex != TYPE_FILES && cmbType.SelectedIndex != TYPE_IMAGES;
            loadList();
        }

        private void loadList()
        {
            // Clearing first means an empty table, or an index with no case, leaves an empty list
            // rather than stale items from the previous kind.
            lstItems.Items.Clear();
            switch (cmbType.SelectedIndex)
            {
                case TYPE_ARTICLES:
                    MsgAssistReply reply = new MsgAssistReply();
                    reply.Query.AddOrderBy(MsgAssistReply.ColumnNames.ReplyName, WhereParameter.Dir.ASC);
                    // Load returns false when there are no rows, which skips the loop. The
                    // do/while reads the current row before MoveNext, so the first row is included
                    // and MoveNext's false ends the loop after the last.
                    if (reply.Query.Load())
                    {
                        do
                        {
                            addItem(reply.ReplyName, reply.ReplyID);
                        } while (reply.MoveNext());
                    }
                    break;
                case TYPE_ADDRESSES:
                    MsgAssistAddress address = new MsgAssistAddress();
                    address.Query.AddOrderBy(MsgAssistAddress.ColumnNames.AddressName, WhereParameter.Dir.ASC);
                    if (address.Query.Load())
                    {
                        do
                        {
                            addItem(address.AddressName, address.AddressID);
                        } while (address.MoveNext());
                    }
                    break;
                case TYPE_FILES:
                    MsgAssistFile file = new MsgAssistFile();
                    file.Query.AddOrderBy(MsgAssistFile.ColumnNames.FileName, WhereParameter.Dir.ASC);
                    if (file.Query.Load())
                    {
                        do
                        {
                            addItem(file.FileName, file.FileID);
                        } while (file.MoveNext());
                    }
                    break;
                case TYPE_IMAGES:
                    MsgAssistImage image = new MsgAssistImage();
                    // Images are listed by Index rather than by name, so this list follows the
                    // same order as the Index-based thumbnails.
                    image.Query.AddOrderBy(MsgAssistImage.ColumnNames.Index, WhereParameter.Dir.ASC);
                    if (image.Query.Load())
                    {
                        do
                        {
                            addItem(image.ImageName, image.ImageID);
                        } while (image.MoveNext());
                    }
                    break;
                case TYPE_PHRASES:
                    MsgAssistPhrase phrase = new MsgAssistPhrase();
                    phrase.Query.AddOrderBy(MsgAssistPhrase.ColumnNames.PhraseName, WhereParameter.Dir.ASC);
                    if (phrase.Query.Load())
                    {
                        do
                        {
                            addItem(phrase.PhraseName, phrase.PhraseID);
                        } while (phrase.MoveNext());
                    }
                    break;
            }
        }

        /// <summary>
        /// The key is stored as a long, so selectedID's unboxing cast matches exactly; a Tag of any
        /// other type would make that cast throw.
        /// </summary>
        private void addItem(string name, long id)
        {
            ListViewItem lvi = new ListViewItem(name);
            lvi.Tag = id;
            lstItems.Items.Add(lvi);
        }

        /// <summary>
        /// The key of the selected row, or 0 when nothing is selected.
        /// </summary>
        private long selectedID()
        {
            if (lstItems.SelectedItems.Count == 0)
                return 0;
            // Only the first selected item counts. A key of 0 also means "new" to editAddresses
            // and editPhrase, which is why callers treat 0 as nothing selected.
            return (long)lstItems.SelectedItems[0].Tag;
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            switch (cmbType.SelectedIndex)
            {
                case TYPE_ARTICLES:
                    newArticle();
                    break;
                case TYPE_ADDRESSES:
                    // Passing 0 opens the dialog with no row to load.
                    editAddresses(0);
                    break;
                case TYPE_FILES:
                    newFile();
                    break;
                case TYPE_IMAGES:
                    newImage();
                    break;
                case TYPE_PHRASES:
                    editPhrase(0);
                    break;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // With no selection this returns before dispatching, so Edit and Delete do nothing
            // rather than acting on a new, empty item.
            long id = selectedID();
            if (id == 0)
                return;
            switch (cmbType.SelectedIndex)
            {
                case TYPE_ARTICLES:
                    CtlPropsRead.viewArticle(_addin, id);
                    break;
                case TYPE_ADDRESSES:
                    editAddresses(id);
                    break;
                case TYPE_PHRASES:
                    editPhrase(id);
                    break;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            long id = selectedID();
            if (id == 0)
                return;
            DeleteItem(_addin, cmbType.SelectedIndex, id);
            // The list is reloaded even when the row was not found, so it matches whatever is
            // stored now.
            loadList();
        }

        /// <summary>
        /// Deletes an article (its item; the folder's ItemRemove then drops its row), or an address,
        /// file, image or phrase row with the files it keeps. The task pane's Delete uses it too.
        /// </summary>
        internal static void DeleteItem(AddinModule addin, int type, long id)
        {
            // A type with no matching case deletes nothing. Addresses and phrases keep no copied
            // files, so removing their row is the whole delete.
            switch (type)
            {
                case TYPE_ARTICLES:
                    deleteArticle(addin, id);
                    break;
                case TYPE_ADDRESSES:
                    MsgAssistAddress address = new MsgAssistAddress();
                    // LoadByPrimaryKey returns false for a missing key, so a row already gone is
                    // skipped without error.
                    if (address.LoadByPrimaryKey(id))
                    {
                        address.MarkAsDeleted();
                        address.Save();
                    }
                    break;
                case TYPE_FILES:
                    deleteFile(id);
                    break;
                case TYPE_IMAGES:
                    deleteImage(addin, id);
                    break;
                case TYPE_PHRASES:
                    MsgAssistPhrase phrase = new MsgAssistPhrase();
                    if (phrase.LoadByPrimaryKey(id))
                    {
                        phrase.MarkAsDeleted();
                        phrase.Save();
                    }
                    break;
            }
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            DlgActivate dlg = new DlgActivate(_addin);
            dlg.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            // The same applies in editAddresses and editPhrase.
            dlg.Dispose();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A new article in the "Message Assist" folder. Its row is written by PostItemEvents when
        /// the user saves it, which then refreshes this window.
        /// </summary>
        private void newArticle()
        {
            Outlook.PostItem pi = null;
            try
            {
                // The message class passed to Add determines the kind of item created.
                // Display(false) opens it without blocking, so this method returns while the
                // article is still open.
                pi = (Outlook.PostItem)_addin.ArticleFolder.Items.Add("IPM.Post.MessageAssistArticle");
                pi.Display(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Message Assist cannot create the article.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _addin.Logger.Error("Error creating article: " + ex.Message);
            }
            finally
            {
                // The reference is released in finally, so it is freed whether Display succeeds or
                // throws. A failed cast or Add leaves pi null and skips the release.
                if (pi != null)
                    ComHelper.ReleaseComObject(pi);
            }
        }

        /// <summary>
        /// Deletes the article from the folder only; the folder's ItemRemove event
        /// (OutlookFolderEvents) deletes its row and cached file.
        /// </summary>
        private static void deleteArticle(AddinModule addin, long id)
        {
            MsgAssistReply reply = new MsgAssistReply();
            // The stored EntryID and StoreID locate the Outlook item. With no row there is nothing
            // to find, so the method returns quietly.
            if (!reply.LoadByPrimaryKey(id))
                return;
            Outlook.PostItem pi = null;
            try
            {
                pi = (Outlook.PostItem)addin.OutlookApp.GetNamespace("MAPI").GetItemFromID(reply.EntryID, reply.StoreID);
                if (pi != null)
                    pi.Delete();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Message Assist cannot delete the article.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                addin.Logger.Error("Error deleting article: " + ex.Message);
            }
            finally
            {
                if (pi != null)
                    ComHelper.ReleaseComObject(pi);
            }
        }

        private void editAddresses(long id)
        {
            DlgAddresses dlg = new DlgAddresses(_addin, id);
            dlg.ShowDialog();
            dlg.Dispose();
            // The list is reloaded whether the dialog was closed with OK or Cancel, since the
            // dialog may already have saved.
            loadList();
        }

        private void editPhrase(long id)
        {
            DlgPhrase dlg = new DlgPhrase(_addin, id);
            dlg.ShowDialog();
            dlg.Dispose();
            loadList();
        }

        /// <summary>
        /// Asks for a file and keeps a copy in the data folder's "files" folder. The copy's name is
        /// prefixed with a timestamp so two files of the same name do not clash; the original name
        /// is what the attachment carries.
        /// </summary>
        private void newFile()
        {
            string source = askForFile("Select a File", "All files (*.*)|*.*");
            if (source == null)
                return;

            // The copy's full path goes into FilePath, while FileName and OriginalFileName keep
            // the name the user chose.
            string name = Path.GetFileName(source);
            string folder = Path.Combine(_addin.DataFolder, "files");
            try
            {
                Directory.CreateDirectory(folder);
                // The prefix is 17 digits of local time down to milliseconds plus an underscore,
                // so "report.pdf" becomes "<17 digits>_report.pdf". File.Copy does not overwrite,
                // so a name clash throws and is reported through the catch.
                string copy = Path.Combine(folder, uniquePrefix() + name);
                File.Copy(source, copy);

                MsgAssistFile file = new MsgAssistFile();
                file.AddNew();
                file.FileName = name;
                file.OriginalFileName = name;
                file.FilePath = copy;
                file.FileDescription = "";
                file.OneClickAction = false;
                file.Save();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Message Assist cannot add the file.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _addin.Logger.Error("Error adding file: " + ex.Message);
            }
            loadList();
        }

        private static void deleteFile(long id)
        {
            MsgAssistFile file = new MsgAssistFile();
            if (!file.LoadByPrimaryKey(id))
                return;
            string path = file.FilePath;
            file.MarkAsDeleted();
            file.Save();
            deleteQuietly(path);
        }

        /// <summary>
        /// Asks for an image, keeps a copy in the data folder's "images" folder with a 120x120
        /// thumbnail beside it, and gives it the next Index (the gallery and the task pane index
        /// their thumbnails by it).
        /// </summary>
        private void newImage()
        {
            string source = askForFile("Select an Image", "Images (*.bmp;*.gif;*.jpg;*.jpeg;*.png)|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files (*.*)|*.*");
            if (source == null)
                return;

            string name = Path.GetFileName(source);
            string folder = Path.Combine(_addin.DataFolder, "images");
            // Both paths are built before the try so the catch can remove whatever was already
            // written. A copy named "<prefix>_cat.jpg" gets the thumbnail
            // "<prefix>_cat_thumb.png".
            string copy = Path.Combine(folder, uniquePrefix() + name);
            string thumb = Path.Combine(folder, Path.GetFileNameWithoutExtension(copy) + "_thumb.png");
            try
            {
                Directory.CreateDirectory(folder);
                File.Copy(source, copy);

                int width;
                int height;
                // Image.FromFile keeps the file open until the image is disposed. The using block
                // releases it before the row is saved, and before the catch tries to delete the
                // copy.
                using (Image original = Image.FromFile(copy))
                {
                    width = original.Width;
                    height = original.Height;
                    // The thumbnail is scaled to exactly 120x120 without keeping the aspect ratio.
                    // Width and Height keep the original's size.
                    using (Bitmap small = new Bitmap(original, 120, 120))
                    {
                        small.Save(thumb, ImageFormat.Png);
                    }
                }

                MsgAssistImage count = new MsgAssistImage();
                count.LoadAll();

                MsgAssistImage image = new MsgAssistImage();
                image.AddNew();
                image.ImageName = name;
                image.Description = "";
                image.FilePath = copy;
                image.ThumbPath = thumb;
                image.Width = width;
                image.Height = height;
                // With rows indexed 0, 1 and 2, RowCount is 3, so the new image gets Index 3. This
                // yields the next free value only while indexes stay contiguous from 0, which
                // deleteImage maintains.
                image.Index = count.RowCount;
                image.OneClickAction = false;
                image.Save();
            }
            catch (Exception ex)
            {
                deleteQuietly(copy);
                deleteQuietly(thumb);
                MessageBox.Show("Message Assist cannot add the image.", "Message Assist: Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _addin.Logger.Error("Error adding image: " + ex.Message);
            }
            // The ribbon and the list are refreshed even when adding failed, so they show what is
            // actually stored.
            _addin.RefreshImageRibbon();
            loadList();
        }

        /// <summary>
        /// Deletes the row and its files, then renumbers the remaining Index values 0, 1, 2 … in
        /// their order.
        /// </summary>
        private static void deleteImage(AddinModule addin, long id)
        {
            MsgAssistImage image = new MsgAssistImage();
            if (!image.LoadByPrimaryKey(id))
                return;
            string path = image.FilePath;
            string thumb = image.ThumbPath;
            image.MarkAsDeleted();
            image.Save();
            // The row is deleted before the files, so a file that cannot be removed is left on
            // disk without blocking the delete.
            deleteQuietly(path);
            deleteQuietly(thumb);

            MsgAssistImage rest = new MsgAssistImage();
            rest.Query.AddOrderBy(MsgAssistImage.ColumnNames.Index, WhereParameter.Dir.ASC);
            // Remaining rows 0, 2 and 3, left after deleting Index 1, become 0, 1 and 2. Save runs
            // once, after every row's Index has been set.
            if (rest.Query.Load())
            {
                int index = 0;
                do
                {
                    rest.Index = index++;
                } while (rest.MoveNext());
                rest.Save();
            }
            addin.RefreshImageRibbon();
        }

        /// <summary>
        /// The chosen file's path, or null when the user cancels.
        /// </summary>
        private string askForFile(string title, string filter)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = title;
                dlg.Filter = filter;
                dlg.CheckFileExists = true;
                dlg.Multiselect = false;
                // Passing this as owner makes the file dialog modal to this window.
                // CheckFileExists means any path returned names an existing file.
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return null;
                return dlg.FileName;
            }
        }

        private static string uniquePrefix()
        {
            // Two calls within the same millisecond return the same prefix.
            return DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_";
        }

        /// <summary>
        /// A file still held open elsewhere (e.g. a thumbnail loaded by the gallery) is left behind
        /// rather than stopping the delete.
        /// </summary>
        private static void deleteQuietly(string path)
        {
            try
            {
                // A null or empty path, as from a row with no thumbnail, is skipped. Any exception
                // from the delete is swallowed.
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    File.Delete(path);
            }
            catch (Exception)
            {
            }
        }
    }
}
