using System;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Codesys;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.CodesysEtherCatStartupParameterization;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;

namespace Zallevia.Plugin.CPX_AP.Logic.EtherCat
{
    /// <summary>
    /// Writes the EtherCAT startup parameters the startup parameterization manager requests into the EtherCAT slave
    /// device object of the CODESYS project: each parameter goes into the host parameter set of the slave's connector.
    /// </summary>
    public class EtherCatStartupParameterizationWriter : DisposableBase
    {
        private readonly ILazyRequest<IMessenger> _messenger;
        private readonly ILazyRequest<ICoDeSys> _codesys;
        private readonly ILazyRequest<IGenericCoDeSys> _genericCodesys;
        private ILogAdapter _logger;
        private bool _isInitialized;

        public EtherCatStartupParameterizationWriter(ILazyRequest<IMessenger> messenger, ILazyRequest<ICoDeSys> codesys,
            ILazyRequest<IGenericCoDeSys> genericCodesys)
        {
            _messenger = messenger ?? throw new ArgumentNullException(nameof(messenger));
            _codesys = codesys ?? throw new ArgumentNullException(nameof(codesys));
            _genericCodesys = genericCodesys ?? throw new ArgumentNullException(nameof(genericCodesys));
        }

        public ILazyRequest<ILogging> Logging { get; set; }

        private ILogAdapter Logger => _logger ?? (_logger = Logging?.Value.GetLogger(GetType().ToString()));

        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            _messenger.Value?.Register<DataMessageArgs<WriteCodesysEtherCatStartupParametersData>>(
                Interfaces.Messenger.MessageTypes.WriteCodesysEtherCatStartupParameters, OnWriteCodesysEtherCatStartupParameters);
            _isInitialized = true;
        }

        private void OnWriteCodesysEtherCatStartupParameters(object sender, DataMessageArgs<WriteCodesysEtherCatStartupParametersData> args)
        {
            Write(args.Data);
        }

        /// <summary>
        /// Writes the parameters; false when CODESYS is not ready or the slave device object is not in the project.
        /// </summary>
        public bool Write(WriteCodesysEtherCatStartupParametersData data)
        {
            if (_genericCodesys.Value?.State != CoDeSysState.Ready)
            {
                Logger?.Error("CODESYS is not ready: the EtherCAT startup parameters are not written.");
                return false;
            }

            var projectStructure = _codesys.Value?.ProjectManager?.ProjectStructure;
            if (!projectStructure.TryGetDeviceObject(data.EtherCatSlaveDeviceObjectId, true, out var deviceObject))
            {
                Logger?.Error($"EtherCAT slave device object {data.EtherCatSlaveDeviceObjectId} not found: the startup parameters are not written.");
                return false;
            }

            var committed = false;
            try
            {
                var connectorInterface = deviceObject.GetConnectorInterfaces().FirstOrDefault();
                var parameterSetResult = deviceObject.GetHostParameterSet(connectorInterface);
                if (parameterSetResult == null || parameterSetResult.HasErrors || parameterSetResult.Value == null)
                {
                    Logger?.Error($"EtherCAT slave device object {data.EtherCatSlaveDeviceObjectId} has no host parameters: the startup parameters are not written.");
                    return false;
                }

                foreach (var startupParameter in data.StartupParameters)
                {
                    WriteParameter(parameterSetResult.Value, startupParameter);
                }

                committed = true;
                return true;
            }
            finally
            {
                deviceObject.FinishModification(committed);
            }
        }

        private static void WriteParameter(Zallevia.CoDeSys.Contract.Parameter.ICdsParameterSet parameterSet, EcStartupParameterData startupParameter)
        {
            var id = GetParameterId(startupParameter);
            var parameter = parameterSet.GetParameter(id);
            if (parameter == null)
            {
                parameterSet.AddParameter(id, startupParameter.Name, default, default, default, startupParameter.DataType);
                parameter = parameterSet.GetParameter(id);
            }

            if (parameter != null)
            {
                parameter.Value = startupParameter.Value;
            }
        }

        // A startup parameter is kept under its CoE object address (index, sub-index) as parameter id; chosen because no
        // file names the id the IDE keeps it under.
        private static long GetParameterId(EcStartupParameterData startupParameter) =>
            ((long)startupParameter.Index << 8) | (startupParameter.SubIndex & 0xFF);

        protected override void DisposeManaged()
        {
            if (_isInitialized)
            {
                _messenger.Value?.Deregister<DataMessageArgs<WriteCodesysEtherCatStartupParametersData>>(
                    Interfaces.Messenger.MessageTypes.WriteCodesysEtherCatStartupParameters, OnWriteCodesysEtherCatStartupParameters);
                _isInitialized = false;
            }

            base.DisposeManaged();
        }
    }
}
