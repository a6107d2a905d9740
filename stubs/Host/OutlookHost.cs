// The stand-in host program: plays Outlook for the add-in. It creates the stand-in Outlook, creates the
// add-in module by its ProgId, connects it as Add-in Express would and raises Startup, then carries out
// typed commands (what Outlook or its user does) on a Windows Forms UI thread. A command that opens a
// modal window leaves the next commands free to act on that window. Tests drive the add-in through it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AddinExpress.MSO;
using Microsoft.Office.Interop.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;

namespace OutlookHost
{
    public class Host
    {
        private static Control _ui;
        private static readonly Stack<Form[]> _running = new Stack<Form[]>();
        private readonly StringBuilder _out = new StringBuilder();
        private readonly TextWriter _echo;
        private readonly string _addinFile;
        private readonly string _version;

        public readonly OutlookStore Store = new OutlookStore();
        public Application App { get; private set; }
        public ADXAddinModule Module { get; private set; }
        public bool Quit { get; private set; }

        public Host(string version = "14.0.0.4760", string addinFile = "MessageAssist.dll", TextWriter echo = null)
        {
            _version = version;
            _addinFile = addinFile;
            _echo = echo;
            StartUiThread();
        }

        /// <summary>Starts Outlook with the add-in; returns what it printed.</summary>
        public string Start() { return Run("restart"); }

        /// <summary>Carries out one command line and returns what it printed, once it has finished or waits in a modal window.</summary>
        public string Run(string line)
        {
            int from;
            lock (_out)
                from = _out.Length;
            bool started = false, done = false;
            _ui.BeginInvoke((MethodInvoker)delegate
            {
                started = true;
                _running.Push(OpenForms());
                try { Execute(line.Trim()); }
                catch (System.Exception ex) { Print("error: " + (ex.InnerException ?? ex).Message); }
                finally { _running.Pop(); done = true; Wake(); }
            });
            Settle(() => started);
            if (!done)
            {
                Thread.Sleep(300);
                Settle(() => true);
            }
            lock (_out)
                return _out.ToString(from, _out.Length - from);
        }

        /// <summary>
        /// Waits until the UI thread is idle: no command runs, or the innermost one waits in a modal
        /// window that it opened and that is still open.
        /// </summary>
        private static void Settle(Func<bool> ready)
        {
            do
                Thread.Sleep(10);
            while (!(bool)_ui.Invoke((Func<bool>)(() => ready() && (_running.Count == 0 || OpenForms().Any(f => f.Modal && f.Visible
                && f.DialogResult == DialogResult.None && !_running.Peek().Contains(f))))));
        }

        /// <summary>
        /// Mono runs a BeginInvoke inside the message wait without returning to the modal loop, so a
        /// dialog hidden by the command would wait for the next message; a one-shot timer sends it one.
        /// </summary>
        private static void Wake()
        {
            System.Windows.Forms.Timer wake = new System.Windows.Forms.Timer { Interval = 1 };
            wake.Tick += (s, e) => wake.Dispose();
            wake.Start();
        }

        private static Form[] OpenForms() { return System.Windows.Forms.Application.OpenForms.Cast<Form>().ToArray(); }

        private static void StartUiThread()
        {
            if (_ui != null)
                return;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread t = new Thread(() =>
            {
                System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                System.Windows.Forms.Application.ThreadException += (s, e) => HostProgram.Report("error: " + e.Exception.Message);
                _ui = new Control();
                _ui.CreateControl();
                ready.Set();
                System.Windows.Forms.Application.Run();
            });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            ready.WaitOne();
        }

        private void Print(string text)
        {
            lock (_out)
                _out.AppendLine(text);
            if (_echo != null)
                _echo.WriteLine(text);
        }

        private Inspector Active { get { return App == null ? null : App.ActiveInspector(); } }
        private OutlookItem ActiveItem
        {
            get
            {
                if (Active == null)
                    throw new InvalidOperationException("no item is open");
                return (OutlookItem)Active.CurrentItem;
            }
        }

