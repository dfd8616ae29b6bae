using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.Common.Xml.Common;
using Zallevia.Common.Xml.XInclude;

namespace Zallevia.Common.Xml
{
	/// <summary>
	/// Reads documents with XInclude, validates the merged document against a schema collection
	/// (an error throws XmlSchemaException) and deserializes it with the given serializer.
	/// </summary>
	public class XmlSerializer
	{
		private readonly XmlSchemaCollection schemas;
		private readonly Type type;
		private readonly System.Xml.Serialization.XmlSerializer serializer;

		public XmlSerializer(XmlSchemaCollection schemas, Type type, System.Xml.Serialization.XmlSerializer serializer)
		{
			if (type == null) throw new ArgumentNullException("type");
			this.schemas = schemas;
			this.type = type;
			this.serializer = serializer != null ? serializer : new System.Xml.Serialization.XmlSerializer(type);
		}

		public Type Type
		{
			get { return type; }
		}

		public object Deserialize(string fileName)
		{
			return Deserialize(null, new Uri(Path.GetFullPath(fileName)));
		}

		public object Deserialize(Uri uri)
		{
			return Deserialize(null, uri);
		}

		public object Deserialize(Stream stream, Uri uri)
		{
			XIncludingReader inReader;
			System.Uri baseUri = Uri.IsNullOrEmpty(uri) ? null : uri.SystemUri;
			if (stream != null)
				inReader = new XIncludingReader(stream, baseUri);
			else
			{
				if (baseUri == null) throw new ArgumentNullException("uri", "Neither stream nor uri given");
				inReader = new XIncludingReader(baseUri.AbsoluteUri);
			}
			inReader.XIncludeConform = false;

			MemoryStream content = new MemoryStream();
			try
			{
				XmlTextWriter writer = new XmlTextWriter(content, System.Text.Encoding.UTF8);
				inReader.GetDocument().Save(writer);
				writer.Flush();

				if (schemas != null && schemas.Count > 0)
				{
					content.Position = 0;
					XmlValidatingReader validatingReader = new XmlValidatingReader(new XmlBaseAwareXmlTextReader(content));
					validatingReader.Schemas.Add(schemas);
					validatingReader.ValidationType = ValidationType.Schema;
					while (validatingReader.Read()) { }
				}

				content.Position = 0;
				try
				{
					return serializer.Deserialize(new XmlTextReader(content));
				}
				catch (InvalidOperationException e)
				{
					if (e.InnerException is XmlSchemaException) throw e.InnerException;
					throw new XmlSchemaException(e.InnerException != null ? e.Message + " " + e.InnerException.Message : e.Message, e);
				}
			}
			catch (XmlException e)
			{
				throw new XmlSchemaException(e.Message, e, e.LineNumber, e.LinePosition);
			}
			finally
			{
				content.Close();
			}
		}

		public void Serialize(Stream stream, object o)
		{
			serializer.Serialize(stream, o);
		}

		public void Serialize(TextWriter writer, object o)
		{
			serializer.Serialize(writer, o);
		}

		public void Serialize(XmlWriter writer, object o)
		{
			serializer.Serialize(writer, o);
		}
	}
}
