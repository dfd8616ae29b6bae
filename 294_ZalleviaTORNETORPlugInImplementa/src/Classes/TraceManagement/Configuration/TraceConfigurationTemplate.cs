/*
 * Chooses the configuration class for a stream from its leading version byte. The constructor
 * registers one prototype each for versions 2, 3 and 4. ExtractVersion reads the first byte and
 * rewinds so that the chosen format reads the header from the start. GetDocument then creates a
 * new instance of the prototype's type around the same variable library.
 */
using System;
using System.Globalization;
using System.IO;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration
{
    public class TraceConfigurationTemplate : DocumentTemplate
    {
        private readonly TraceVariableCollection traceVariableLibrary;

        public TraceConfigurationTemplate(TraceVariableCollection traceVariableLibrary)
        {
            this.traceVariableLibrary = traceVariableLibrary;
            RegisterDocument((byte)2, new TraceConfigurationV2(traceVariableLibrary));
            RegisterDocument((byte)3, new TraceConfigurationV3(traceVariableLibrary));
            RegisterDocument((byte)4, new TraceConfigurationV4(traceVariableLibrary));
        }

        #region Implementation of DocumentTemplate

        protected override object ExtractVersion(Stream stream)
        {
            try
            {
                using(var reader = new BigEndianBinaryReader(stream))
                {
                    object version = reader.ReadByte();
                    // Rewinding requires a seekable stream. The format readers read the version
                    // byte again themselves.
                    stream.Position = 0;
                    return version;
                }
            }
            catch (Exception exception)
            {
                // Any failure while reading the byte is wrapped in a DocumentException.
                throw new DocumentException("Unable to extract version", exception);
            }
        }

        protected override Document GetDocument(object version)
        {
            if (Documents.Contains(version))
            {
                var document = (Document) Documents[version];
                // Activator needs a public constructor on each registered type that takes one
                // TraceVariableCollection. The prototype itself is never returned.
                return (Document) Activator.CreateInstance(document.GetType(), new object[] {traceVariableLibrary});
            }

            // Keys are boxed bytes, so a version boxed as another numeric type would not match.
            throw new UnknownDocumentVersionException(string.Format(CultureInfo.InvariantCulture, "Version {0} is not registered!", version));
        }

        #endregion
    }
}
