/*
 * Contract for writing a list of export entries to a named file, together with a comment string.
 */
using System.Collections.Generic;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Communication.MultiParameterFedpProtocol;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement
{
    public interface IExportParameterManager
    {
        void Export(List<ExportEntry> entries, string fileName, string comment);
    }
}
