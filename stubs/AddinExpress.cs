// Stand-in for Add-in Express (AddinExpress.MSO), the loader and ribbon/command-bar/task-pane framework
// that connects the add-in to Outlook; it does not run here. Only what the add-in uses: the module base,
// its controls and their events, Outlook application events, task panes, and item and folder event bases.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;

namespace AddinExpress.MSO
{
    [Flags]
    public enum ADXRibbons { msrOutlookMailRead = 1, msrOutlookMailCompose = 2, msrOutlookPostRead = 4, msrOutlookPostCompose = 8 }
    public enum ADXMsoBarPosition { adxMsoBarTop }
    public enum ADXMsoButtonStyle { adxMsoButtonIconAndCaption }
    public enum ADXRibbonXControlSize { Regular, Large }
    public enum ADXRibbonXItemSize { Normal, Large }
    public enum ADXCTPOutlookWindow { otwInspector }
    public enum ADXOfficeHostApp { ohaOutlook }

    public interface IRibbonControl
    {
        string Id { get; }
        object Context { get; }
    }

    public interface IRibbonUI { }

    public delegate void ADXClick_EventHandler(object sender);
    public delegate void ADXOlInspector_EventHandler(object sender, object inspector, string folderName);
    public delegate void ADXOlItemSend_EventHandler(object sender, ADXOlItemSendEventArgs e);
    public delegate void ADXRibbonOnAction_EventHandler(object sender, IRibbonControl control, bool pressed);
    public delegate void ADXRibbonOnActionSelected_EventHandler(object sender, IRibbonControl Control, string selectedId, int selectedIndex);
    public delegate void ADXRibbonCreateMenu_EventHandler(object sender, ADXRibbonCreateMenuEventArgs e);
    public delegate void ADXRibbonLoaded_EventHandler(object sender, IRibbonUI ribbon);

    public class ADXOlItemSendEventArgs : EventArgs
    {
        public ADXOlItemSendEventArgs(object item) { Item = item; }
        public object Item { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>The add-in module: Outlook loads it, and Connect/Disconnect play what Add-in Express does on load and quit.</summary>
    public class ADXAddinModule : Component
    {
        public object HostApplication { get; private set; }
        public string HostVersion { get; private set; }
        public string AddinName { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public List<ADXTaskPane> TaskPanes { get; } = new List<ADXTaskPane>();
        public event ADXRibbonLoaded_EventHandler OnRibbonLoaded;

        public virtual IContainer GetContainer() { return null; }
        public virtual void UninstallControls() { }
        /// <summary>
        /// Both are empty in this stub; in Add-in Express they register and unregister the add-in
        /// with Office, while here nothing is written.
        /// </summary>
        public static void ADXRegister(Type t) { }
        public static void ADXUnregister(Type t) { }

        public IEnumerable<T> Parts<T>() { return GetContainer().Components.OfType<T>(); }

        /// <summary>The built-in ReviseContents is enabled while a saved post is shown read-only.</summary>
        public bool GetRibbonControlEnabled(string idMso)
        {
            _Inspector insp = ((_Application)HostApplication).ActiveInspector();
            PostItem p = insp == null ? null : insp.CurrentItem as PostItem;
            return idMso == "ReviseContents" && p != null && p.EntryID != null && !insp.EditMode;
        }

        public void Connect(_Application app, string hostVersion)
        {
            HostApplication = app;
            HostVersion = hostVersion;
            foreach (ADXTaskPane pane in TaskPanes)
            {
                app.NewInspectorEvent += pane.AddInstance;
                app.InspectorCloseEvent += pane.RemoveInstance;
            }
            foreach (ADXOutlookAppEvents events in Parts<ADXOutlookAppEvents>())
                events.Connect(app);
            OnRibbonLoaded?.Invoke(this, null);
            foreach (ADXOutlookAppEvents events in Parts<ADXOutlookAppEvents>())
                events.RaiseStartup();
        }

        public void Disconnect()
        {
            foreach (ADXOutlookAppEvents events in Parts<ADXOutlookAppEvents>())
            {
                events.Disconnect((_Application)HostApplication);
                events.RaiseQuit();
            }
        }
    }

