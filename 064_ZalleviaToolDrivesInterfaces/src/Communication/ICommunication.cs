/*
 * Declares the communication service as one facade whose properties each expose one sub-service
 * (connection, parameterisation, movement, device control, data exchange, trace, diagnosis,
 * autotuning), next to a settable address and key-value parameters. It also runs a method given by
 * a definition and its values, passing a byte and a sequence of values to the callback while
 * returning a bool at once; block transfer is off unless asked for.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using System.Collections.Generic;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
    using Plugin.Contract.Annotations;

    [Service]
    public interface ICommunication : IService, INeedMessenger, INeedInitialise
    {
        IConnection Connection { get; }

        IParameterisation Parameterisation { get; }

        IMovement Movement { get; }

        IDeviceControl DeviceControl { get; }

        IDataExchange DataExchange { get; }

        ITrace Trace { get; }

        IDiagnosis Diagnosis { get; }

        IAutotuning Autotuning { get; }

        string Address { get; set; }

        KeyValuePair<string, string>[] Parameters { get; set; }

        bool ExecuteDynamicMethodAsync(IMethodDefinition methodDefinition, IEnumerable<object> values, Action<KeyValuePair<byte, IEnumerable<object>>> callback, bool wantBlockTransfer = false);

        void CleanUp();
    }
}