        private void Execute(string line)
        {
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp);
            string arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            switch (cmd)
            {
                case "restart": Restart(); break;
                case "quit": Stop(); Quit = true; Print("Outlook quit"); break;
                case "mail": Mail(arg); break;
                case "items": Items(arg); break;
                case "folders": foreach (MAPIFolder f in Store.AllFolders()) Print(FolderPath(f)); break;
                case "open": Open(arg); break;
                case "compose": ((OutlookItem)Store.FindFolder("Drafts", false).Items.Add("IPM.Note")).Display(false); Print("opened: " + Active.Caption); break;
                case "ribbon": Ribbon(); break;
                case "click": Click(arg); break;
                case "set": SetField(arg); break;
                case "delete": ItemAt(arg).Delete(); Print("deleted"); break;
                case "show": Show(); break;
                case "select": Select(arg); break;
                case "type": Editor.Application.Selection.Text = arg; Editor.Application.Selection.SetRange(Editor.Application.Selection.End, Editor.Application.Selection.End); Print("typed"); break;
                case "save": ActiveItem.Save(); Print("saved"); break;
                case "close": App.CloseInspector(Active); Print("closed"); break;
                case "send": ((MailItem)ActiveItem).Send(); Print("sent"); break;
                case "pickfolder": Store.NextPickFolder = arg; Print("PickFolder will answer " + arg); break;
                case "names": Store.NextNames = arg; Print("Select Names will answer " + arg); break;
                case "form": Describe(Top()); break;
                case "do": Do(arg, false); break;
                case "dbl": Do(arg, true); break;
                default: Print("unknown command: " + cmd); break;
            }
        }