    public class ADXOutlookAppEvents : Component
    {
        public ADXOutlookAppEvents(IContainer container) { container.Add(this); }

        public event EventHandler Startup, Quit;
        public event ADXOlInspector_EventHandler NewInspector, InspectorActivate, InspectorClose;
        public event ADXOlItemSend_EventHandler ItemSend;

        internal void RaiseStartup() { Guard(() => { if (Startup != null) Startup(this, EventArgs.Empty); }); }
        internal void RaiseQuit() { Guard(() => { if (Quit != null) Quit(this, EventArgs.Empty); }); }

        /// <summary>An add-in's exception in an event is reported, as Add-in Express does; Outlook goes on.</summary>
        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception ex) { HostProgram.Report("add-in error: " + ex.Message); }
        }

        internal void Connect(_Application app)
        {
            app.NewInspectorEvent += OnNewInspector;
            app.InspectorActivateEvent += OnInspectorActivate;
            app.InspectorCloseEvent += OnInspectorClose;
            app.ItemSendEvent += OnItemSend;
        }

        internal void Disconnect(_Application app)
        {
            app.NewInspectorEvent -= OnNewInspector;
            app.InspectorActivateEvent -= OnInspectorActivate;
            app.InspectorCloseEvent -= OnInspectorClose;
            app.ItemSendEvent -= OnItemSend;
        }

        private static string FolderName(Inspector insp)
        {
            MAPIFolder f = ((OutlookItem)insp.CurrentItem).Parent as MAPIFolder;
            return f == null ? "" : f.Name;
        }

        private void OnNewInspector(Inspector insp) { Guard(() => { if (NewInspector != null) NewInspector(this, insp, FolderName(insp)); }); }
        private void OnInspectorActivate(Inspector insp) { Guard(() => { if (InspectorActivate != null) InspectorActivate(this, insp, FolderName(insp)); }); }
        private void OnInspectorClose(Inspector insp) { Guard(() => { if (InspectorClose != null) InspectorClose(this, insp, FolderName(insp)); }); }

        private void OnItemSend(object item, ItemSendArgs args)
        {
            ADXOlItemSendEventArgs e = new ADXOlItemSendEventArgs(item);
            Guard(() => { if (ItemSend != null) ItemSend(this, e); });
            args.Cancel = e.Cancel;
        }
    }

    /// <summary>A custom task pane: one instance per inspector, holding the control named by ControlProgID.</summary>
    public class ADXTaskPane : Component
    {
        private readonly List<ADXTaskPaneInstance> _instances = new List<ADXTaskPaneInstance>();
        public ADXTaskPane(IContainer container) { container.Add(this); }

        public string ControlProgID { get; set; }
        public ADXCTPOutlookWindow OutlookWindows { get; set; }
        public ADXOfficeHostApp SupportedApps { get; set; }
        public string Title { get; set; }
        public ADXTaskPaneInstance this[int index] { get { return _instances[index]; } }

        /// <summary>Shows or hides the pane of the active inspector.</summary>
        public bool Visible
        {
            get { ADXTaskPaneInstance i = Active; return i != null && i.Visible; }
            set { ADXTaskPaneInstance i = Active; if (i != null) i.Visible = value; }
        }

        public ADXTaskPaneInstance Active
        {
            get { return _instances.FirstOrDefault(i => i.Inspector == HostProgram.Application.ActiveInspector()); }
        }

        internal void AddInstance(Inspector insp)
        {
            Control ctl = (Control)Activator.CreateInstance(FindType(ControlProgID));
            ctl.Dock = DockStyle.Right;
            insp.Controls.Add(ctl);
            _instances.Add(new ADXTaskPaneInstance(insp, ctl));
        }

        internal void RemoveInstance(Inspector insp) { _instances.RemoveAll(i => i.Inspector == insp); }

