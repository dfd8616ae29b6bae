/*
 * Validates device description text against an embedded XML schema. It first compares the schema's
 * version with the xsdVersion read from the document header, and only on a match runs a full
 * schema-validating read.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.Properties;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_10
{
	internal class SchemaValidatorXSD0_10 : ISchemaValidator
	{
		private readonly string _schemaFileText;

		public SchemaValidatorXSD0_10()
		{
			_schemaFileText = Resources.Device0_10;

			using (var stringReader = new StringReader(_schemaFileText))
			{
				// The schema is parsed here only to read its version, and load warnings and errors
				// are ignored.
				var xmlSchema = XmlSchema.Read(stringReader, (sender, args) => { });
				Version = xmlSchema.Version;
			}
		}

		#region public methods

		public ValidationResult Validate(string fileText)
		{
			Exception = null;
			ValidationResult result = ValidationResult.Valid;
			try
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				// The schema is read again on each call; warnings or errors while loading it mark
				// the result NotParable, though a version mismatch below overwrites that.
				XmlSchema schema = XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
				{
					if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
						result = ValidationResult.NotParable;
				});
				settings.Schemas.Add(schema);
				settings.ValidationType = ValidationType.Schema;
				if (Version != GetXsdVersionFromXml(fileText))
				{
					result = ValidationResult.VersionMismatch;
				}
				else
				{
					using (StringReader sreader = new StringReader(fileText))
					using (XmlReader reader = XmlReader.Create(sreader, settings))
					{
						// Reading every node drives validation; with no validation handler on the
						// settings, a schema violation throws and is caught below as NotParable.
						while (reader.Read()) { }
					}
				}
			}
			catch (System.Exception e)
			{
				Exception = e.ToString();
				result = ValidationResult.NotParable;
			}
			return result;
		}

		public string Version { get; }
		public string Exception { get; private set; }

		#endregion

		#region private methods

		private string GetXsdVersionFromXml(string data)
		{
			if (!XMLImporterBase.ReadHeaderInfo(data).TryGetValue("xsdVersion", out string xsdVersion))
			{
				return null;
			}

			return xsdVersion;
		}

		#endregion
	}
}
