namespace Zallevia.CoDeSys.Contract.Scan
{
    using System;
    using System.Collections.Generic;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Generated adapter for the host-side <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanResult"/> contract.
    /// </summary>
    public class IScanResultGeneratedAdapter : Zallevia.CoDeSys.Contract.Scan.IScanResult, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// ContractHandle for AddIn lifetime management.
        /// </summary>
        private ContractHandle _handle;

        /// <summary>
        /// Service library for helper method access.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Wrapped partner of the remote pipeline.
        /// </summary>
        private IScanResultGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Initializes a new instance of the <see cref="IScanResultGeneratedAdapter"/> class.
        /// </summary>
        /// <param name="remoteObject">A generated AddIn side remote object which communicates with the <seealso cref="IScanResultGeneratedAdapter"/>.</param>
        /// <param name="serviceLibrary">A corresponding <seealso cref="ServiceTypeLibrary"/> which is used as service resource.</param>
        public IScanResultGeneratedAdapter(IScanResultGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        /// <summary>
        /// Generated adapter property <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanResult.RootDevice"/>.
        /// </summary>
        public Zallevia.CoDeSys.Contract.Scan.ScanRoot RootDevice
        {
            get
            {
                return _remoteObject.RootDevice;
            }
        }

        /// <summary>
        /// Generated adapter property <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanResult.ScannedDevices"/>.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Zallevia.CoDeSys.Contract.Scan.ICdsScannedDevice> ScannedDevices
        {
            get
            {
                return CollectionAdapters.ToIList<object, Zallevia.CoDeSys.Contract.Scan.ICdsScannedDevice>(_remoteObject.ScannedDevices,
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.CoDeSys.Contract.Scan.ICdsScannedDevice>(generatedRemoteObject),
                        adapter => _serviceLibrary.CreateRemoteObject<Zallevia.CoDeSys.Contract.Scan.ICdsScannedDevice>(adapter));
            }
        }

        /// <summary>
        /// Generated adapter property <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanResult.ErrorCode"/>.
        /// </summary>
        public Zallevia.CoDeSys.Contract.Runtime.CmpError ErrorCode
        {
            get
            {
                return _remoteObject.ErrorCode;
            }
        }

        /// <summary>
        /// Generated adapter property <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanResult.ErrorMessage"/>.
        /// </summary>
        public System.String ErrorMessage
        {
            get
            {
                return _remoteObject.ErrorMessage;
            }
        }

        /// <summary>
        /// Implements interface method <seealso cref="Zallevia.Plugin.Contract.Services.IGeneratedTypesBase.IsGeneratedPipeElementValid"/> to indicate whether the generated adapter object provides a valid pipeline.
        /// </summary>
        /// <returns>True, if the pipeline is valid, otherwise False.</returns>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Implements interface method <seealso cref="Zallevia.Plugin.Contract.Services.IGeneratedTypesBase.Destroy"/> to free all resources.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception ex)
            {
                // nothing to do
            }
            _remoteObject = null;
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="IScanResultGeneratedAdapter"/> class.
        /// </summary>
        ~IScanResultGeneratedAdapter()
        {
            Destroy();
        }
    }
}
