// Stand-in for the trace library Twi.Tracer, which cannot be had here: a small working
// replacement with only the members the program calls. One instance writes time-stamped lines
// to <path>/<prefix>_<yyyyMMdd>.log.
using System;
using System.IO;

namespace Twi.Tracer
{
    public class Tracer
    {
        private static readonly Tracer _current = new Tracer();
        private readonly object _lock = new object();
        private StreamWriter _writer;
        private string _path;
        private string _prefix;

        private Tracer()
        {
        }

        public static Tracer Current
        {
            get { return _current; }
        }

        /// <summary>
        /// Opens (appends to) today's trace file in path, creating the folder.
        /// </summary>
        public void Create(bool enabled, bool console, string path, string prefix, string exePath)
        {
            lock (_lock)
            {
                CloseAndCleanup();
                _path = path;
                _prefix = prefix;
                Directory.CreateDirectory(path);
                string file = Path.Combine(path, string.Format("{0}_{1:yyyyMMdd}.log", prefix, DateTime.Now));
                _writer = new StreamWriter(file, true);
                _writer.AutoFlush = true;
            }
            WriteTracePoint(string.Format("Trace started by {0}", exePath));
        }

        /// <summary>
        /// Appends a time-stamped line; dropped silently before Create.
        /// </summary>
        public void WriteTracePoint(string text)
        {
            lock (_lock)
            {
                if (_writer != null)
                {
                    _writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, text);
                }
            }
        }

        /// <summary>
        /// Deletes this prefix's trace files last written before now minus age.
        /// </summary>
        public void DeleteTracefilesOlderThan(TimeSpan age)
        {
            if (_path == null)
            {
                return;
            }
            foreach (string file in Directory.GetFiles(_path, _prefix + "_*.log"))
            {
                if (File.GetLastWriteTime(file) < DateTime.Now - age)
                {
                    File.Delete(file);
                }
            }
        }

        public void CloseAndCleanup()
        {
            lock (_lock)
            {
                if (_writer != null)
                {
                    _writer.Close();
                    _writer = null;
                }
            }
        }
    }
}
