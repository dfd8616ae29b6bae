/*
 * Reads the Type and Version attributes from an XML document's root element so a caller can choose
 * and validate a proxy before deserializing. The XDocument path tolerates a missing or malformed
 * version by leaving it null. The reader paths stop at the first start element and parse its
 * version strictly. SetInformation writes the same two attributes onto a root.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace Zallevia.ToolSuite.SDK.Xml
{
    public class XmlDocumentInformation
    {
        private Version _version;

        public string Type { get; private set; }

        public Version Version {
            get { return _version; }
            private set { _version = value; }
        }

        public XmlDocumentInformation(XDocument doc)
        {
            if (doc == null)
                throw new ArgumentNullException("doc");

            var root = doc.Root;
            if (root == null)
                return;

            Type = root.Attribute("Type")?.Value;
            // TryParse sets the version to null when the attribute is absent or malformed, so no
            // exception escapes here.
            Version.TryParse(root.Attribute("Version")?.Value, out _version);
        }

        public XmlDocumentInformation(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");

            // The position is restored in finally, even when parsing throws, so the caller can
            // read the document again; the stream must support seeking.
            var curPos = stream.Position;
            try
            {
                using (var reader = XmlReader.Create(stream))
                {
                    Parse(reader);
                }
            }
            finally
            {
                stream.Position = curPos;
            }
        }

        public XmlDocumentInformation(TextReader reader)
        {
            // Nothing is rewound here, so the caller needs a fresh reader to read the document a
            // second time.
            using (var r = XmlReader.Create(reader))
            {
                Parse(r);
            }
        }

        public static XmlDocumentInformation Load(XDocument doc)
        {
            return new XmlDocumentInformation(doc);
        }

        public static XmlDocumentInformation Load(Stream stream)
        {
            return new XmlDocumentInformation(stream);
        }

        public static XmlDocumentInformation Load(TextReader reader)
        {
            return new XmlDocumentInformation(reader);
        }

        public static void SetInformation(XDocument doc, string type, string version)
        {
            if (doc == null)
                throw new ArgumentNullException("doc");

            if (doc.Root == null)
                throw new ArgumentException("Invalid root node in XDocument");

            // A null or empty value leaves any existing attribute untouched rather than clearing
            // it.
            if (!string.IsNullOrEmpty(type))
                doc.Root.SetAttributeValue("Type", type);

            if (!string.IsNullOrEmpty(version))
                doc.Root.SetAttributeValue("Version", version);
        }

        private void Parse(XmlReader reader)
        {
            while (reader.Read())
            {
                if (!reader.IsStartElement())
                    continue;

                while (reader.MoveToNextAttribute())
                {
                    switch (reader.Name)
                    {
                        case "Type":
                            Type = reader.Value;
                            break;

                        case "Version":
                            // Version.Parse throws on a malformed value, unlike the XDocument
                            // constructor.
                            Version = Version.Parse(reader.Value);
                            break;
                    }
                }
                // Stops after the first start element, so only root attributes count: for <JobList
                // Type="A" Version="1.0">, Type is A and Version is 1.0.
                break;
            }
        }
    }
}
