using System;
using System.IO;

namespace MessageAssist
{
    /// <summary>
    /// Writes one line per message, "time LEVEL message", to a log file. Messages below
    /// LoggerLevel are dropped. Each line is appended and the file closed again at once, so a
    /// reader sees it right away; lines are written only between Start and Stop.
    /// </summary>
    public class EZLogger
    {
        public enum Level
        {
            Debug,
            Info,
            Error
        }

        private readonly object _lock = new object();
        private string _path;
        private bool _append;
        private bool _started;

        public EZLogger(string path, bool append, Level level)
        {
            _path = path;
            _append = append;
            LoggerLevel = level;
        }

        public Level LoggerLevel { get; set; }

        /// <summary>
        /// Creates the file, or empties it when the logger does not append.
        /// </summary>
        public void Start()
        {
            lock (_lock)
            {
                if (_append)
                    File.AppendAllText(_path, "");
                else
                    File.WriteAllText(_path, "");
                _started = true;
            }
        }

        public void Stop()
        {
            lock (_lock)
            {
                _started = false;
            }
        }

        public void Debug(string msg)
        {
            Write(Level.Debug, msg);
        }

        public void Info(string msg)
        {
            Write(Level.Info, msg);
        }

        public void Error(string msg)
        {
            Write(Level.Error, msg);
        }

        private void Write(Level level, string msg)
        {
            if (level < LoggerLevel)
                return;
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level.ToString().ToUpper().PadRight(5) + " " + msg + Environment.NewLine;
            lock (_lock)
            {
                if (_started)
                    File.AppendAllText(_path, line);
            }
        }
    }
}
