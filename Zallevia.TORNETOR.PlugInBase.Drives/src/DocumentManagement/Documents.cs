// The drive plug-ins' parameter, firmware and trace files derive from these. A template knows the document type of each
// version; the manager opens through it.
using System;
using System.Collections;
using System.IO;
using Zallevia.Common.Logging;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement
{
    /// <summary>A document a plug-in reads from and writes to a stream, in the version its template found.</summary>
    public abstract class Document
    {
        /// <summary>The version the document was read in.</summary>
        public object Version { get; private set; }

        /// <summary>The file the document was read from (null for a stream only).</summary>
        public string Path { get; private set; }

        protected void SetVersion(object version)
        {
            Version = version;
        }

        public abstract void OpenDocument(Stream stream);

        public virtual void OpenDocument(Stream stream, string path)
        {
            Path = path;
            OpenDocument(stream);
        }

        /// <summary>Writes the document to the file (created or replaced).</summary>
        public void Save(string path)
        {
            using (var stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                Save(stream);
            }
            Path = path;
        }

        /// <summary>Writes the document; a document that is only read does not.</summary>
        public virtual void Save(Stream stream)
        {
            throw new NotSupportedException("The document " + GetType().Name + " is only read.");
        }
    }

    /// <summary>A document is of a version its template does not know.</summary>
    [Serializable]
    public class UnknownDocumentVersionException : DocumentException
    {
        public UnknownDocumentVersionException(string message)
            : base(message)
        {
        }
    }

    /// <summary>Opens a file as the document of its version.</summary>
    public abstract class DocumentTemplate
    {
        private readonly Hashtable documents = new Hashtable();

        /// <summary>A document of each version registered, by version.</summary>
        protected Hashtable Documents
        {
            get { return documents; }
        }

        /// <summary>Registers the document type (of the given instance) for a version.</summary>
        protected void RegisterDocument(object version, Document document)
        {
            documents[version] = document;
        }

        /// <summary>The version number at the start of the stream (the stream is set back to its start).</summary>
        protected abstract object ExtractVersion(Stream stream);

        /// <summary>A new document of the type registered for the version.</summary>
        protected virtual Document GetDocument(object version)
        {
            if (version == null || !documents.Contains(version))
            {
                throw new UnknownDocumentVersionException("Version " + version + " is not registered.");
            }
            return (Document)Activator.CreateInstance(documents[version].GetType());
        }

        public virtual Document OpenDocument(Stream stream)
        {
            Document document = GetDocument(ExtractVersion(new UnclosedStream(stream)));
            document.OpenDocument(stream);
            return document;
        }

        public virtual Document OpenDocument(Stream stream, string path)
        {
            Document document = GetDocument(ExtractVersion(new UnclosedStream(stream)));
            document.OpenDocument(stream, path);
            return document;
        }

        /// <summary>
        /// The stream as the version reader gets it: a reader it disposes (the CMAX's trace templates' do) leaves it open
        /// for the document that reads it next.
        /// </summary>
        private sealed class UnclosedStream : Stream
        {
            private readonly Stream inner;

            public UnclosedStream(Stream inner)
            {
                this.inner = inner;
            }

            public override bool CanRead { get { return inner.CanRead; } }
            public override bool CanSeek { get { return inner.CanSeek; } }
            public override bool CanWrite { get { return false; } }
            public override long Length { get { return inner.Length; } }

            public override long Position
            {
                get { return inner.Position; }
                set { inner.Position = value; }
            }

            public override void Flush()
            {
            }

            public override int Read(byte[] buffer, int offset, int count)
            {
                return inner.Read(buffer, offset, count);
            }

            public override long Seek(long offset, SeekOrigin origin)
            {
                return inner.Seek(offset, origin);
            }

            public override void SetLength(long value)
            {
                throw new NotSupportedException();
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                throw new NotSupportedException();
            }
        }
    }

    /// <summary>Opens the documents of one kind through its template; logs what it could not read.</summary>
    public class DocumentManager
    {
        public static readonly ILogger logger = LoggerFactory.GetLogger(typeof(DocumentManager).FullName);

        public DocumentTemplate Template { get; protected set; }
    }
}
