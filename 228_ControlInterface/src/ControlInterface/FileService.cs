/*
 * Provides file and directory operations on a remote station through a connection. The operations
 * build a request record, send it through StdSvcInterface over a new SdrBase for that connection
 * to the connection's station, and turn the reply into a FileServiceResult, a bool, an enumerator
 * or a stream. GetInstance caches one instance per connection under the key "FileService", which
 * is also what InternalName returns. Directory listings are wrapped in EntryEnumerator, which
 * yields DirectoryEntry values. File contents are read and written through the KPlcFileStream that
 * OpenFile returns.
 */
namespace ControlInterface
{
    using Internal;
    using Evvario.Communication;
    using Evvario.Communication.Sdr;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    public partial class FileService : ServiceAvailability
    {
        private const string cServiceIdent = "FileService";
        private static readonly DateTime cStartDate = DateTime.Parse("1900-01-01 00:00:00");

        /// <summary>
        /// Private so that callers get the per-connection instance through GetInstance and do not
        /// create extra ones.
        /// </summary>
        private FileService(Connection connection) : base(connection)
        {
        }

        /// <summary>
        /// Lists the entries of one directory. An empty path is sent as "/", so an empty argument
        /// lists the root. The returned enumerator starts before the first entry.
        /// </summary>
        [ServiceAttribute(0x53)]
        public EntryEnumerator GetDirectoryEntries(string path)
        {
            SdrBase sdrBase = new SdrBase(this.mConnection);
            TStdSvcPathName oSendData = new TStdSvcPathName();
            if (path != "")
            {
                oSendData.path = path;
            }
            else
            {
                oSendData.path = "/";
            }
            TStdSvcGetEntriesResp pResp = new TStdSvcGetEntriesResp();
            StdSvcInterface.StdSvcGetEntries(oSendData, out pResp, sdrBase, this.mConnection.Station);
            return new EntryEnumerator((TStdSvcDirEntry[])pResp.allEntries);
        }

        /// <summary>
        /// Returns null for a null connection. The first call for a connection creates an instance
        /// and registers it under "FileService", and later calls return that registered instance,
        /// so all callers on one connection share it.
        /// </summary>
        public static FileService GetInstance(IConnection connection)
        {
            FileService service = null;
            if (connection != null)
            {
                service = ((Connection) connection).GetService("FileService") as FileService;
                if ((service == null) && (connection is Connection))
                {
                    service = new FileService((Connection) connection);
                    ((Connection) connection).RegisterService("FileService", service);
                }
            }
            return service;
        }

        /// <summary>
        /// Opens the remote file through KPlcFileStream.Open, so a missing file surfaces as
        /// FileNotFoundException and other failures as TaltetoException. The caller owns the
        /// returned stream and must close it to release the remote handle. recommendedBufferSize is
        /// the stream's write chunk size.
        /// </summary>
        [ServiceAttribute(0x49), ServiceAttribute(0x4b), ServiceAttribute(0x47), ServiceAttribute(0x4d), ServiceAttribute(0x4c)]
        public Stream OpenFile(string path, FileAccess access, FileMode mode, out int recommendedBufferSize)
        {
            KPlcFileStream stream = new KPlcFileStream(this.mConnection.Station, new SdrBase(this.mConnection));
            stream.Open(path, access, mode);
            recommendedBufferSize = stream.RecommendedBufferSize;
            return stream;
        }

        /// <summary>
        /// newName is a bare name, not a path. It is placed in the same directory as the current
        /// file by reusing everything in path up to and including the last '/'.
        /// </summary>
        [Service(0x48)]
        public FileServiceResult RenameFile(string path, string newName)
        {
            TStdSvcRenameRequ oSendData = new TStdSvcRenameRequ();
            oSendData.path = path;
            int lastSlash = path.LastIndexOf('/');
            // Example: path "/data/log.txt" with newName "old.txt" gives "/data/old.txt". A path
            // with no '/' sends newName unchanged.
            oSendData.newName = (lastSlash > -1) ? (path.Substring(0, lastSlash + 1) + newName) : newName;
            TStdSvcResultSet pResult = TStdSvcResultSet.eStdSvc_OK;
            StdSvcInterface.StdSvcFileRename(oSendData, out pResult, new SdrBase(this.mConnection), this.mConnection.Station);
            // The station's result code is converted by its numeric value, so the enum member
            // chosen is the one with the same number.
            return (FileServiceResult) pResult;
        }

        [Service(0x4a)]
        public FileServiceResult DeleteFile(string path)
        {
            TStdSvcPathName oSendData = new TStdSvcPathName();
            oSendData.path = path;
            TStdSvcResultSet pResult = TStdSvcResultSet.eStdSvc_OK;
            StdSvcInterface.StdSvcFileDelete(oSendData, out pResult, new SdrBase(this.mConnection), this.mConnection.Station);
            return (FileServiceResult) pResult;
        }

        [Service(0x4f)]
        public FileServiceResult CreateDirectory(string path)
        {
            TStdSvcPathName oSendData = new TStdSvcPathName();
            oSendData.path = path;
            TStdSvcResultSet pResult = TStdSvcResultSet.eStdSvc_OK;
            StdSvcInterface.StdSvcCreateDir(oSendData, out pResult, new SdrBase(this.mConnection), this.mConnection.Station);
            return (FileServiceResult) pResult;
        }

        /// <summary>
        /// Works like RenameFile, except that the directory rename request is sent.
        /// </summary>
        [Service(80)]
        public FileServiceResult RenameDirectory(string path, string newName)
        {
            TStdSvcRenameRequ oSendData = new TStdSvcRenameRequ();
            oSendData.path = path;
            int lastSlash = path.LastIndexOf('/');
            // Example: "/a/b" with "c" gives "/a/c". A trailing slash changes the meaning: "/a/b/"
            // with "c" gives "/a/b/c".
            oSendData.newName = (lastSlash > -1) ? (path.Substring(0, lastSlash + 1) + newName) : newName;
            TStdSvcResultSet pResult = TStdSvcResultSet.eStdSvc_OK;
            StdSvcInterface.StdSvcRenameDir(oSendData, out pResult, new SdrBase(this.mConnection), this.mConnection.Station);
            return (FileServiceResult) pResult;
        }

        /// <summary>
        /// Same as the two-argument overload with recursive set to false: only an empty directory
        /// is deleted.
        /// </summary>
        [Service(0x53), Service(0x51)]
        public FileServiceResult DeleteDirectory(string path)
        {
            return this.DeleteDirectory(path, false);
        }

        /// <summary>
        /// When recursive is false, the directory is listed first and the delete request is sent
        /// only if the listing is empty. When recursive is true, no listing is made and the delete
        /// request is sent directly.
        /// </summary>
        [Service(0x53), Service(0x51)]
        public FileServiceResult DeleteDirectory(string path, bool recursive)
        {
            SdrBase sdrBase = new SdrBase(this.mConnection);
            TStdSvcPathName oSendData = new TStdSvcPathName();
            oSendData.path = path;
            TStdSvcGetEntriesResp pResp = new TStdSvcGetEntriesResp();
            if (!recursive)
            {
                StdSvcInterface.StdSvcGetEntries(oSendData, out pResp, sdrBase, this.mConnection.Station);
                // The recursive flag is reused from here on to mean "send the delete": an empty
                // listing turns it on.
                recursive = pResp.allEntries.Count == 0;
            }
            TStdSvcResultSet pResult = TStdSvcResultSet.eStdSvc_OK;
            if (recursive)
            {
                StdSvcInterface.StdSvcDeleteDir(oSendData, out pResult, sdrBase, this.mConnection.Station);
                return (FileServiceResult) pResult;
            }
            // Reached only for a non-recursive call on a non-empty directory, without any delete
            // request sent.
            return FileServiceResult.DirNotEmpty;
        }

        /// <summary>
        /// Asks the station for the path's attributes. Any non-OK result is reported as "does not
        /// exist", not only a missing file, and in that case directory is false.
        /// </summary>
        [Service(0x54)]
        public bool FileExists(string path, out bool directory)
        {
            SdrBase sdrBase = new SdrBase(this.mConnection);
            TStdSvcPathName oSendData = new TStdSvcPathName();
            oSendData.path = path;
            TStdSvcGetAttribResp pResp = new TStdSvcGetAttribResp();
            StdSvcInterface.StdSvcGetAttribute(oSendData, out pResp, sdrBase, this.mConnection.Station);
            if (pResp.result == TStdSvcResultSet.eStdSvc_OK)
            {
                // The lowest attribute bit is read as the directory flag, in the same way
                // EntryEnumerator.Current reads it.
                directory = ((int)pResp.entry.attr & 1) == 1;
                return true;
            }
            directory = false;
            return false;
        }

        /// <summary>
        /// Returns the same key that GetInstance registers the service under.
        /// </summary>
        public override string InternalName
        {
            get
            {
                return "FileService";
            }
        }

        /// <summary>
        /// Walks a fixed array of directory entries. MoveNext must be called before the first
        /// Current read, as with IEnumerator.
        /// </summary>
        public class EntryEnumerator
        {
            private TStdSvcDirEntry[] mEntries;
            private int mIndex = -1;

            private EntryEnumerator()
            {
            }

            internal EntryEnumerator(TStdSvcDirEntry[] entries)
            {
                this.mEntries = entries;
            }

            public FileService.DirectoryEntry Current
            {
                get
                {
                    // Current throws both before the first MoveNext (index -1) and after MoveNext
                    // has returned false. Each read builds a new DirectoryEntry.
                    if ((this.mIndex >= 0) && (this.mIndex < this.mEntries.Length))
                    {
                        return new FileService.DirectoryEntry(this.mEntries[this.mIndex].entryName, ((int)this.mEntries[this.mIndex].attr & 1) == 1);
                    }
                    throw new InvalidOperationException();
                }
            }

            /// <summary>
            /// The index keeps growing past the end, but later calls keep returning false. An empty
            /// array gives false on the first call.
            /// </summary>
            public bool MoveNext()
            {
                this.mIndex++;
                return (this.mIndex < this.mEntries.Length);
            }
        }

        /// <summary>
        /// Immutable name and directory-flag pair built from a listing entry.
        /// </summary>
        public struct DirectoryEntry
        {
            private string mName;
            private bool mDirectory;
            internal DirectoryEntry(string name, bool directory)
            {
                this.mName = name;
                this.mDirectory = directory;
            }

            public override string ToString()
            {
                // Example: a file named "log.txt" prints "log.txt (File)". A null name prints "?
                // (Directory)" or "? (File)".
                return ((this.mName != null ? this.mName : "?") + (this.mDirectory ? " (Directory)" : " (File)"));
            }

            public string Name
            {
                get
                {
                    return this.mName;
                }
            }
            public bool Directory
            {
                get
                {
                    return this.mDirectory;
                }
            }
        }

        /// <summary>
        /// Read-only snapshot of a file's size, dates and read-only flag. It can only be built
        /// inside this assembly.
        /// </summary>
        public struct FileAttributes
        {
            private uint mFileSize;
            private DateTime mModifiedDate;
            private DateTime mAccessDate;
            private DateTime mCreationDate;
            private bool mIsReadonly;
            internal FileAttributes(uint fileSize, DateTime modifiedDate, DateTime accessDate, DateTime creationDate, bool isReadOnly)
            {
                this.mFileSize = fileSize;
                this.mModifiedDate = modifiedDate;
                this.mAccessDate = accessDate;
                this.mCreationDate = creationDate;
                this.mIsReadonly = isReadOnly;
            }

            public DateTime ModifiedDate
            {
                get
                {
                    return this.mModifiedDate;
                }
            }
            public DateTime AccessDate
            {
                get
                {
                    return this.mAccessDate;
                }
            }
            public DateTime CreationDate
            {
                get
                {
                    return this.mCreationDate;
                }
            }
            public bool Readonly
            {
                get
                {
                    return this.mIsReadonly;
                }
            }
        }
    }
}
