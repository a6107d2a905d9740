// Starts the stand-in Outlook with the add-in and reads commands from standard input, one per line.
using System;

namespace OutlookHost
{
    public static class Program
    {
        /// <summary>OutlookHost.exe [--version 14.0.0.4760]</summary>
        public static int Main(string[] args)
        {
            int v = Array.IndexOf(args, "--version");
            Host host = new Host(v >= 0 && v + 1 < args.Length ? args[v + 1] : "14.0.0.4760", "MessageAssist.dll", Console.Out);
            host.Start();
            string line;
            while (!host.Quit && (line = Console.ReadLine()) != null)
                if (line.Trim().Length > 0)
                    host.Run(line);
            return 0;
        }
    }
}
