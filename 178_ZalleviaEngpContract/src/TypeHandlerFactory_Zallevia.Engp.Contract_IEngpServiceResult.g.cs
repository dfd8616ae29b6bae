using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Net;
using Zallevia.Plugin.Contract.Services;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Engp.Contract
{
    public class IEngpServiceResultGeneratedAdapter : IEngpServiceResult, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEngpServiceResultGeneratedRemoteObject _remoteObject;

        public IEngpServiceResultGeneratedAdapter(IEngpServiceResultGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject == null) ? null : new ContractHandle(remoteObject);
        }

        public Zallevia.Engp.Contract.EngpMethodAddress MethodAddress
        {
            get
            {
                return _remoteObject.MethodAddress;
            }
        }

        public ushort EngpReturnCode
        {
            get
            {
                return _remoteObject.EngpReturnCode;
            }
        }

        public bool Successful
        {
            get
            {
                return _remoteObject.Successful;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Message
        {
            get
            {
                return _remoteObject.Message;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IEngpServiceResultGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class IEngpServiceResultGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {

        private IEngpServiceResult _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IEngpServiceResultGeneratedRemoteObject(IEngpServiceResult baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;

            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public Zallevia.Engp.Contract.EngpMethodAddress MethodAddress
        {
            get
            {
                return _baseObject.MethodAddress;
            }
        }

        public ushort EngpReturnCode
        {
            get
            {
                return _baseObject.EngpReturnCode;
            }
        }

        public bool Successful
        {
            get
            {
                return _baseObject.Successful;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Message
        {
            get
            {
                return _baseObject.Message;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseObject = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (leaseObject != null)
            {
                try
                {
                    leaseObject.Unregister(this);
                }
                catch
                {
                }
                var cancelMethodInfo = leaseObject.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethodInfo?.Invoke(leaseObject, null);
            }
        }
    }

    public class IEngpServiceResultGeneratedAdapter<TData> : IEngpServiceResult<TData>, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEngpServiceResultGeneratedRemoteObject<TData> _remoteObject;

        public IEngpServiceResultGeneratedAdapter(IEngpServiceResultGeneratedRemoteObject<TData> remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject == null) ? null : new ContractHandle(remoteObject);
        }

        public Zallevia.Engp.Contract.EngpMethodAddress MethodAddress
        {
            get
            {
                return _remoteObject.MethodAddress;
            }
        }

        public ushort EngpReturnCode
        {
            get
            {
                return _remoteObject.EngpReturnCode;
            }
        }

        public bool Successful
        {
            get
            {
                return _remoteObject.Successful;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Message
        {
            get
            {
                return _remoteObject.Message;
            }
        }

        public TData Data
        {
            get
            {
                return _serviceLibrary.CreateAdapterObject<TData>(_remoteObject.Data);
            }
        }



        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IEngpServiceResultGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class IEngpServiceResultGeneratedRemoteObject<TData> : ContractBase, IGeneratedTypesBase
    {

        private IEngpServiceResult<TData> _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IEngpServiceResultGeneratedRemoteObject(IEngpServiceResult<TData> baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;

            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public Zallevia.Engp.Contract.EngpMethodAddress MethodAddress
        {
            get
            {
                return (_baseObject as Zallevia.Engp.Contract.IEngpServiceResult).MethodAddress;
            }
        }

        public ushort EngpReturnCode
        {
            get
            {
                return (_baseObject as Zallevia.Engp.Contract.IEngpServiceResult).EngpReturnCode;
            }
        }

        public bool Successful
        {
            get
            {
                return _baseObject.Successful;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Message
        {
            get
            {
                return _baseObject.Message;
            }
        }

        public object Data
        {
            get
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.Data);
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseObject = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (leaseObject != null)
            {
                try
                {
                    leaseObject.Unregister(this);
                }
                catch
                {
                }
                var cancelMethodInfo = leaseObject.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethodInfo?.Invoke(leaseObject, null);
            }
        }
    }

    public class IEngpServiceResultExtGeneratedAdapter : IEngpServiceResultExt, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEngpServiceResultExtGeneratedRemoteObject _remoteObject;

        public IEngpServiceResultExtGeneratedAdapter(IEngpServiceResultExtGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject == null) ? null : new ContractHandle(remoteObject);
        }

        public Zallevia.Engp.Contract.IEngpServiceResult[] InnerResults
        {
            get
            {
                var innerResults = (System.Collections.Generic.IList<Zallevia.Engp.Contract.IEngpServiceResult>)CollectionAdapters.ToIList(_remoteObject.InnerResults, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngpServiceResult>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject(adapter));
                return innerResults == null ? null : innerResults.ToArray();
            }
        }

        public Zallevia.Engp.Contract.EngpMethodAddress MethodAddress
        {
            get
            {
                return _remoteObject.MethodAddress;
            }
        }

        public ushort EngpReturnCode
        {
            get
            {
                return _remoteObject.EngpReturnCode;
            }
        }

        public bool Successful
        {
            get
            {
                return _remoteObject.Successful;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Message
        {
            get
            {
                return _remoteObject.Message;
            }
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IEngpServiceResultExtGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class IEngpServiceResultExtGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {

        private IEngpServiceResultExt _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IEngpServiceResultExtGeneratedRemoteObject(IEngpServiceResultExt baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;

            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public System.AddIn.Contract.IListContract<Object> InnerResults
        {
            get
            {
                return CollectionAdapters.ToIListContract<IEngpServiceResult, object>(_baseObject.InnerResults, realValue => _serviceLibrary.CreateRemoteObject(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngpServiceResult>(generatedRemoteObject));
            }
        }

        public Zallevia.Engp.Contract.EngpMethodAddress MethodAddress
        {
            get
            {
                return (_baseObject as Zallevia.Engp.Contract.IEngpServiceResult).MethodAddress;
            }
        }

        public ushort EngpReturnCode
        {
            get
            {
                return (_baseObject as Zallevia.Engp.Contract.IEngpServiceResult).EngpReturnCode;
            }
        }

        public bool Successful
        {
            get
            {
                return _baseObject.Successful;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Message
        {
            get
            {
                return _baseObject.Message;
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseObject = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (leaseObject != null)
            {
                try
                {
                    leaseObject.Unregister(this);
                }
                catch
                {
                }
                var cancelMethodInfo = leaseObject.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethodInfo?.Invoke(leaseObject, null);
            }
        }
    }

    public class IEngpServiceResultExtGeneratedAdapter<TData> : IEngpServiceResultExt<TData>, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEngpServiceResultExtGeneratedRemoteObject<TData> _remoteObject;

        public IEngpServiceResultExtGeneratedAdapter(IEngpServiceResultExtGeneratedRemoteObject<TData> remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = (remoteObject == null) ? null : new ContractHandle(remoteObject);
        }

        public Zallevia.Engp.Contract.IEngpServiceResult[] InnerResults
        {
            get
            {
                var innerResults = (System.Collections.Generic.IList<Zallevia.Engp.Contract.IEngpServiceResult>)CollectionAdapters.ToIList(_remoteObject.InnerResults, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngpServiceResult>(generatedRemoteObject), adapter => _serviceLibrary.CreateRemoteObject(adapter));
                return innerResults == null ? null : innerResults.ToArray();
            }
        }

        public Zallevia.Engp.Contract.EngpMethodAddress MethodAddress
        {
            get
            {
                return _remoteObject.MethodAddress;
            }
        }

        public ushort EngpReturnCode
        {
            get
            {
                return _remoteObject.EngpReturnCode;
            }
        }

        public bool Successful
        {
            get
            {
                return _remoteObject.Successful;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Message
        {
            get
            {
                return _remoteObject.Message;
            }
        }

        public TData Data
        {
            get
            {
                return _serviceLibrary.CreateAdapterObject<TData>(_remoteObject.Data);
            }
        }



        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IEngpServiceResultExtGeneratedAdapter()
        {
            Destroy();
        }
    }

    public class IEngpServiceResultExtGeneratedRemoteObject<TData> : ContractBase, IGeneratedTypesBase
    {

        private IEngpServiceResultExt<TData> _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IEngpServiceResultExtGeneratedRemoteObject(IEngpServiceResultExt<TData> baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;

            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public System.AddIn.Contract.IListContract<Object> InnerResults
        {
            get
            {
                return CollectionAdapters.ToIListContract<IEngpServiceResult, object>((_baseObject as Zallevia.Engp.Contract.IEngpServiceResultExt).InnerResults, realValue => _serviceLibrary.CreateRemoteObject(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<IEngpServiceResult>(generatedRemoteObject));
            }
        }

        public Zallevia.Engp.Contract.EngpMethodAddress MethodAddress
        {
            get
            {
                return (_baseObject as Zallevia.Engp.Contract.IEngpServiceResult).MethodAddress;
            }
        }

        public ushort EngpReturnCode
        {
            get
            {
                return (_baseObject as Zallevia.Engp.Contract.IEngpServiceResult).EngpReturnCode;
            }
        }

        public bool Successful
        {
            get
            {
                return _baseObject.Successful;
            }
        }

        public Zallevia.Common.Contract.LocalizedString Message
        {
            get
            {
                return _baseObject.Message;
            }
        }

        public object Data
        {
            get
            {
                return _serviceLibrary.CreateRemoteObject(_baseObject.Data);
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return (_baseObject != null);
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var leaseObject = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (leaseObject != null)
            {
                try
                {
                    leaseObject.Unregister(this);
                }
                catch
                {
                }
                var cancelMethodInfo = leaseObject.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                cancelMethodInfo?.Invoke(leaseObject, null);
            }
        }
    }
}
