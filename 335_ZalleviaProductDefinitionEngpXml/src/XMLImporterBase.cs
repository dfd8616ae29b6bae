/*
 * Loads XML content in stages for derived importers: it clears earlier state, reads the key/value
 * header from leading processing instructions, checks the content with a schema validator, and
 * only then passes the content as a UTF-8 stream to the derived deserializer. Every failure,
 * including a thrown exception, sets FileNotParsable and is reported as text through the
 * SendLogging event rather than being thrown to the caller.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zallevia.ProductDefinition.EngpXmlHandling
{
	
	
	public abstract class XMLImporterBase
	{
		public event EventHandler<TextEventArgs> SendLogging;

		protected void OnSendLogging(TextEventArgs args)
		{
			SendLogging?.Invoke(this, args);
		}

		/// <summary>
		/// Set back to false at the start of each load, so it reflects only the most recent one.
		/// </summary>
		public bool FileNotParsable { get; internal set; }
		public Dictionary<string, string> HeaderInfo { get; internal set; }

		internal void LoadDeviceDataDefinitionFromString(string xmlContent, ISchemaValidator schemaValidator)
		{
			// This reset comes first so that a failure from an earlier load does not carry over
			// into this one.
			FileNotParsable = false;

			try
			{
				Cleanup();
				// The header is read before validation, so HeaderInfo is filled even when the
				// content later fails the schema; a repeated header key throws here and ends up in
				// the catch block.
				HeaderInfo = ReadHeaderInfo(xmlContent);

				// When no validator is given the result is null, so the content is treated as not
				// parsable.
				var result = schemaValidator?.Validate(xmlContent);

				if (result == null)
				{
					FileNotParsable = true;
					SendLogging?.Invoke(this, new TextEventArgs("The content can not be loaded without schema."));
					return;
				}
				if (result == ValidationResult.NotParable)
				{
					FileNotParsable = true;
					SendLogging?.Invoke(this, new TextEventArgs("The content does not fulfill the schema."));
					return;
				}
				if (result == ValidationResult.VersionMismatch)
				{
					FileNotParsable = true;
					SendLogging?.Invoke(this, new TextEventArgs("The version of the XSD is not equal to the XSD-Version of the XML-file."));
					return;
				}

				// Any result other than null, NotParable or VersionMismatch reaches this point and
				// is deserialized; the stream is disposed as soon as ExecuteDeserializer returns.
				using (Stream localDocStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlContent)))
				{
					ExecuteDeserializer(localDocStream);
				}
			}
			catch (Exception ex)
			{
				FileNotParsable = true;
				SendLogging?.Invoke(this, new TextEventArgs("Error by reading the content."));
				// Logs the outer exception's message first and then each inner exception's message
				// in turn until the chain ends.
				do
				{
					SendLogging?.Invoke(this, new TextEventArgs(ex.Message));
					ex = ex.InnerException;

				} while (ex != null);
			}
		}

		public static string ReadXsdVersion(string text)
		{
			var info = ReadHeaderInfo(text);
			if (info.TryGetValue("xsdVersion", out var xsdVersion))
			{
				return xsdVersion;
			}
			return null;
		}


		/// <summary>
		/// HeaderInfo is set by LoadDeviceDataDefinitionFromString, so that method must run before
		/// these hash getters are called.
		/// </summary>
		public string GetSafetyParameterHash()
			=> HeaderInfo.GetValueOrDefault("safetyParamsetHash");

		public string GetParamsetHash()
			=> HeaderInfo.GetValueOrDefault("paramsetHash");

		/// <summary>
		/// Collects key=value pairs from every leading zallevia processing instruction. For example,
		/// &lt;?zallevia xsdVersion="0.15"?&gt; gives xsdVersion -&gt; 0.15. Values containing
		/// spaces or '=' are skipped, and a repeated key throws. Returns null for null input.
		/// </summary>
		public static Dictionary<string, string> ReadHeaderInfo(string data)
		{
			var result = new Dictionary<string, string>();
			if (data == null)
				return null;
			using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(data)))
			{
				var reader = new StreamReader(ms);
				// Each processing instruction has to sit on a single line because the content is
				// read line by line.
				while (!reader.EndOfStream)
				{
					string line = reader.ReadLine()?.Trim();

					if (string.IsNullOrEmpty(line)) continue;

					if (line.StartsWith("<?zallevia"))
					{
						foreach (string keyValuePair in line.Substring("<?zallevia".Length)
							.Replace("?>", string.Empty).Trim().Split(' ', '\t'))
						{
							string[] keyValue = keyValuePair.Split('=');
							if (keyValue.Length == 2)
							{
								result.Add(keyValue[0].Trim(), keyValue[1].Trim().Replace("\"", string.Empty));
							}
						}
					}
					else 
					{
						// Other lines starting with "<?", such as an XML declaration, are passed
						// over; the first other non-empty line ends the scan, so instructions
						// placed after the root element are never read.
						if(!line.StartsWith("<?"))
							break;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Receives the UTF-8 bytes of content that passed validation; the stream is disposed after
		/// the call, so it must not be kept.
		/// </summary>
		protected abstract void ExecuteDeserializer(Stream stream);
		/// <summary>
		/// Called at the start of every load, before the header is read and before validation.
		/// </summary>
		protected abstract void Cleanup();
	}
}
