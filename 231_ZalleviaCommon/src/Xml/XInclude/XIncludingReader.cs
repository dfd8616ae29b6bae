using System;
using System.IO;
using System.Xml;

namespace Zallevia.Common.Xml.XInclude
{
	/// <summary>
	/// Reads an XML document with its XInclude elements (xi:include href/parse, xi:fallback) replaced by
	/// the documents or texts they name. Includes are resolved against TopBaseUri (default: the document
	/// location). With XIncludeConform set, the top element of each included document gets an xml:base
	/// attribute as the XInclude rules ask; without it the included content is merged as it stands.
	/// </summary>
	public class XIncludingReader : XmlReader
	{
		public const string XIncludeNamespace = "http://www.w3.org/2001/XInclude";
		public const string OldXIncludeNamespace = "http://www.w3.org/2003/XInclude";

		private readonly string url;
		private readonly Stream stream;
		private System.Uri topBaseUri;
		private bool xIncludeConform = true;
		private XmlReader inner;
		private readonly NameTable nameTable = new NameTable();

		public XIncludingReader(string url)
		{
			if (url == null) throw new ArgumentNullException("url");
			this.url = url;
		}

		public XIncludingReader(Stream stream)
		{
			if (stream == null) throw new ArgumentNullException("stream");
			this.stream = stream;
		}

		public XIncludingReader(Stream stream, System.Uri baseUri)
			: this(stream)
		{
			topBaseUri = baseUri;
		}

		public bool XIncludeConform
		{
			get { return xIncludeConform; }
			set { xIncludeConform = value; }
		}

		public System.Uri TopBaseUri
		{
			get { return topBaseUri; }
			set { topBaseUri = value; }
		}

		/// <summary>The whole document with all includes done.</summary>
		public XmlDocument GetDocument()
		{
			XmlDocument doc = new XmlDocument(nameTable);
			doc.PreserveWhitespace = false;
			System.Uri baseUri = topBaseUri;
			if (stream != null)
				doc.Load(stream);
			else
			{
				if (baseUri == null) baseUri = ToUri(url, null);
				doc.Load(baseUri.AbsoluteUri);
			}
			Process(doc.DocumentElement, baseUri, 0);
			return doc;
		}

		private static System.Uri ToUri(string href, System.Uri baseUri)
		{
			System.Uri result;
			if (baseUri != null && System.Uri.TryCreate(baseUri, href, out result)) return result;
			if (System.Uri.TryCreate(href, UriKind.Absolute, out result)) return result;
			return new System.Uri(Path.GetFullPath(href));
		}

		private void Process(XmlNode node, System.Uri baseUri, int level)
		{
			if (level > 50) throw new XmlException("XIncludingReader: includes nested too deep (circular include?)");
			XmlNode child = node.FirstChild;
			while (child != null)
			{
				XmlNode next = child.NextSibling;
				XmlElement element = child as XmlElement;
				if (element != null)
				{
					if (element.LocalName == "include" && IsXIncludeNamespace(element.NamespaceURI))
						Include(element, baseUri, level);
					else
						Process(element, baseUri, level);
				}
				child = next;
			}
		}

		private static bool IsXIncludeNamespace(string ns)
		{
			return ns == XIncludeNamespace || ns == OldXIncludeNamespace;
		}

