using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using Zallevia.Common.Xml.Common;
using Zallevia.Common.Xml.XInclude;

namespace Zallevia.Common.Xml
{
	public class XmlValidator
	{
		/// <summary>
		/// Validates a XML file, including XInclude functionality
		/// </summary>
		public static void Validate(string file, string schema) 
		{
			XmlSchemaCollection schemata = new XmlSchemaCollection();
			XmlBaseAwareXmlTextReader schemaReader = new XmlBaseAwareXmlTextReader(schema);
			try
			{
				schemata.Add(null, schemaReader);
			}
			finally
			{
				schemaReader.Close();
			}
			Validate(file, schemata);
		}
		/// <summary>
		/// Validates a XML file, including XInclude functionality
		/// </summary>
		public static void Validate(string file, XmlSchemaCollection schemata) 
		{
			// Prevent use of unusual search paths:
			file = Path.GetFullPath(file);
			if(!File.Exists(file)) throw new XmlException("Zallevia.Common.Xml.XmlValidator: File "+file+" can not be found!");
			MemoryStream completeXmlContent = new MemoryStream();
			XIncludingReader inReader = null;
			try 
			{
				// copy contents into memory stream:
				inReader = new XIncludingReader(file);
				// Relaxed XInclude handling, so included parts are merged even where strict
				// XInclude rules would reject them.
				inReader.XIncludeConform = false;
				// set original document location as default for relative paths:
				inReader.TopBaseUri = new Uri(file);
				XmlTextWriter outWriter = new XmlTextWriter(completeXmlContent, System.Text.Encoding.UTF8);
				outWriter.WriteNode(inReader, false);
				outWriter.Flush();
				// validate read contents:
				completeXmlContent.Position=0;
				// Validates the merged copy in memory, so included parts are checked too.
				XmlValidatingReader validatingReader = new XmlValidatingReader(new XmlBaseAwareXmlTextReader(completeXmlContent));
				validatingReader.Schemas.Add(schemata);
				validatingReader.ValidationType = ValidationType.Schema;
				while (validatingReader.Read()) {}
			}
			catch(XmlSchemaException) 
			{
				// save erroreous file for debugging:
				completeXmlContent.Position=0;
				// Written only when schema validation fails, overwriting any earlier debug file;
				// the saved content is the merged document, not the original.
				Stream errorFile = new FileStream(file+".debug", FileMode.Create);
				completeXmlContent.WriteTo(errorFile);
				errorFile.Close();
				// Rethrows the original schema error after saving; other exceptions skip the debug
				// file.
				throw;
			}
			finally 
			{
				if (inReader != null) inReader.Close();
				completeXmlContent.Close();
			}
		}
	}
}
