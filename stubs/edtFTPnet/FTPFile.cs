// Stand-in for edtFTPnet (EnterpriseDT.Net.Ftp): the FTPFile listing entry that 154 (FtpFileItem, BackupServiceFB36) uses.
using System;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPFile
    {
        public FTPFile(string raw, string name, long size, bool isDir, DateTime lastModified)
        {
            Raw = raw;
            Name = name;
            Size = size;
            Dir = isDir;
            LastModified = lastModified;
        }

        public string Raw { get; private set; }

        public string Name { get; set; }

        public long Size { get; private set; }

        public bool Dir { get; private set; }

        public DateTime LastModified { get; private set; }

        public string Path { get; set; }

        public override string ToString()
        {
            return Raw ?? Name;
        }
    }
}
