using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Microsoft.Office.Interop.Outlook;
using OutlookHost;

namespace MessageAssist.Tests
{
    /// <summary>
    /// Starts the stand-in Outlook with the add-in in a fresh data folder, as the host program does,
    /// and drives it with the host's commands.
    /// </summary>
    public abstract class HostTest : IDisposable
    {
        protected readonly Host Host;
        protected readonly string Data;
        protected readonly string Files;
        protected readonly string Started;

        protected HostTest() : this("14.0.0.4760") { }

        protected HostTest(string version)
        {
            string root = Path.Combine(Path.GetTempPath(), "ma-tests", Guid.NewGuid().ToString("N"));
            Files = Directory.CreateDirectory(Path.Combine(root, "in")).FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", root);
            // Mono's Open File dialog starts on the desktop folder and refuses Open when that is missing.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Files);
            Data = Path.Combine(root, "Quaroro Software", "Message Assist");
            Host = new Host(version);
            Started = Host.Start();
        }

        public void Dispose() { Host.Run("quit"); }

        protected string Run(params string[] lines)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string line in lines)
                sb.Append(Host.Run(line));
            return sb.ToString();
        }

        /// <summary>Repeats a command until its output holds the text (timers of the add-in run meanwhile).</summary>
        protected string WaitFor(string command, string text)
        {
            string output = "";
            for (int i = 0; i < 50 && !output.Contains(text); i++)
            {
                Thread.Sleep(100);
                output = Host.Run(command);
            }
            return output;
        }

        protected string TempFile(string name, string text)
        {
            string path = Path.Combine(Files, name);
            File.WriteAllText(path, text);
            return path;
        }

        protected OutlookItem Item { get { return (OutlookItem)Host.App.ActiveInspector().CurrentItem; } }
        protected MailItem Mail { get { return (MailItem)Item; } }

        /// <summary>A message from John Smith arrives and is opened.</summary>
        protected void OpenMail(params string[] attachments)
        {
            Run("mail John Smith <john@example.com> | Hello | Can we meet? | " + string.Join(",", attachments), "open 1");
        }

        /// <summary>From the open message: a new article with the text, saved after the clicks on its ribbon.</summary>
        protected void SaveArticle(string name, string text, params string[] clicks)
        {
            Run("click New from Message", "set Subject " + name, "select all", "type " + text);
            Run(clicks);
            Run("save", "close");
        }

        protected static MsgAssistReply Reply(string name)
        {
            MsgAssistReply r = new MsgAssistReply();
            r.Where.ReplyName.Value = name;
            r.Query.Load();
            return r;
        }
    }
}
