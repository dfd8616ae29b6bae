namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    using System;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// Writes the messages of a long run (the parameter file creation) into a log file in a folder: the file name is
    /// FileFormat with the start time, each line MessageFormat with the time and the message. Each message is also
    /// announced through MessageWritten.
    /// </summary>
    public class LogWriter
    {
        private readonly string folder;
        private readonly DateTime started = DateTime.Now;

        public LogWriter(string folder)
        {
            this.folder = folder;
            FileFormat = "log_{0:yyyyMMdd_HHmmss}.log";
            MessageFormat = "{0:G}: {1}";
        }

        /// <summary>The file name; {0} is the time the writer was created.</summary>
        public string FileFormat { get; set; }

        /// <summary>A line of the file; {0} is the time of the message, {1} the message.</summary>
        public string MessageFormat { get; set; }

        /// <summary>The log file.</summary>
        public string FileName
        {
            get { return Path.Combine(folder, MakeValidFileName(string.Format(CultureInfo.CurrentCulture, FileFormat, started))); }
        }

        public event EventHandler<LogWriterEventArgs> MessageWritten;

        public void WriteMessage(string message)
        {
            DateTime time = DateTime.Now;
            File.AppendAllText(FileName, string.Format(CultureInfo.CurrentCulture, MessageFormat, time, message) + Environment.NewLine);
            EventHandler<LogWriterEventArgs> handler = MessageWritten;
            if (handler != null) handler(this, new LogWriterEventArgs(time, message));
        }

        private static string MakeValidFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '-');
            return name;
        }
    }
}
