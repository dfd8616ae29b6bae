/*
 * Watches the parameter found at one address and runs a caller-supplied check on its value each
 * time ObjectValue changes or the parameter is looked up again. Once the check returns true, the
 * observer disposes itself and raises OnSelfDisposed. The lookup goes through GetParameter, first
 * in the constructor and again when the messenger reports an active role change, a full data model
 * load, or a data model being added or removed. Lookups are repeated only for senders contained in
 * DataModels. The Messenger and Parameter setters move subscriptions from the old object to the
 * new one, and disposal releases both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.ParameterValueChangedObservers
{
    public class SelfDisposingParameterValueChangedObserver : DisposableBase, INeedDataModels, INeedMessenger
    {
        /// <summary>
        /// True only while the constructor runs, so the first lookup does not run the check and the
        /// object cannot dispose itself before construction completes.
        /// </summary>
        private readonly bool _inConstruction;
        private readonly IParameterAddress _parameterAddress;
        private Func<object, bool> _handlingAction;
        public SelfDisposingParameterValueChangedObserver(IParameterAddress parameterAddress, Func<object, bool> handlingAction)
        {
            _inConstruction = true;
            _parameterAddress = parameterAddress ?? throw new ArgumentNullException(nameof(parameterAddress));
            _handlingAction = handlingAction ?? throw new ArgumentNullException(nameof(handlingAction));

            UpdateParameter();
            _inConstruction = false;
        }

        public event EventHandler OnSelfDisposed;

        private IParameter _parameter;

        private IParameter Parameter
        {
            get => _parameter;
            set
            {
                if (_parameter != null)
                {
                    _parameter.PropertyChanged -= ParameterOnPropertyChanged;
                }
                
                _parameter = value;
                
                if (_parameter != null)
                {
                    _parameter.PropertyChanged += ParameterOnPropertyChanged;
                }

                // The check runs after every assignment, even of the same instance or of null. A
                // newly found parameter whose value already satisfies the check therefore ends the
                // observation at once.
                if (!_inConstruction)
                {
                    DoHandledCheck();
                }
            }
        }

        public Func<IEnumerable<IDataModel>> DataModels { get; set; }
        
        private IMessenger _messenger;

        public IMessenger Messenger
        {
            get => _messenger;
            // Deregistering from the old messenger first means that assigning null, as disposal
            // does, removes all four handlers.
            set
            {
                _messenger?.Deregister<DataMessageArgs<ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, HandleActiveRoleChanged);
                _messenger?.Deregister<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, HandleDataModelLoaded);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, HandleDataModelChanged);
                _messenger?.Deregister<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, HandleDataModelChanged);

                _messenger = value;
                
                _messenger?.Register<DataMessageArgs<ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition>>(DataModelMessageTypeDefines.ActiveRoleChanged, HandleActiveRoleChanged);
                _messenger?.Register<DataModelLoadedMessageArgs>(DataModelMessageTypeDefines.DataModelLoaded, HandleDataModelLoaded);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelAdded, HandleDataModelChanged);
                _messenger?.Register<DataMessageArgs<IDataModel>>(DataModelMessageTypeDefines.DataModelRemoved, HandleDataModelChanged);
            }
        }

        protected override void DisposeManaged()
        {
            // Clearing the action first makes the DoHandledCheck triggered by Parameter = null
            // evaluate to false, so disposal does not call Dispose again. The event is raised
            // last, after all subscriptions are gone.
            _handlingAction = null;
            Messenger = null;
            Parameter = null;
            OnSelfDisposed?.Invoke(this, System.EventArgs.Empty);
        }

        private void ParameterOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IParameter.ObjectValue))
            {
                DoHandledCheck();
            }
        }

        private void DoHandledCheck()
        {
            // A null parameter passes null to the action, and comparing with true treats a null
            // action as not handled.
            if (_handlingAction?.Invoke(Parameter?.ObjectValue) == true)
            {
                this.Dispose();
            }
        }

        private void HandleDataModelLoaded(object sender, DataModelLoadedMessageArgs obj)
        {
            // If DataModels is unset or returns null, the whole expression becomes null and ??
            // true makes the handler return. Otherwise it continues only when the sender is one of
            // the data models.
            if (!DataModels?.Invoke()?.Contains(sender) ?? true)
            {
                return;
            }

            // Partial loads are ignored; only a full load triggers a new lookup.
            if (obj is FullDataModelLoadedMessageArgs)
            {
                UpdateParameter();
            }
        }

        private void HandleActiveRoleChanged(object sender, DataMessageArgs<ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition> obj)
        {
            if (!DataModels?.Invoke()?.Contains(sender) ?? true)
            {
                return;
            }
            
            UpdateParameter();
        }

        private void HandleDataModelChanged(object sender, DataMessageArgs<IDataModel> obj)
        {
            if (!DataModels?.Invoke()?.Contains(sender) ?? true)
            {
                return;
            }
            
            UpdateParameter();
        }

        private void UpdateParameter()
        {
            // A null result keeps the current parameter. Otherwise the second element of the first
            // match becomes the parameter, and the setter then runs the check.
            var retrieveParameter = this.GetParameter(_parameterAddress, true);
            if (retrieveParameter != null)
            {
                Parameter = retrieveParameter.FirstOrDefault().Item2;
            }
        }
    }
}
