/*
 * Validates XML text against the Device 0.15 schema embedded as a resource. The constructor parses
 * the schema once to read its version attribute. Validate re-parses the schema on each call,
 * rejects documents whose header xsdVersion differs, and then reads the whole document through a
 * validating reader, keeping any exception text in Exception.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using ValidationEventArgs = System.Xml.Schema.ValidationEventArgs;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_15
{
	/// <summary>
	/// Class containing the implementation of <see cref="ISchemaValidator"/> for the Device.0.15.xsd.
	/// </summary>
	internal class SchemaValidatorXSD0_15 : ISchemaValidator
	{
		#region - Constructors and Destructor -
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SchemaValidatorXSD0_15"/> class.
		/// </summary>
		public SchemaValidatorXSD0_15()
		{
			_schemaFileText = Zallevia.ProductDefinition.EngpXmlHandling.Properties.Resources.Device0_15;
			using (StringReader reader = new StringReader(_schemaFileText))
			{
				// The empty handler makes XmlSchema.Read report schema problems to it instead of
				// throwing, so construction does not fail on them. Version is null if the schema
				// has no version attribute.
				XmlSchema streamingSchemaCompiler = XmlSchema.Read(reader, (sender, args) => { });
				Version = streamingSchemaCompiler.Version;
			}
		}

		#endregion - Constructors and Destructor -

		#region - Properties -
		
		/// <inheritdoc />
		public string Version { get; }

		/// <inheritdoc />
		public string Exception { get; private set; }

		#endregion - Properties -

		#region - Methods -

		/// <inheritdoc />
		public ValidationResult Validate(string fileText)
		{
			Exception = null;
			var result = ValidationResult.Valid;
			try
			{
				var readerSettings = new XmlReaderSettings();
				var schema = XmlSchema.Read(new StringReader(_schemaFileText), (sender, e) =>
				{
					// A problem in the embedded schema sets NotParable, but the version check and
					// document read still run, and a version mismatch overrides that result.
					if (e.Severity == XmlSeverityType.Warning || e.Severity == XmlSeverityType.Error)
					{
						result = ValidationResult.NotParable;
					}
				});
				readerSettings.Schemas.Add(schema);
				readerSettings.ValidationType = ValidationType.Schema;
                

				// A header without an xsdVersion entry yields null, which counts as a mismatch
				// whenever the schema has a version.
				if (Version != GetXsdVersionFromXml(fileText))
				{
					result = ValidationResult.VersionMismatch;
					return result;
				}

				using (var reader = new StringReader(fileText))
				{
					var validatingReader = XmlReader.Create(reader, readerSettings);

					// No ValidationEventHandler is set on the settings, so the first schema
					// violation throws XmlSchemaValidationException, and reading to the end is
					// itself the validation.
					while (validatingReader.Read())
						;
				}
			}

			catch (XmlSchemaValidationException xmlSchemaValidationException)
			{
				Exception = xmlSchemaValidationException.ToString();
				result = ValidationResult.NotParable;
			}

			catch (Exception exception)
			{
				// Other failures, such as malformed XML raising XmlException, also yield
				// NotParable.
				Exception = exception.ToString();
				result = ValidationResult.NotParable;
			}

			return result;
		}

		private string GetXsdVersionFromXml(string data)
		{
			var headerInfo = XMLImporterBase.ReadHeaderInfo(data);
			if (headerInfo.TryGetValue("xsdVersion", out var value))
			{
				return value;
			}

			return null;
		}

		#endregion - Methods -

		#region - Member -

		private readonly string _schemaFileText;

		#endregion - Member -
	}
}
