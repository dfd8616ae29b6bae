// Written for this build from their callers (the drive plug-ins' parameter, firmware and trace files derive from these):
// the first commit holds no declaration. A template knows the document classes of each file version: it reads the
// version at the start of a file and lets a new document of that version's class read the file.
using System;
using System.Collections.Generic;
using System.IO;

namespace Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement
{
    /// <summary>A file of a drive plug-in in one of its versions: read from and written to a stream.</summary>
    public abstract class Document
    {
        /// <summary>The file version the document reads and writes.</summary>
        public object Version { get; private set; }

        protected void SetVersion(object version)
        {
            Version = version;
        }

        public abstract void OpenDocument(Stream stream);

        public virtual void OpenDocument(Stream stream, string path)
        {
            OpenDocument(stream);
        }

        public abstract void Save(Stream stream);

        /// <summary>Writes the document into the file (replacing it).</summary>
        public void Save(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                Save(stream);
            }
        }
    }

    /// <summary>Opens a file as the document of its version.</summary>
    public abstract class DocumentTemplate
    {
        private readonly List<KeyValuePair<object, Type>> documents = new List<KeyValuePair<object, Type>>();

        /// <summary>Documents of the version are of the prototype's class.</summary>
        protected void RegisterDocument(object version, Document prototype)
        {
            documents.Add(new KeyValuePair<object, Type>(version, prototype.GetType()));
        }

        /// <summary>The version of the file in the stream (the stream is left where the document starts reading).</summary>
        protected abstract object ExtractVersion(Stream stream);

        public Document OpenDocument(Stream stream)
        {
            return OpenDocument(stream, null);
        }

        /// <summary>Reads the file as a new document of its version's class; a version no class is registered for is refused.</summary>
        public Document OpenDocument(Stream stream, string path)
        {
            object version = ExtractVersion(stream);
            foreach (KeyValuePair<object, Type> document in documents)
            {
                if (!document.Key.Equals(version)) continue;
                var opened = (Document)Activator.CreateInstance(document.Value);
                opened.OpenDocument(stream, path);
                return opened;
            }
            throw new DocumentException("Unknown document version " + version);
        }
    }
}
