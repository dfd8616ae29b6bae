using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using JetBrains.Annotations;
using NHibernate;
using NHibernate.Linq;

namespace Zallevia.MyProjects.Datastore.Repositories
{
    /// <summary>   A file system blob storage. </summary>
    public class FileSystemBlobStorage : IBlobStorage
    {
        /// <summary>   The critical region. </summary>
        private readonly CriticalRegion _criticalRegion = new CriticalRegion("{5502DDFC-48C8-4630-995F-566A7525325C}");

        /// <summary>   Constructor. </summary>
        /// <param name="rootFolder">   Pathname of the root folder. </param>
        public FileSystemBlobStorage(string rootFolder)
        {
            // Stored as a full path so the file-path comparison in Save matches the full name of a
            // FileBuffer.
            RootFolder = Path.GetFullPath(rootFolder);
            // The folder is created inside the critical region, so two storages that share the
            // region name never race on creating it.
            _criticalRegion.Invoke(enterState =>
            {
                if (!Directory.Exists(RootFolder))
                {
                    Directory.CreateDirectory(RootFolder);
                }
            });
        }

        /// <summary>   Gets the pathname of the root folder. </summary>
        /// <value>   The pathname of the root folder. </value>
        [NotNull]
        public string RootFolder { get; }

        /// <summary>   Gets the names. </summary>
        /// <returns>   An array of string. </returns>
        public string[] GetNames()
        {
            // This returns full paths, not bare names, so the result is not the same form that
            // Contains, Load and Delete take.
            return Directory.GetFiles(RootFolder);
        }

        /// <summary>   Query if this object contains the given name. </summary>
        /// <param name="name"> Name of the. </param>
        /// <returns>   True if the object is in this collection, false if not. </returns>
        public bool Contains(string name)
        {
            // This runs outside the critical region, so a Save running at the same time can make
            // the answer out of date at once.
            return File.Exists(Path.Combine(RootFolder, name));
        }

        /// <summary>   Saves. </summary>
        /// <param name="name">     Name of the. </param>
        /// <param name="content">  The content. </param>
        public void Save(string name, [NotNull] IBuffer content)
        {
            // The name and content go in as a state tuple, so the lambda reads p rather than
            // capturing the arguments.
            _criticalRegion.Invoke((enterState, p) =>
            {
                var filePath = Path.Combine(RootFolder, p.name);
                // check if the buffer is the file itself
                if (p.content is FileBuffer fileBuffer && fileBuffer.FileInfo.FullName.Equals(filePath, StringComparison.InvariantCultureIgnoreCase))
                {
                    // The buffer already refers to the target file, so copying it would truncate
                    // its own source through File.Create; nothing is written.
                    return;
                }
                // File.Create overwrites an existing blob of the same name, and a save with an
                // existing name replaces the old content.
                using (var file = File.Create(filePath))
                using (var stream = p.content.Open())
                {
                    stream.CopyTo(file);
                }
            }, (name, content));
        }

        /// <summary>   Saves. </summary>
        /// <param name="name">     Name of the. </param>
        /// <param name="stream">   The stream. </param>
        public void Save(string name, [NotNull] Stream stream)
        {
            _criticalRegion.Invoke((enterState, p) =>
            {
                // Writing starts at the stream's current position; content before that position is
                // not copied.
                using (var file = File.Create(Path.Combine(RootFolder, p.name)))
                {
                    p.stream.CopyTo(file);
                }
            }, (name, stream));
        }

        /// <summary>   Loads. </summary>
        /// <param name="name"> Name of the. </param>
        /// <returns>   An IBuffer. </returns>
        [CanBeNull]
        public IBuffer Load(string name)
        {
            return _criticalRegion.Invoke(enterState =>
            {
                var filePath = Path.Combine(RootFolder, name);
                // A missing blob gives null rather than an exception, so callers must check the
                // result.
                if (!File.Exists(filePath))
                {
                    return null;
                }

                IBuffer buffer = new LinkedFileBuffer(new FileInfo(filePath), true);
                return buffer;
            });
        }

        /// <summary>   Deletes the given name. </summary>
        /// <param name="name"> Name of the. </param>
        public void Delete(string name)
        {
            // This runs outside the critical region. File.Delete does not throw when the file is
            // already gone.
            File.Delete(Path.Combine(RootFolder, name));
        }

        /// <summary>   Dispose. </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>   Releases the unmanaged resources used by this object and optionally
        ///             releases the managed resources. </summary>
        /// <param name="disposing">    True to release both managed and unmanaged resources; false to release
        ///                             only unmanaged resources. </param>
        protected virtual void Dispose(bool disposing)
        {
            // This only releases the critical region; no file handles are kept open between calls.
            _criticalRegion?.Dispose();
        }
    }
}
