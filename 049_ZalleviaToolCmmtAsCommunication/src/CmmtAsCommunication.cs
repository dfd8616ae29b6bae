/*
 * Builds the CmmtAs parts of the drive communication stack on top of the shared Communication base
 * class. The base class asks for a connection through CreateConnection. It then asks for each
 * feature object (parameterisation, movement, device control, data exchange, trace, diagnosis,
 * autotuning) through the matching Create method, passing in a connection and a messenger. Each
 * override only creates the CmmtAs class for that feature and hands both arguments to its
 * constructor.
 */
using System.Composition;
using Zallevia.Tool.Drives.CommunicationBase;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.Communication
{
    /// <summary>
    /// The System.Composition attributes publish this class as an ICommunication export; Shared
    /// makes the container reuse one instance rather than create a new one per import.
    /// </summary>
    [Export(typeof(ICommunication))]
    [Shared]
    public class CmmtAsCommunication : Drives.CommunicationBase.Communication
    {
        protected override IConnection CreateConnection()
        {
            return new CmmtAsConnection();
        }

        /// <summary>
        /// Like the other factory methods, this keeps no reference to what it creates; the caller
        /// owns the returned object.
        /// </summary>
        protected override IParameterisation CreateParameterisation(IConnection connection, IMessenger messenger)
        {
            var parameterisation = new CmmtAsParameterisation(connection, messenger);
            return parameterisation;
        }

        protected override IMovement CreateMovement(IConnection connection, IMessenger messenger)
        {
            var movement = new CmmtAsMovement(connection, messenger);
            return movement;
        }

        protected override IDeviceControl CreateDeviceControl(IConnection connection, IMessenger messenger)
        {
            var deviceControl = new CmmtAsDeviceControl(connection, messenger);
            return deviceControl;
        }

        protected override IDataExchange CreateDataExchange(IConnection connection, IMessenger messenger)
        {
            var dataExchange = new CmmtAsDataExchange(connection, messenger);
            return dataExchange;
        }

        protected override ITrace CreateTrace(IConnection connection, IMessenger messenger)
        {
            var trace = new CmmtAsTrace(connection, messenger);
            return trace;
        }

        protected override IDiagnosis CreateDiagnosis(IConnection connection, IMessenger messenger)
        {
            var diagnosis = new CmmtAsDiagnosis(connection, messenger);
            return diagnosis;
        }

        protected override IAutotuning CreateAutotuning(IConnection connection, IMessenger messenger)
        {
            var autotuning = new CmmtAsAutotuning(connection, messenger);
            return autotuning;
        }
    }
}