        /// <summary>The class whose ProgId attribute, else full name, is the given ProgID.</summary>
        public static Type FindType(string progId)
        {
            foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                foreach (Type t in a.GetTypes())
                {
                    ProgIdAttribute p = (ProgIdAttribute)Attribute.GetCustomAttribute(t, typeof(ProgIdAttribute));
                    if ((p != null && p.Value == progId) || t.FullName == progId)
                        return t;
                }
            return null;
        }
    }

    public class ADXTaskPaneInstance
    {
        internal ADXTaskPaneInstance(Inspector insp, Control control)
        {
            Inspector = insp;
            Control = control;
        }

        public Inspector Inspector { get; private set; }
        public Control Control { get; private set; }
        public bool Visible { get { return Control.Visible; } set { Control.Visible = value; } }
    }

    /// <summary>Base of ribbon tabs, groups and controls; the host lists and clicks them.</summary>
    public class ADXRibbonControl : Component
    {
        public ADXRibbonControl() { }
        public ADXRibbonControl(IContainer container) { container.Add(this); }

        public string Caption { get; set; }
        public string Id { get; set; }
        public string IdMso { get; set; }
        public string ImageMso { get; set; }
        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXRibbons Ribbons { get; set; }
        public ADXRibbonXControlSize Size { get; set; }
        public string SuperTip { get; set; }
        public string KeyTip { get; set; }
        public bool Shared { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Pressed { get; set; }
        public List<ADXRibbonControl> Controls { get; } = new List<ADXRibbonControl>();
    }

    public class ADXRibbonTab : ADXRibbonControl { public ADXRibbonTab(IContainer container) : base(container) { } }
    public class ADXRibbonGroup : ADXRibbonControl { public ADXRibbonGroup(IContainer container) : base(container) { } }
    public class ADXRibbonMenuSeparator : ADXRibbonControl { public ADXRibbonMenuSeparator(IContainer container) : base(container) { } }

    public class ADXRibbonButton : ADXRibbonControl
    {
        public ADXRibbonButton() { }
        public ADXRibbonButton(IContainer container) : base(container) { }

        public bool ToggleButton { get; set; }
        public int Tag { get; set; }
        public event ADXRibbonOnAction_EventHandler OnClick;

        public void Click(IRibbonControl control)
        {
            if (ToggleButton)
                Pressed = !Pressed;
            if (OnClick != null)
                OnClick(this, control, Pressed);
        }
    }

    public class ADXRibbonCheckBox : ADXRibbonButton
    {
        public ADXRibbonCheckBox(IContainer container) : base(container) { ToggleButton = true; }
    }

    public class ADXRibbonMenu : ADXRibbonControl
    {
        public ADXRibbonMenu(IContainer container) : base(container) { }

        public bool Dynamic { get; set; }
        public ADXRibbonXItemSize ItemSize { get; set; }
        public event ADXRibbonCreateMenu_EventHandler OnCreate;

        /// <summary>A dynamic menu is built anew each time it opens.</summary>
        public List<ADXRibbonControl> Open()
        {
            if (!Dynamic)
                return Controls;
            ADXRibbonCreateMenuEventArgs e = new ADXRibbonCreateMenuEventArgs();
            if (OnCreate != null)
                OnCreate(this, e);
            return e.Controls;
        }
    }

    public class ADXRibbonCreateMenuEventArgs : EventArgs
    {
        internal readonly List<ADXRibbonControl> Controls = new List<ADXRibbonControl>();
        public void Clear() { Controls.Clear(); }
        public bool Contains(string id) { return Controls.Any(c => c.Id == id); }
        public void AddControl(ADXRibbonControl control) { Controls.Add(control); }
    }

    public class ADXRibbonGallery : ADXRibbonControl
    {
        public ADXRibbonGallery(IContainer container) : base(container) { }

        public int Rows { get; set; }
        public List<ADXRibbonButton> Items { get; } = new List<ADXRibbonButton>();
        public event ADXRibbonOnActionSelected_EventHandler OnAction;

