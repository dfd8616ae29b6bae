// The re-initialisation of the drive (LogicBase.ReInitOnDevice; the CMMT-AS logic 053 derives CmmtAsReInitHandler and
// creates ReInitManager<CmmtAsReInitHandler>). The handler sends the re-init method and reports its return code; the
// device's re-init parameters (in progress, requested and finished counters) are named by the device-specific handler and
// read back after the method.
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.ReInitHandler
{
    public abstract class ReInitHandler : IReInitHandler
    {
        protected abstract ParameterAddress ReInitInProgressToolParameterAddress { get; }

        protected abstract ParameterAddress ReInitRequestedCounterToolParameterAddress { get; }

        protected abstract ParameterAddress ReInitFinishedCounterToolParameterAddress { get; }

        public ILogic Logic { get; set; }

        public IMessenger Messenger { get; set; }

        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        /// <summary>The re-init parameters of the device (those the logic holds).</summary>
        public IEnumerable<IToolParameter> GetReInitToolParameters()
        {
            return new[] { ReInitInProgressToolParameterAddress, ReInitRequestedCounterToolParameterAddress, ReInitFinishedCounterToolParameterAddress }
                .Where(a => a != null)
                .Select(a => Logic?.GetToolParameter(a, true))
                .Where(p => p != null)
                .ToList();
        }

        /// <summary>
        /// Sends the re-init method to the device; after it the re-init parameters are read back and the user-requested re-init
        /// is reported finished. The callback gets the method's return code (HardwareFailure without a communication).
        /// </summary>
        public void ReInitDevice(Action<MethodReturnCode> callback)
        {
            var communication = CommunicationRequestDelegate?.Invoke();
            if (communication == null)
            {
                callback?.Invoke(MethodReturnCode.HardwareFailure);
                return;
            }

            communication.DataExchange?.ReInitAsync(returnCode =>
            {
                var parameters = GetReInitToolParameters().ToList();
                if (returnCode == MethodReturnCode.Success && parameters.Any())
                {
                    communication.Parameterisation?.ReadParametersAsync(parameters, result => Finish(callback, returnCode), true);
                }
                else
                {
                    Finish(callback, returnCode);
                }
            });
        }

        private void Finish(Action<MethodReturnCode> callback, MethodReturnCode returnCode)
        {
            Messenger?.Send(MessageTypeDefines.UserRequestedReInitFinished,
                new MessageArgs(LoggingLevel.Information, nameof(MessageTypeDefines.UserRequestedReInitFinished)));
            callback?.Invoke(returnCode);
        }
    }

    /// <summary>Creates the device's re-init handler and hands it the logic's messenger and communication.</summary>
    public class ReInitManager<TTypeReInitHandler> : IReInitManager where TTypeReInitHandler : ReInitHandler, new()
    {
        private readonly TTypeReInitHandler _reInitHandler;
        private IMessenger _messenger;
        private CommunicationRequestDelegate _communicationRequestDelegate;

        public ReInitManager(ILogic logic)
        {
            _reInitHandler = new TTypeReInitHandler { Logic = logic };
        }

        public ReInitHandler ReInitHandler => _reInitHandler;

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                _messenger = value;
                _reInitHandler.Messenger = value;
            }
        }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public CommunicationRequestDelegate CommunicationRequestDelegate
        {
            get => _communicationRequestDelegate;
            set
            {
                _communicationRequestDelegate = value;
                _reInitHandler.CommunicationRequestDelegate = value;
            }
        }

        public void SuspendEventing()
        {
        }

        public void ResumeEventing()
        {
        }

        public void Dispose()
        {
        }
    }
}