        private void Restart()
        {
            Stop();
            App = new Application(Store);
            HostProgram.Application = App;
            HostProgram.Report = Print;
            // Outlook finds COM add-ins through their registration; this host instead loads the
            // add-in file from its own directory and takes the first ProgId-marked subclass of
            // ADXAddinModule.
            Assembly addin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, _addinFile));
            Type type = addin.GetTypes().First(t => t.GetCustomAttributes(typeof(System.Runtime.InteropServices.ProgIdAttribute), false).Length > 0 && t.IsSubclassOf(typeof(ADXAddinModule)));
            Module = (ADXAddinModule)Activator.CreateInstance(type);
            Print("Outlook " + _version + " loads " + type.FullName);
            Module.Connect(App, _version);
            Print("Startup ran");
        }

        private void Stop()
        {
            if (Module == null)
                return;
            Module.Disconnect();
            Store.DropSinks();
            foreach (Form f in OpenForms())
                if (f.Visible || f is Inspector)
                    f.Close();
            Module.Dispose();
            Module = null;
        }

        /// <summary>mail Name &lt;addr&gt; | subject | body [| file1,file2]: a received message in the Inbox.</summary>
        private void Mail(string arg)
        {
            string[] p = arg.Split('|').Select(s => s.Trim()).ToArray();
            Recipients from = new Recipients(p[0]);
            MailItem m = (MailItem)Store.FindFolder("Inbox", false).Items.Add("IPM.Note");
            m.SenderName = from[1].Name;
            m.SenderEmailAddress = from[1].Address;
            m.SenderEmailType = "SMTP";
            m.To = HostProgram.UserName + " <" + HostProgram.UserAddress + ">";
            m.Subject = p.Length > 1 ? p[1] : "";
            m.Body = p.Length > 2 ? p[2].Replace("\\n", "\r\n") : "";
            m.Sent = true;
            foreach (string file in (p.Length > 3 ? p[3] : "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                m.Attachments.Add(file.Trim(), OlAttachmentType.olByValue, 1, Path.GetFileName(file.Trim()));
            m.Save();
            Print("received: " + m.Subject);
        }

        private MAPIFolder Folder(string path)
        {
            MAPIFolder f = Store.FindFolder(path.Length == 0 ? "Inbox" : path, false);
            if (f == null)
                throw new ArgumentException("no folder " + path);
            return f;
        }

        /// <summary>"N [folder path]": the Nth item of the folder (Inbox by default).</summary>
        private OutlookItem ItemAt(string arg)
        {
            int sp = arg.IndexOf(' ');
            MAPIFolder f = Folder(sp < 0 ? "" : arg.Substring(sp + 1).Trim());
            return (OutlookItem)f.Items[int.Parse(sp < 0 ? arg : arg.Substring(0, sp))];
        }

        private void Items(string path)
        {
            int n = 0;
            foreach (OutlookItem i in Folder(path).Items)
                Print(++n + "  " + i.MessageClass + "  " + i.Subject);
            if (n == 0)
                Print("(no items)");
        }

        private static string FolderPath(MAPIFolder f)
        {
            MAPIFolder parent = f.Parent as MAPIFolder;
            return (parent == null ? "" : FolderPath(parent)) + "\\" + f.Name;
        }

        private void Open(string arg)
        {
            ItemAt(arg).Display(false);
            Print("opened: " + Active.Caption);
        }

        private ADXRibbons RibbonType
        {
            get
            {
                OutlookItem item = ActiveItem;
                if (item is PostItem)
                    return item.EntryID != null && !Active.EditMode ? ADXRibbons.msrOutlookPostRead : ADXRibbons.msrOutlookPostCompose;
                return ((MailItem)item).Sent ? ADXRibbons.msrOutlookMailRead : ADXRibbons.msrOutlookMailCompose;
            }
        }

        private IEnumerable<ADXRibbonControl> Shown(IEnumerable<ADXRibbonControl> controls)
        {
            return controls.Where(c => c.Visible && (c.Ribbons & RibbonType) != 0);
        }

        private void Ribbon()
        {
            if (Active == null)
            {
                foreach (ADXCommandBarButton b in Module.Parts<ADXCommandBarButton>())
                    Print("command bar: " + b.Caption + (b.Enabled ? "" : " (disabled)"));
                return;
            }
            Print("ribbon: " + RibbonType);
            foreach (ADXRibbonControl tab in Shown(Module.Parts<ADXRibbonTab>()))
            {
                Print("tab " + tab.Caption);
                foreach (ADXRibbonControl group in Shown(tab.Controls))
                {
                    Print("  group " + group.Caption);
                    foreach (ADXRibbonControl c in Shown(group.Controls))
                        Print("    " + c.Caption + " [" + c.GetType().Name.Substring(9) + "]" + (c.Enabled ? "" : " (disabled)") + (c.Pressed ? " (pressed)" : ""));
                }
            }
        }

        private class RibbonControl : IRibbonControl
        {
            public string Id { get; set; }
            public object Context { get; set; }
        }

        /// <summary>click Caption, or click Menu &gt; Item: the user clicks a control of the active window's ribbon (or the command bar).</summary>
        private void Click(string arg)
        {
            string[] path = arg.Split('>').Select(s => s.Trim()).ToArray();
            if (Active == null)
            {
                ADXCommandBarButton b = Module.Parts<ADXCommandBarButton>().First(x => x.Caption == path[0]);
                Print(b.Enabled ? "clicked " + b.Caption : b.Caption + " is disabled");
                if (b.Enabled)
                    b.PerformClick();
                return;
            }
            ADXRibbonControl c = Shown(Module.Parts<ADXRibbonTab>()).SelectMany(t => Shown(t.Controls)).SelectMany(g => Shown(g.Controls))
                .FirstOrDefault(x => x.Caption == path[0]);
            if (c == null || !c.Enabled)
            {
                Print(c == null ? "no control " + path[0] : path[0] + " is disabled");
                return;
            }
            RibbonControl rc = new RibbonControl { Id = c.Id, Context = Active };
            if (path.Length > 1)
            {
                List<ADXRibbonControl> items = c is ADXRibbonGallery ? ((ADXRibbonGallery)c).Items.Cast<ADXRibbonControl>().ToList() : ((ADXRibbonMenu)c).Open();
                ADXRibbonButton item = items.OfType<ADXRibbonButton>().FirstOrDefault(x => x.Caption == path[1]);
                if (item == null)
                {
                    Print("menu " + path[0] + " has: " + string.Join(", ", items.Select(x => x.Caption)));
                    return;
                }
                Print("clicked " + path[0] + " > " + path[1]);
                rc.Id = item.Id;
                if (c is ADXRibbonGallery)
                    ((ADXRibbonGallery)c).Select(rc, item);
                else
                    item.Click(rc);
                return;
            }
            Print("clicked " + c.Caption);
            if (c.IdMso == "ReviseContents")
            {
                Active.EditMode = true;
                App.Activate(Active);
            }
            else if (c is ADXRibbonButton)
                ((ADXRibbonButton)c).Click(rc);
        }

        private void SetField(string arg)
        {
            int sp = arg.IndexOf(' ');
            string field = sp < 0 ? arg : arg.Substring(0, sp);
            ActiveItem.GetType().GetProperty(field).SetValue(ActiveItem, sp < 0 ? "" : arg.Substring(sp + 1));
            Print(field + " set");
        }

        private Microsoft.Office.Interop.Word.Document Editor { get { return (Microsoft.Office.Interop.Word.Document)Active.WordEditor; } }

        private void Select(string arg)
        {
            Microsoft.Office.Interop.Word.Selection sel = Editor.Application.Selection;
            int at = arg == "all" ? 0 : ActiveItem.Body.IndexOf(arg, StringComparison.Ordinal);
            if (at < 0)
                throw new ArgumentException("text not found: " + arg);
            sel.SetRange(at, arg == "all" ? ActiveItem.Body.Length : at + arg.Length);
            Print("selected: " + sel.Text);
        }

        private void Show()
        {
            OutlookItem i = ActiveItem;
            MailItem m = i as MailItem;
            Print("class: " + i.MessageClass);
            Print("subject: " + i.Subject);
            if (m != null)
            {
                Print("from: " + (m.SenderName == null ? "" : m.SenderName + " <" + m.SenderEmailAddress + ">"));
                Print("to: " + m.To);
                Print("cc: " + m.CC);
                Print("bcc: " + m.BCC);
            }
            Print("format: " + i.BodyFormat);
            Print("attachments: " + string.Join(", ", i.Attachments.Cast<Attachment>().Select(a => a.DisplayName + " (" + a.Data.Length + " bytes)")));
            Print("text: " + i.Body);
        }

        /// <summary>The topmost open window other than an inspector; else the active inspector's task pane.</summary>
        private Control Top()
        {
            Form f = OpenForms().LastOrDefault(x => x.Visible && !(x is Inspector));
            if (f != null)
                return f;
            ADXTaskPaneInstance pane = Module.TaskPanes.Select(p => p.Active).FirstOrDefault(p => p != null);
            if (pane == null)
                throw new InvalidOperationException("no window is open");
            return pane.Control;
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in All(child))
                    yield return d;
            }
        }

        private static IEnumerable<ToolStripItem> MenuItems(Control top)
        {
            return new[] { top }.Concat(All(top)).Where(c => c.ContextMenuStrip != null).SelectMany(c => c.ContextMenuStrip.Items.Cast<ToolStripItem>()).Where(t => t.Available);
        }

        private static string[] ListItems(Control c)
        {
            if (c is ListView)
                return ((ListView)c).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            if (c is ListBox)
                return ((ListBox)c).Items.Cast<object>().Select(o => o.ToString()).ToArray();
            if (c is ComboBox)
                return ((ComboBox)c).Items.Cast<object>().Select(o => o.ToString()).ToArray();
            return null;
        }

        private void Describe(Control top)
        {
            FieldInfo msg = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            Print("window: " + (top is Form ? top.Text : "task pane" + (top.Visible ? "" : " (hidden)")) + (msg == null ? "" : " | " + msg.GetValue(top)));
            foreach (Control c in All(top).Where(x => x.Visible))
            {
                string[] items = ListItems(c);
                CheckBox cb = c as CheckBox;
                Print("  " + c.Name + " (" + c.GetType().Name + "): " + c.Text + (c.Enabled ? "" : " [disabled]")
                    + (cb != null && cb.Checked ? " [checked]" : "") + (items == null ? "" : " {" + string.Join(", ", items) + "}"));
            }
            foreach (ToolStripItem t in MenuItems(top))
                Print("  menu " + t.Name + ": " + t.Text);
        }

        private static void Raise(object target, string method, EventArgs e)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        /// <summary>do Control [value] / dbl List item: sets text, chooses a list item, checks, clicks a button, link or menu item.</summary>
        private void Do(string arg, bool dbl)
        {
            Control top = Top();
            Control[] all = All(top).Where(x => x.Visible).ToArray();
            string name = arg, value = null;
            Control c = null;
            for (int sp = arg.Length; sp > 0 && c == null; sp = arg.LastIndexOf(' ', sp - 1))
            {
                name = arg.Substring(0, sp);
                value = sp < arg.Length ? arg.Substring(sp + 1) : null;
                c = all.FirstOrDefault(x => x.Name == name) ?? all.FirstOrDefault(x => x.Text == name)
                    ?? all.Where(x => x.GetType().Name == name).OrderBy(x => value != null && x is ComboBox && ((ComboBox)x).DropDownStyle == ComboBoxStyle.DropDownList ? 1 : 0).FirstOrDefault();
            }
            if (c == null)
            {
                ToolStripItem t = MenuItems(top).FirstOrDefault(x => x.Name == arg || x.Text == arg);
                if (t == null)
                    throw new ArgumentException("no control " + arg);
                Print("clicked menu " + t.Text);
                t.PerformClick();
                return;
            }
            if (!c.Enabled)
            {
                Print(name + " is disabled");
                return;
            }
            Print("do " + name + (value == null ? "" : " " + value));
            if (c is ListView)
            {
                ListView lv = (ListView)c;
                foreach (ListViewItem i in lv.Items)
                    i.Selected = i.Text == value;
                Raise(lv, dbl ? "OnDoubleClick" : "OnClick", EventArgs.Empty);
            }
            else if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDownList || c is ListBox)
            {
                object item = (c is ComboBox ? ((ComboBox)c).Items.Cast<object>() : ((ListBox)c).Items.Cast<object>()).First(o => o.ToString() == value);
                if (c is ComboBox) ((ComboBox)c).SelectedItem = item; else ((ListBox)c).SelectedItem = item;
                Raise(c, dbl ? "OnDoubleClick" : "OnClick", EventArgs.Empty);
            }
            else if (c is CheckBox)
                ((CheckBox)c).Checked = value == null ? !((CheckBox)c).Checked : bool.Parse(value);
            else if (c is LinkLabel)
                Raise(c, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(((LinkLabel)c).Links[0]));
            else if (c is Button)
                ((Button)c).PerformClick();
            else
                c.Text = value ?? "";
        }
    }
}
