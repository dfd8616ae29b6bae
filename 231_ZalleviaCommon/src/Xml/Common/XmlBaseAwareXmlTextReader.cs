using System;
using System.IO;
using System.Xml;

namespace Zallevia.Common.Xml.Common
{
	/// <summary>
	/// XmlTextReader whose BaseURI follows xml:base attributes of the current element and its ancestors.
	/// </summary>
	public class XmlBaseAwareXmlTextReader : XmlTextReader
	{
		private readonly System.Collections.Stack bases = new System.Collections.Stack();

		public XmlBaseAwareXmlTextReader(string uri)
			: base(uri)
		{
		}

		public XmlBaseAwareXmlTextReader(Stream stream)
			: base(stream)
		{
		}

		public XmlBaseAwareXmlTextReader(string uri, Stream stream)
			: base(uri, stream)
		{
		}

		public XmlBaseAwareXmlTextReader(string uri, TextReader reader)
			: base(uri, reader)
		{
		}

		public override string BaseURI
		{
			get { return bases.Count > 0 ? (string)bases.Peek() : base.BaseURI; }
		}

		public override bool Read()
		{
			// leave the scope of an element that ended
			if ((NodeType == XmlNodeType.EndElement || (NodeType == XmlNodeType.Element && IsEmptyElement)) && bases.Count > 0
				&& ((object[])scopes.Peek())[0].Equals(Depth))
			{
				scopes.Pop();
				bases.Pop();
			}
			bool result = base.Read();
			if (result && NodeType == XmlNodeType.Element)
			{
				string xmlBase = GetAttribute("xml:base");
				if (xmlBase != null)
				{
					string current = BaseURI;
					System.Uri combined;
					if (!string.IsNullOrEmpty(current) && System.Uri.TryCreate(new System.Uri(current), xmlBase, out combined))
						bases.Push(combined.AbsoluteUri);
					else
						bases.Push(xmlBase);
					scopes.Push(new object[] { Depth });
				}
			}
			return result;
		}

		private readonly System.Collections.Stack scopes = new System.Collections.Stack();
	}
}