        public void Select(IRibbonControl control, ADXRibbonButton item)
        {
            if (OnAction != null)
                OnAction(this, control, item.Id, Items.IndexOf(item));
        }
    }

    public class ADXOlExplorerCommandBar : Component
    {
        public ADXOlExplorerCommandBar(IContainer container) { container.Add(this); }

        public string CommandBarName { get; set; }
        public string CommandBarTag { get; set; }
        public ADXMsoBarPosition Position { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public List<ADXCommandBarButton> Controls { get; } = new List<ADXCommandBarButton>();
    }

    public class ADXCommandBarButton : Component
    {
        public ADXCommandBarButton(IContainer container) { container.Add(this); }

        public string Caption { get; set; }
        public string ControlTag { get; set; }
        public int Image { get; set; }
        public ImageList ImageList { get; set; }
        public Color ImageTransparentColor { get; set; }
        public ADXMsoButtonStyle Style { get; set; }
        public bool Temporary { get; set; }
        public int UpdateCounter { get; set; }
        public bool Enabled { get; set; } = true;
        public event ADXClick_EventHandler Click;

        public void PerformClick() { if (Click != null) Click(this); }
    }

    /// <summary>Outlook item events: the item raises Open and AfterWrite to the connected class.</summary>
    public class ADXOutlookItemEvents : IDisposable
    {
        private OutlookItem _item;
        public ADXOutlookItemEvents(ADXAddinModule module) { }

        public object ItemObj { get { return _item; } }

        /// <summary>
        /// The second argument is ignored in this stub; in Add-in Express it decides whether the
        /// event class releases the item's COM object when the connection is removed.
        /// </summary>
        public void ConnectTo(object item, bool eventClassReleasesComObject)
        {
            RemoveConnection();
            _item = item as OutlookItem;
            if (_item == null)
                return;
            _item.OpenEvent += RaiseOpen;
            _item.AfterWriteEvent += RaiseAfterWrite;
        }

        public void RemoveConnection()
        {
            if (_item == null)
                return;
            _item.OpenEvent -= RaiseOpen;
            _item.AfterWriteEvent -= RaiseAfterWrite;
            _item = null;
        }

        private void RaiseOpen() { ADXOutlookAppEvents.Guard(() => ProcessOpen(new ADXCancelEventArgs())); }
        private void RaiseAfterWrite() { ADXOutlookAppEvents.Guard(ProcessAfterWrite); }
        /// <summary>
        /// Only Open and AfterWrite reach overrides in this stub; the Add-in Express class also
        /// raises the item's other events, such as Close, Send and Write, through further Process
        /// methods.
        /// </summary>
        public virtual void ProcessOpen(ADXCancelEventArgs e) { }
        public virtual void ProcessAfterWrite() { }
        public void Dispose() { RemoveConnection(); }
    }

    /// <summary>Outlook folder events: the folder raises ItemRemove to the connected class.</summary>
    public class ADXOutlookFolderEvents : IDisposable
    {
        private MAPIFolder _folder;
        public ADXOutlookFolderEvents(ADXAddinModule module) { }

        public void ConnectTo(object folder, bool eventClassReleasesComObject)
        {
            RemoveConnection();
            _folder = (MAPIFolder)folder;
            _folder.ItemRemoveEvent += RaiseItemRemove;
        }

        public void RemoveConnection()
        {
            if (_folder == null)
                return;
            _folder.ItemRemoveEvent -= RaiseItemRemove;
            _folder = null;
        }

        private void RaiseItemRemove(object item) { ADXOutlookAppEvents.Guard(ProcessItemRemove); }
        /// <summary>
        /// Only ItemRemove is relayed in this stub; the Add-in Express class also offers
        /// ProcessItemAdd and ProcessItemChange for the folder's other item events.
        /// </summary>
        public virtual void ProcessItemRemove() { }
        public void Dispose() { RemoveConnection(); }
    }

    public class ADXCancelEventArgs : EventArgs { public bool Cancel { get; set; } }
}
