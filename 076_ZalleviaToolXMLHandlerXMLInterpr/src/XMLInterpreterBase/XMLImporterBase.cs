using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter
{
    public class TextEventArgs : EventArgs
    {
        public TextEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; }
    }


    /// <summary>
    /// Common part of the device XML importers: header reading, schema check, then the
    /// version's own deserializer. Failures only set FileNotParsable and are logged.
    /// </summary>
    public abstract class XMLImporterBase
    {
        public EventHandler<TextEventArgs> SendLogging;

        public bool FileNotParsable { get; protected set; }

        public Dictionary<string, string> HeaderInfo { get; private set; }

        public void LoadDeviceDataDefinitionFromString(string xmlContent, ISchemaValidator schemaValidator)
        {
            FileNotParsable = false;
            try
            {
                Cleanup();
                HeaderInfo = ReadHeaderInfo(xmlContent);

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

                using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlContent)))
                {
                    ExecuteDeserialiser(stream);
                }
            }
            catch (Exception ex)
            {
                FileNotParsable = true;
                for (; ex != null; ex = ex.InnerException)
                {
                    SendLogging?.Invoke(this, new TextEventArgs(ex.Message));
                }
            }
        }

        public static string ReadXsdVersion(string text)
        {
            var info = ReadHeaderInfo(text);
            return info != null && info.TryGetValue("xsdVersion", out var version) ? version : null;
        }

        /// <summary>
        /// Collects the key="value" pairs of the leading &lt;?zallevia ...?&gt; processing
        /// instructions, e.g. &lt;?zallevia xsdVersion="0.10"?&gt; gives xsdVersion = 0.10.
        /// Reading stops at the first line that is not a processing instruction.
        /// </summary>
        public static Dictionary<string, string> ReadHeaderInfo(string data)
        {
            if (data == null)
            {
                return null;
            }

            var result = new Dictionary<string, string>();
            using (var reader = new StringReader(data))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }

                    if (!line.StartsWith("<?"))
                    {
                        break;
                    }

                    if (!line.StartsWith("<?zallevia"))
                    {
                        continue;
                    }

                    foreach (var pair in line.Substring("<?zallevia".Length).Replace("?>", string.Empty).Trim().Split(' ', '\t'))
                    {
                        var keyValue = pair.Split('=');
                        if (keyValue.Length == 2)
                        {
                            result[keyValue[0].Trim()] = keyValue[1].Trim().Replace("\"", string.Empty);
                        }
                    }
                }
            }

            return result;
        }

        protected abstract void ExecuteDeserialiser(Stream stream);

        protected abstract void Cleanup();
    }
}
