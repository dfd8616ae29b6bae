using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using System.Windows;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting;
using Zallevia.Plugin.Hosting.HelperClasses;

using Zallevia.SuiteUI.Contract;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    public class ISidebar2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ISidebar2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public ISidebar2GeneratedRemoteObject(ISidebar2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }


        public void Dispose_56182074()
        {
            _baseObject.Dispose();
        }

        private readonly Dictionary<PropertyChangedISidebar2EventGeneratedRemoteObject, PropertyChangedISidebar2EventGeneratedAdapter> _PropertyChangedISidebar2Dictionary =
            new Dictionary<PropertyChangedISidebar2EventGeneratedRemoteObject, PropertyChangedISidebar2EventGeneratedAdapter>();

        public void RegisterPropertyChangedISidebar2Event(PropertyChangedISidebar2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedISidebar2EventGeneratedAdapter adapter = new PropertyChangedISidebar2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _PropertyChangedISidebar2Dictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;
        }

        public void UnregisterPropertyChangedISidebar2Event(PropertyChangedISidebar2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedISidebar2EventGeneratedAdapter adapter;
            _PropertyChangedISidebar2Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null) { return; }
            _baseObject.PropertyChanged -= adapter.Handler;
            _PropertyChangedISidebar2Dictionary.Remove(eventGeneratedRemoteObject);
        }



        public Zallevia.SuiteUI.Contract.ViewReference ContentHeader
        {
            get
            {
                return _baseObject.ContentHeader;
            }
        }


        public System.Guid Id
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.ISidebar)_baseObject).Id;
            }
        }


        public string Name
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.ISidebar)_baseObject).Name;
            }
        }


        public string IconKey
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.ISidebar)_baseObject).IconKey;
            }
        }


        public string ToolTip
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.ISidebar)_baseObject).ToolTip;
            }
        }


        public bool IsVisible
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.ISidebar)_baseObject).IsVisible;
            }
        }


        public Zallevia.SuiteUI.Contract.ViewReference Content
        {
            get
            {
                return ((Zallevia.SuiteUI.Contract.ToolView.ISidebar)_baseObject).Content;
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lifetimeService = GetLifetimeService() as ILease;
            if (lifetimeService == null) { return; }

            try
            {
                lifetimeService.Unregister(this);
            }
            catch { /* if gets removed multiple times */ }

            var cancelMethod = lifetimeService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lifetimeService, null);
        }
    }
}
