// Stand-in for the vendor download server of the internet update: serves, on 127.0.0.1, the files named in its own list
// (files.txt in its root folder) and for each folder of that list the control file the update code reads
// (<folder>/ControlFile.xml, namespace http://Zallevia.Scan.Services.InternetUpdate) with version, date, size and MD5.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace DownloadServerStandIn
{
    /// <summary>One line of files.txt: Folder;FileName;Version;dd.MM.yyyy;release text (EN).</summary>
    public sealed class ListedFile
    {
        public string Folder;
        public string Name;
        public string Version;
        public string Date;
        public string Text;

        public static ListedFile Parse(string line)
        {
            string[] f = line.Split(new[] { ';' }, 5);
            if (f.Length < 4)
                throw new FormatException("files.txt line '" + line + "': Folder;FileName;Version;dd.MM.yyyy[;text]");
            return new ListedFile { Folder = f[0].Trim('/'), Name = f[1], Version = f[2], Date = f[3], Text = f.Length > 4 ? f[4] : string.Empty };
        }
    }

    public sealed class DownloadServer : IDisposable
    {
        public const string ControlFileName = "ControlFile.xml";
        public const string Namespace = "http://Zallevia.Scan.Services.InternetUpdate";

        private readonly HttpStandInServer http;
        private readonly List<string> requests = new List<string>();

        /// <summary>Serves root/files.txt and the files it names (root/Folder/FileName) on 127.0.0.1:port (0: a free port).</summary>
        public DownloadServer(string root, int port)
        {
            Root = root;
            http = new HttpStandInServer(port, Answer);
        }

        public string Root { get; }

        public int Port => http.Port;

        public string BaseUrl => "http://127.0.0.1:" + Port;

        /// <summary>Paths asked for so far.</summary>
        public List<string> Requests
        {
            get { lock (requests) return new List<string>(requests); }
        }

        /// <summary>The list as it stands now (re-read on every request, so files can be published while running).</summary>
        public List<ListedFile> Files()
        {
            string list = Path.Combine(Root, "files.txt");
            if (!File.Exists(list))
                return new List<ListedFile>();
            return File.ReadAllLines(list).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(ListedFile.Parse)
                       .Where(f => File.Exists(LocalPath(f))).ToList();
        }

        private string LocalPath(ListedFile f)
        {
            return Path.Combine(Root, Path.Combine(f.Folder.Split('/')), f.Name);
        }

        private HttpAnswer Answer(HttpRequest request)
        {
            lock (requests)
                requests.Add(request.Path);
            if (request.Method != "GET")
                return new HttpAnswer { Status = 405 };
            string path = request.Path.Trim('/');
            int slash = path.LastIndexOf('/');
            if (slash < 0)
                return HttpAnswer.NotFound();
            string folder = path.Substring(0, slash), name = path.Substring(slash + 1);
            List<ListedFile> inFolder = Files().Where(f => string.Equals(f.Folder, folder, StringComparison.OrdinalIgnoreCase)).ToList();
            if (inFolder.Count == 0)
                return HttpAnswer.NotFound();
            if (name == ControlFileName)
                return HttpAnswer.Text(ControlFile(folder, inFolder), "text/xml");
            ListedFile file = inFolder.FirstOrDefault(f => f.Name == name);
            return file == null ? HttpAnswer.NotFound() : new HttpAnswer { Body = File.ReadAllBytes(LocalPath(file)) };
        }

        /// <summary>
        /// The control file of one folder: a Directory named after the folder's first part (Frame, Firmware) holding a File
        /// element per listed file.
        /// </summary>
        private string ControlFile(string folder, List<ListedFile> files)
        {
            var stream = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("Directories", Namespace);
                w.WriteStartElement("Directory", Namespace);
                w.WriteAttributeString("Name", folder.Split('/')[0]);
                foreach (ListedFile f in files)
                {
                    byte[] content = File.ReadAllBytes(LocalPath(f));
                    w.WriteStartElement("File", Namespace);
                    w.WriteAttributeString("Name", f.Name);
                    w.WriteAttributeString("VersionInfo", f.Version);
                    w.WriteAttributeString("Date", f.Date);
                    w.WriteAttributeString("Size", content.Length.ToString());
                    using (MD5 md5 = MD5.Create())
                        w.WriteAttributeString("MD5", BitConverter.ToString(md5.ComputeHash(content)).Replace("-", string.Empty));
                    w.WriteStartElement("Information", Namespace);
                    w.WriteAttributeString("ISOLanguage", "EN");
                    w.WriteString(f.Text);
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        public void Dispose()
        {
            http.Dispose();
        }
    }
}
