// Written for this build from their callers (the drive plug-ins' parameter, firmware and trace files derive from these):
// the first commit holds no declaration.
using System;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement
{
    /// <summary>A document a plug-in reads from and writes to a stream.</summary>
    public abstract class Document
    {
        public abstract void OpenDocument(Stream stream);

        public virtual void OpenDocument(Stream stream, string path)
        {
            OpenDocument(stream);
        }

        public abstract void Save(Stream stream);
    }

    /// <summary>Opens the documents of one kind (its file type) from a stream: the document registered for the version in the stream.</summary>
    public abstract class DocumentTemplate
    {
        /// <summary>The version number at the start of the stream (the stream is set back to its start).</summary>
        protected abstract object ExtractVersion(Stream stream);
    }
}
