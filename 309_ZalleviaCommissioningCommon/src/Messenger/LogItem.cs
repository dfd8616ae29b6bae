using System;
using System.IO;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.Common.Messenger
{
    internal sealed class LogItem : IDisposable
    {
        public LogItem(IMessageArgs messageArgs,
            string memberName,
            string filePath,
            int lineNumber)
        {
            MessageArgs = messageArgs;
            ParentName = string.Empty;
            MemberName = memberName;
            FilePath = filePath;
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

        public IMessageArgs MessageArgs { get; private set; }
        public string ParentName { get; internal set; }
        public string MemberName { get; private set; }
        public string FilePath { get; private set; }
        public string File { get; private set; }
        public int LineNumber { get; private set; }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        // ReSharper disable once InconsistentNaming
        ~LogItem()
        {
            Dispose(false);
        }

        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            MessageArgs = null;
            ParentName = null;
            MemberName = null;
            FilePath = null;
            File = null;
        }

        #endregion
    }
}