		private void Include(XmlElement include, System.Uri baseUri, int level)
		{
			XmlNode parent = include.ParentNode;
			string href = include.GetAttribute("href");
			string parse = include.GetAttribute("parse");
			XmlNode replacement;
			try
			{
				if (href.Length == 0) throw new XmlException("XIncludingReader: xi:include without href");
				System.Uri target = ToUri(href, baseUri);
				if (parse == "text")
				{
					string text;
					using (StreamReader reader = new StreamReader(OpenStream(target)))
						text = reader.ReadToEnd();
					replacement = include.OwnerDocument.CreateTextNode(text);
				}
				else if (parse.Length == 0 || parse == "xml")
				{
					XmlDocument included = new XmlDocument(nameTable);
					using (Stream s = OpenStream(target))
						included.Load(s);
					Process(included.DocumentElement, target, level + 1);
					XmlElement imported = (XmlElement)include.OwnerDocument.ImportNode(included.DocumentElement, true);
					if (xIncludeConform)
						imported.SetAttribute("xml:base", target.AbsoluteUri);
					replacement = imported;
				}
				else
					throw new XmlException("XIncludingReader: unknown parse value '" + parse + "'");
			}
			catch (Exception e)
			{
				if (!(e is IOException || e is XmlException || e is UnauthorizedAccessException || e is System.Net.WebException))
					throw;
				XmlElement fallback = null;
				foreach (XmlNode n in include.ChildNodes)
					if (n is XmlElement && n.LocalName == "fallback" && IsXIncludeNamespace(n.NamespaceURI))
						fallback = (XmlElement)n;
				if (fallback == null) throw;
				Process(fallback, baseUri, level);
				while (fallback.FirstChild != null)
					parent.InsertBefore(fallback.FirstChild, include);
				parent.RemoveChild(include);
				return;
			}
			parent.ReplaceChild(replacement, include);
		}

		private static Stream OpenStream(System.Uri target)
		{
			if (target.IsFile) return File.OpenRead(target.LocalPath);
			throw new IOException("XIncludingReader: only file locations can be included: " + target);
		}

		private XmlReader Inner
		{
			get
			{
				if (inner == null) inner = new XmlNodeReader(GetDocument());
				return inner;
			}
		}

		public override int AttributeCount { get { return Inner.AttributeCount; } }
		public override string BaseURI { get { return topBaseUri != null ? topBaseUri.AbsoluteUri : (url ?? string.Empty); } }
		public override int Depth { get { return Inner.Depth; } }
		public override bool EOF { get { return Inner.EOF; } }
		public override bool IsEmptyElement { get { return Inner.IsEmptyElement; } }
		public override string LocalName { get { return Inner.LocalName; } }
		public override string Name { get { return Inner.Name; } }
		public override string NamespaceURI { get { return Inner.NamespaceURI; } }
		public override XmlNameTable NameTable { get { return nameTable; } }
		public override XmlNodeType NodeType { get { return Inner.NodeType; } }
		public override string Prefix { get { return Inner.Prefix; } }
		public override ReadState ReadState { get { return inner == null ? ReadState.Initial : inner.ReadState; } }
		public override string Value { get { return Inner.Value; } }
		public override bool HasValue { get { return Inner.HasValue; } }
		public override string GetAttribute(int i) { return Inner.GetAttribute(i); }
		public override string GetAttribute(string name) { return Inner.GetAttribute(name); }
		public override string GetAttribute(string name, string namespaceURI) { return Inner.GetAttribute(name, namespaceURI); }
		public override string LookupNamespace(string prefix) { return Inner.LookupNamespace(prefix); }
		public override bool MoveToAttribute(string name) { return Inner.MoveToAttribute(name); }
		public override bool MoveToAttribute(string name, string ns) { return Inner.MoveToAttribute(name, ns); }
		public override void MoveToAttribute(int i) { Inner.MoveToAttribute(i); }
		public override bool MoveToElement() { return Inner.MoveToElement(); }
		public override bool MoveToFirstAttribute() { return Inner.MoveToFirstAttribute(); }
		public override bool MoveToNextAttribute() { return Inner.MoveToNextAttribute(); }
		public override bool Read() { return Inner.Read(); }
		public override bool ReadAttributeValue() { return Inner.ReadAttributeValue(); }
		public override void ResolveEntity() { Inner.ResolveEntity(); }
		public override void Close() { if (inner != null) inner.Close(); if (stream != null) stream.Close(); }
	}
}
