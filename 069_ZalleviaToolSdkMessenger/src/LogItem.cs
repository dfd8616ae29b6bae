/*
 * Holds call-site details recorded with a message: its arguments, caller member name, source path,
 * bare file name and line number. ParentName starts empty and can be set only inside the assembly.
 */
namespace Zallevia.Tool.Sdk.Messenger
{
    using System;
    using System.IO;

    using Zallevia.Tool.Sdk.Messenger.Interfaces;

    internal class LogItem : IDisposable
    {
        public LogItem(IMessageArgs messageArgs, string memberName, string filePath, int lineNumber)
        {
            MessageArgs = messageArgs;
            ParentName = string.Empty;
            MemberName = memberName;
            FilePath = filePath;

            // GetFileName keeps the text after the last separator, so src/A.cs gives A.cs; a
            // malformed path that throws ArgumentException leaves File empty.
            try
            {
                File = Path.GetFileName(filePath);
            }
            catch (ArgumentException)
            {
                File = string.Empty;
            }

            LineNumber = lineNumber;
        }

        ~LogItem()
        {
            this.Dispose(false);
        }

        public IMessageArgs MessageArgs { get; private set; }

        public string ParentName { get; internal set; }

        public string MemberName { get; private set; }

        public string FilePath { get; private set; }

        public string File { get; private set; }

        public int LineNumber { get; private set; }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only an explicit Dispose call clears the references; the finalizer passes false and
        /// leaves them as they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                MessageArgs = null;
                ParentName = null;
                MemberName = null;
                FilePath = null;
                File = null;
            }
        }
    }
}
