/*
 * Picks and creates the TraceData class for a trace stream from the stream's first byte.
 * Prototypes for versions 2, 3 and 4 are registered. ExtractVersion reads the byte and rewinds,
 * and GetDocument builds a fresh instance of the matching prototype's type with the same variable
 * library.
 */
using System;
using System.IO;
using System.Globalization;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Data
{
    public class TraceDataTemplate : DocumentTemplate
    {
        private readonly TraceVariableCollection m_traceVariableLibrary;

        public TraceDataTemplate(TraceVariableCollection traceVariableLibrary)
        {
            m_traceVariableLibrary = traceVariableLibrary;
            RegisterDocument((byte)2, new TraceDataV2(traceVariableLibrary));
            RegisterDocument((byte)3, new TraceDataV3(traceVariableLibrary));
            RegisterDocument((byte)4, new TraceDataV4(traceVariableLibrary));
        }

        protected override object ExtractVersion(Stream stream)
        {
            try
            {
                using (BinaryReader reader = new BinaryReader(stream))
                {
                    object version = reader.ReadByte();
                    // Rewinds so the chosen parser reads the header, version byte included, from
                    // the start.
                    stream.Position = 0;
                    return version;
                }
            }
            catch (Exception e)
            {
                // Any failure, such as an empty stream, surfaces as a DocumentException that keeps
                // the original exception inside.
                throw new DocumentException("Unable to extract version", e);
            }
        }

        protected override Document GetDocument(object version)
        {
            if (Documents.Contains(version))
            {
                Document protoType = (Document)Documents[version];
                // Needs a constructor that takes a TraceVariableCollection. Each open gets a new
                // instance, so registered prototypes never hold parsed data.
                return (Document)Activator.CreateInstance(protoType.GetType(), m_traceVariableLibrary);
            }
            else throw new UnknownDocumentVersionException(string.Format(CultureInfo.InvariantCulture, "Version {0} is not registered!", version));
        }
    }
}
