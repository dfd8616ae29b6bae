/*
 * Converts a trace result to a string and back, and carries settable lists of data types, physical
 * quantities and diagnosis definitions. Initialise takes the messenger and logic.
 */
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.Trace
{
    public interface ITraceDataJsonFileHandler
    {
        void Initialise(IMessenger messenger, ILogic logic);

        string Serialise(ITraceResult traceResult);

        ITraceResult Deserialise(string data);

        IEnumerable<IDataTypeDefinition> AvailableDataTypes { get; set; }

        IEnumerable<IPhysicalQuantity> AvailableQuantities { get; set; }

        IEnumerable<IDiagnosisDefinition> AvailableDiagnosisDefinitions { get; set; }
    }
}
