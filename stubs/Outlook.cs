// Stand-in for Microsoft Outlook's object model (Microsoft.Office.Interop.Outlook): Outlook is the host
// program and does not run here. An in-memory store with folders, items, storage items and inspectors,
// holding only the members the add-in calls; the host program (stubs/Host) drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlEditorType { olEditorText = 1, olEditorHTML = 2, olEditorRTF = 3, olEditorWord = 4 }
    public enum OlAttachmentType { olByValue = 1 }
    public enum OlInspectorClose { olSave = 0, olDiscard = 1, olPromptForSave = 2 }
    public enum OlUserPropertyType { olText = 1 }
    public enum OlDefaultFolders { olFolderSentMail = 5, olFolderInbox = 6, olFolderDrafts = 16 }
    public enum OlStorageIdentifierType { olIdentifyBySubject = 2 }
    public enum OlFormRegistry { olFolderRegistry = 3 }
    public enum OlDisplayType { olUser = 0, olDistList = 1 }
    public enum OlRecipientSelectors { olShowTo = 1 }
    public enum OlBodyFormat { olFormatPlain = 1, olFormatHTML = 2 }
    public enum OlSaveAsType { olRTF = 1 }

    /// <summary>The mailbox: kept by the host across restarts, with what the next dialogs answer.</summary>
    public class OutlookStore
    {
        private int _lastId;
        public readonly string StoreID = "0000STORE01";
        public readonly MAPIFolder Root;
        public readonly List<StorageItem> Storage = new List<StorageItem>();
        public string NextPickFolder;
        public string NextNames;

        public OutlookStore()
        {
            Root = new MAPIFolder(this, "Mailbox", null);
            Root.Folders.Add("Inbox", null);
            Root.Folders.Add("Sent Items", null);
            Root.Folders.Add("Drafts", null);
        }

        public string NewEntryID() { return (++_lastId).ToString("X16"); }

        /// <summary>Outlook ends: no event sink outlives it.</summary>
        public void DropSinks()
        {
            foreach (MAPIFolder f in AllFolders())
                f.DropSinks();
        }

        public IEnumerable<MAPIFolder> AllFolders(MAPIFolder f = null)
        {
            f = f ?? Root;
            yield return f;
            foreach (MAPIFolder c in f.Folders)
                foreach (MAPIFolder d in AllFolders(c))
                    yield return d;
        }

        /// <summary>A path such as \Mailbox\Inbox\Clients or Inbox\Clients; missing folders are created when asked.</summary>
        public MAPIFolder FindFolder(string path, bool create)
        {
            MAPIFolder f = Root;
            string[] parts = (path ?? "").Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = (parts.Length > 0 && parts[0] == Root.Name) ? 1 : 0; i < parts.Length; i++)
            {
                MAPIFolder next = f.Folders.Find(parts[i]);
                if (next == null && !create)
                    return null;
                f = next ?? f.Folders.Add(parts[i], null);
            }
            return f;
        }
    }

    public class _Application
    {
        private readonly List<Inspector> _inspectors = new List<Inspector>();
        private Inspector _active;
        public readonly OutlookStore Store;
        public readonly NameSpace Session;
        public event Action<Inspector> NewInspectorEvent, InspectorActivateEvent, InspectorCloseEvent;
        public event Action<object, ItemSendArgs> ItemSendEvent;

        public _Application(OutlookStore store)
        {
            Store = store;
            Session = new NameSpace(this);
        }

        public Explorers Explorers { get; } = new Explorers();
        public Inspectors Inspectors { get { return new Inspectors(_inspectors); } }
        public Inspector ActiveInspector() { return _active; }
        public NameSpace GetNamespace(string type) { return Session; }

        public object CreateItemFromTemplate(string templatePath, object inFolder)
        {
            return ((MAPIFolder)inFolder).Items.Add("IPM.Post");
        }

        /// <summary>Opens the item's inspector (NewInspector, InspectorActivate, then the item's Open); modal blocks until it closes.</summary>
        internal void Display(OutlookItem item, bool modal)
        {
            Inspector insp = _inspectors.FirstOrDefault(i => i.CurrentItem == item);
            if (insp != null)
            {
                Activate(insp);
                return;
            }
            insp = new Inspector(this, item);
            _inspectors.Add(insp);
            NewInspectorEvent?.Invoke(insp);
            insp.Load += (s, e) => { Activate(insp); item.RaiseOpen(); };
            if (modal)
                insp.ShowDialog();
            else
                insp.Show();
        }

        public void Activate(Inspector insp)
        {
            _active = insp;
            InspectorActivateEvent?.Invoke(insp);
        }

        internal Inspector FindInspector(OutlookItem item) { return _inspectors.FirstOrDefault(i => i.CurrentItem == item); }

        public void CloseInspector(Inspector insp)
        {
            InspectorCloseEvent?.Invoke(insp);
            _inspectors.Remove(insp);
            _active = _inspectors.LastOrDefault();
            insp.Close();
            insp.Dispose();
        }

        internal bool RaiseItemSend(object item)
        {
            ItemSendArgs e = new ItemSendArgs();
            ItemSendEvent?.Invoke(item, e);
            return !e.Cancel;
        }
    }

    public class Application : _Application
    {
        public Application(OutlookStore store) : base(store) { }
    }

    public class ItemSendArgs { public bool Cancel; }

    /// <summary>The main Outlook window; the add-in only counts them.</summary>
    public class Explorers { public int Count { get { return 1; } } }

    public class Inspectors : IEnumerable
    {
        private readonly List<Inspector> _list;
        internal Inspectors(List<Inspector> list) { _list = new List<Inspector>(list); }
        public int Count { get { return _list.Count; } }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    /// <summary>An item's window: a plain form that hosts the add-in's task panes; its editor is a stand-in Word document.</summary>
    public class _Inspector : Form
    {
        private Word.Document _editor;
        public readonly _Application App;
        /// <summary>Set by the built-in Revise Contents: a saved post becomes editable.</summary>
        public bool EditMode;

        public _Inspector(_Application app, OutlookItem item)
        {
            App = app;
            CurrentItem = item;
            Text = Caption;
            ShowInTaskbar = false;
        }

        public object CurrentItem { get; private set; }
        public string Caption
        {
            get
            {
                OutlookItem item = (OutlookItem)CurrentItem;
                string kind = item is PostItem ? "Discussion" : "Message";
                return item.Subject.Length == 0 ? kind : item.Subject + " - " + kind;
            }
        }
        public OlEditorType EditorType { get { return OlEditorType.olEditorWord; } }
        public object WordEditor { get { return _editor ?? (_editor = new Word.Document((OutlookItem)CurrentItem)); } }
        public Core.CommandBars CommandBars { get { return new Core.CommandBars((OutlookItem)CurrentItem); } }
    }

    public class Inspector : _Inspector
    {
        public Inspector(_Application app, OutlookItem item) : base(app, item) { }
    }

    public class NameSpace
    {
        private readonly _Application _app;
        internal NameSpace(_Application app) { _app = app; }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folder)
        {
            string name = folder == OlDefaultFolders.olFolderInbox ? "Inbox" : folder == OlDefaultFolders.olFolderSentMail ? "Sent Items" : "Drafts";
            return _app.Store.Root.Folders.Find(name);
        }

        public MAPIFolder GetFolderFromID(string entryIDFolder, object entryIDStore)
        {
            MAPIFolder f = _app.Store.AllFolders().FirstOrDefault(x => x.EntryID == entryIDFolder);
            if (f == null)
                throw new COMException("The folder could not be found.");
            return f;
        }

        public object GetItemFromID(string entryIDItem, object entryIDStore)
        {
            foreach (MAPIFolder f in _app.Store.AllFolders())
                foreach (OutlookItem i in f.Items)
                    if (i.EntryID == entryIDItem)
                        return i;
            throw new COMException("The item could not be found.");
        }

        /// <summary>Answers what the host was told (pickfolder); without an answer the user cancels.</summary>
        public MAPIFolder PickFolder()
        {
            string path = _app.Store.NextPickFolder;
            _app.Store.NextPickFolder = null;
            return path == null ? null : _app.Store.FindFolder(path, true);
        }

        public SelectNamesDialog GetSelectNamesDialog() { return new SelectNamesDialog(_app.Store); }
    }

    public class MAPIFolder
    {
        private readonly OutlookStore _store;
        private readonly MAPIFolder _parent;
        public event Action<object> ItemRemoveEvent;
        /// <summary>Message classes of the forms published to this folder.</summary>
        internal readonly List<string> Forms = new List<string>();

        internal MAPIFolder(OutlookStore store, string name, MAPIFolder parent)
        {
            _store = store;
            _parent = parent;
            Name = name;
            EntryID = store.NewEntryID();
            Folders = new Folders(store, this);
            Items = new Items(this);
        }

        public string Name { get; set; }
        public string EntryID { get; private set; }
        public string StoreID { get { return _store.StoreID; } }
        public object Parent { get { return (object)_parent ?? new NameSpace(null); } }
        public Folders Folders { get; private set; }
        public Items Items { get; private set; }
        internal OutlookStore Store { get { return _store; } }

        public StorageItem GetStorage(string storageIdentifier, OlStorageIdentifierType storageIdentifierType)
        {
            StorageItem s = _store.Storage.FirstOrDefault(x => x.Subject == storageIdentifier);
            return s ?? new StorageItem(_store, storageIdentifier);
        }

        internal void RaiseItemRemove(object item) { ItemRemoveEvent?.Invoke(item); }

        internal void DropSinks()
        {
            ItemRemoveEvent = null;
            foreach (OutlookItem i in Items)
                i.DropSinks();
        }
    }

    public class Folders : IEnumerable
    {
        private readonly OutlookStore _store;
        private readonly MAPIFolder _parent;
        private readonly List<MAPIFolder> _list = new List<MAPIFolder>();
        internal Folders(OutlookStore store, MAPIFolder parent) { _store = store; _parent = parent; }

        public int Count { get { return _list.Count; } }
        public MAPIFolder this[object index]
        {
            get
            {
                MAPIFolder f = Find((string)index);
                if (f == null)
                    throw new COMException("The attempted operation failed. An object could not be found.");
                return f;
            }
        }
        internal MAPIFolder Find(string name) { return _list.FirstOrDefault(f => f.Name == name); }

        public MAPIFolder Add(string name, object type)
        {
            MAPIFolder f = new MAPIFolder(_store, name, _parent);
            _list.Add(f);
            return f;
        }

        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }
    }

    public class Items : IEnumerable
    {
        private readonly MAPIFolder _folder;
        internal readonly List<OutlookItem> List = new List<OutlookItem>();
        internal Items(MAPIFolder folder) { _folder = folder; }

        public int Count { get { return List.Count; } }
        public object this[object index] { get { return List[(int)index - 1]; } }
        public IEnumerator GetEnumerator() { return List.ToList().GetEnumerator(); }

        /// <summary>A new unsaved item of the message class; it joins the folder when it is saved. A custom class needs its form published here.</summary>
        public object Add(object type)
        {
            string cls = type as string ?? "IPM.Note";
            if (cls.Split('.').Length > 2 && !_folder.Forms.Contains(cls))
                throw new COMException("Could not complete the operation. One or more parameter values are not valid.");
            OutlookItem item = cls.StartsWith("IPM.Post", StringComparison.OrdinalIgnoreCase) ? (OutlookItem)new PostItem() : new MailItem();
            item.MessageClass = cls;
            item.Folder = _folder;
            return item;
        }
    }

    public class StorageItem
    {
        private readonly OutlookStore _store;
        internal StorageItem(OutlookStore store, string subject) { _store = store; Subject = subject; }

        public string Subject { get; private set; }
        public UserProperties UserProperties { get; } = new UserProperties();
        public int Size { get { return _store.Storage.Contains(this) ? UserProperties.Sum(p => Convert.ToString(p.Value).Length) + 1 : 0; } }
        public void Save() { if (!_store.Storage.Contains(this)) _store.Storage.Add(this); }
    }

    public class UserProperties : List<UserProperty>
    {
        public UserProperty this[string name] { get { return Find(p => p.Name == name); } }

        public UserProperty Add(string name, OlUserPropertyType type, object addToFolderFields, object displayFormat)
        {
            UserProperty p = new UserProperty { Name = name };
            Add(p);
            return p;
        }
    }

    public class UserProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>What mail and post items share: body, attachments, saving, moving and their window.</summary>
    public class OutlookItem
    {
        public event Action OpenEvent, AfterWriteEvent;
        internal MAPIFolder Folder;

        public string Subject { get; set; } = "";
        public string Body { get; set; } = "";
        public OlBodyFormat BodyFormat { get; set; } = OlBodyFormat.olFormatPlain;
        public string MessageClass { get; set; }
        public string EntryID { get; private set; }
        public Attachments Attachments { get; } = new Attachments();
        public object Parent { get { return Folder; } }

        private _Application App { get { return HostProgram.Application; } }

        public void Display(object modal = null) { App.Display(this, modal is bool && (bool)modal); }
        public Inspector GetInspector { get { return App.FindInspector(this) ?? new Inspector(App, this); } }

        public void Close(OlInspectorClose saveMode)
        {
            Inspector insp = App.FindInspector(this);
            if (insp != null)
                App.CloseInspector(insp);
        }

        /// <summary>Write, then AfterWrite; an unsaved item joins its folder and gets its EntryID.</summary>
        public void Save()
        {
            if (EntryID == null)
            {
                Folder = Folder ?? App.Session.GetDefaultFolder(OlDefaultFolders.olFolderDrafts);
                EntryID = Folder.Store.NewEntryID();
                Folder.Items.List.Add(this);
            }
            AfterWriteEvent?.Invoke();
        }

        public object Move(MAPIFolder destFldr)
        {
            Remove();
            Folder = destFldr;
            Folder.Items.List.Add(this);
            return this;
        }

        public void Delete()
        {
            Close(OlInspectorClose.olDiscard);
            Remove();
            EntryID = null;
        }

        private void Remove()
        {
            if (Folder != null && Folder.Items.List.Remove(this))
                Folder.RaiseItemRemove(this);
        }

        /// <summary>The editor's save: what Word's InsertFile reads back.</summary>
        public void SaveAs(string path, object type) { File.WriteAllText(path, Body); }

        internal void RaiseOpen() { OpenEvent?.Invoke(); }
        internal void DropSinks() { OpenEvent = null; AfterWriteEvent = null; }
    }

    public class PostItem : OutlookItem
    {
        public FormDescription FormDescription { get; } = new FormDescription();
    }

    public class FormDescription
    {
        public string Name { get; set; }
        public void PublishForm(OlFormRegistry registry, object folder) { ((MAPIFolder)folder).Forms.Add("IPM.Post." + Name); }
    }

    public class _MailItem : OutlookItem
    {
        public string To { get; set; } = "";
        public string CC { get; set; } = "";
        public string BCC { get; set; } = "";
        public string SenderName { get; set; }
        public string SenderEmailAddress { get; set; }
        public string SenderEmailType { get; set; }
        public string ReplyRecipientNames { get; set; } = "";
        public bool Sent { get; set; }
        public Recipients Recipients { get { return new Recipients(To + ";" + CC + ";" + BCC); } }

        private string From { get { return SenderName + " <" + SenderEmailAddress + ">"; } }

        public MailItem Reply() { return Respond("RE: ", From, ""); }

        public MailItem ReplyAll()
        {
            string others = string.Join("; ", new Recipients(To).Where(r => r.Address != HostProgram.UserAddress).Select(r => r.Text));
            return Respond("RE: ", others.Length == 0 ? From : From + "; " + others, CC);
        }

        public MailItem Forward()
        {
            MailItem m = Respond("FW: ", "", "");
            foreach (Attachment a in Attachments)
                m.Attachments.Add(a);
            return m;
        }

        private MailItem Respond(string prefix, string to, string cc)
        {
            MailItem m = new MailItem { MessageClass = "IPM.Note", To = to, CC = cc, Subject = prefix + Subject };
            m.Body = "\r\n\r\n-----Original Message-----\r\nFrom: " + From + "\r\nSubject: " + Subject + "\r\n\r\n" + Body;
            return m;
        }

        /// <summary>ItemSend, then the item goes to Sent Items and its window closes.</summary>
        public void Send()
        {
            if (!HostProgram.Application.RaiseItemSend(this))
                return;
            Close(OlInspectorClose.olDiscard);
            Sent = true;
            SenderName = HostProgram.UserName;
            SenderEmailAddress = HostProgram.UserAddress;
            Move(HostProgram.Application.Session.GetDefaultFolder(OlDefaultFolders.olFolderSentMail));
        }
    }

    public class MailItem : _MailItem { }

    public class Attachments : IEnumerable
    {
        private readonly List<Attachment> _list = new List<Attachment>();

        public int Count { get { return _list.Count; } }
        public Attachment this[object index] { get { return _list[(int)index - 1]; } }
        public IEnumerator GetEnumerator() { return _list.ToList().GetEnumerator(); }

        /// <summary>Copies the file's bytes; the display name defaults to the file name.</summary>
        public Attachment Add(object source, object type, object position, object displayName)
        {
            string path = (string)source;
            string name = path.Substring(path.LastIndexOfAny(new[] { '/', '\\' }) + 1);
            return Add(new Attachment(this, name, displayName as string ?? name, File.ReadAllBytes(path)));
        }

        internal Attachment Add(Attachment a)
        {
            Attachment copy = new Attachment(this, a.FileName, a.DisplayName, a.Data);
            _list.Add(copy);
            return copy;
        }

        internal void Remove(Attachment a) { _list.Remove(a); }
    }

    public class Attachment
    {
        private readonly Attachments _parent;
        public readonly byte[] Data;
        internal Attachment(Attachments parent, string fileName, string displayName, byte[] data)
        {
            _parent = parent;
            FileName = fileName;
            DisplayName = displayName;
            Data = data;
        }

        public string FileName { get; private set; }
        public string DisplayName { get; set; }
        public void SaveAsFile(string path) { File.WriteAllBytes(path, Data); }
        public void Delete() { _parent.Remove(this); }
    }

    /// <summary>Recipients parsed from "Name &lt;address&gt;; address" text.</summary>
    public class Recipients : List<Recipient>
    {
        public Recipients(string text)
        {
            foreach (string part in (text ?? "").Split(';'))
                if (part.Trim().Length > 0)
                    Add(new Recipient(part.Trim()));
        }

        public new Recipient this[int index] { get { return base[index - 1]; } }
        public bool ResolveAll() { return true; }
    }

    public class Recipient
    {
        internal readonly string Text;
        internal Recipient(string text)
        {
            Text = text;
            int lt = text.IndexOf('<');
            Name = lt > 0 ? text.Substring(0, lt).Trim() : text;
            Address = lt >= 0 ? text.Substring(lt + 1).TrimEnd('>', ' ') : text;
            AddressEntry = new AddressEntry { Name = Name, Address = Address };
        }

        public string Name { get; private set; }
        public string Address { get; private set; }
        public AddressEntry AddressEntry { get; private set; }
    }

    public class AddressEntry
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string Type { get; set; } = "SMTP";
        public OlDisplayType DisplayType { get; set; } = OlDisplayType.olUser;
    }

    /// <summary>Select Names: answers the names the host was told (names a; b), once.</summary>
    public class SelectNamesDialog
    {
        private readonly OutlookStore _store;
        internal SelectNamesDialog(OutlookStore store) { _store = store; Recipients = new Recipients(""); }

        public bool AllowMultipleSelection { get; set; }
        public OlRecipientSelectors NumberOfRecipientSelectors { get; set; }
        public Recipients Recipients { get; private set; }

        public bool Display()
        {
            Recipients = new Recipients(_store.NextNames);
            _store.NextNames = null;
            return Recipients.Count > 0;
        }
    }

    /// <summary>The running stand-in Outlook and its user, for the items that act through it.</summary>
    public static class HostProgram
    {
        public static _Application Application;
        /// <summary>Where Outlook reports an add-in's failure (the host prints it).</summary>
        public static Action<string> Report = s => { };
        public const string UserName = "Pat Jones";
        public const string UserAddress = "pat@example.com";
    }
}
