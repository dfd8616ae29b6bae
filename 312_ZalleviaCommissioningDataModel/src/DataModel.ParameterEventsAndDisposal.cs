/*
 * Keeps the data model's parameters wired to its change tracking, and releases them when the model
 * is disposed. Each parameter gets the messenger and a PropertyChanged subscription when
 * registered, and loses both when deregistered. Value changes on user-writable parameters mark the
 * model dirty, and derived classes react to every change through overridable hooks. Removed
 * dictionary parameters are announced through the messenger unless reporting is suspended with a
 * disable token, in which case their addresses are handed to the disabler. A nested logger adapter
 * sends product definition handling messages to the messenger's logger.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.EventArgs;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Localization;
using Zallevia.ProductDefinition;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Merge;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Zallevia.Commissioning.DataModel
{
    /// <summary>
    ///     Base class for the data model used by commissioning software and diagnostics.
    /// </summary>
    public abstract partial class DataModel : DisposableBase, IDataModel
    {
        /// <summary>
        ///     Legacy product definition init info.
        /// </summary>
        public static readonly IEnumerable<(string key, uint priority)> LegacyProductDefinitionInitInfo = new ReadOnlyCollection<(string, uint)>(new[]
        {
            ("Default", 1u),
            ("Firmware", 3u),
            ("Optional", 2u)
        });

        /// <summary>
        /// Removes the first dynamically created parameter whose address equals the given one; an
        /// unknown address leaves everything unchanged and sends no message. Equals is used in the
        /// lookup so a null address compares without throwing.
        /// </summary>
        private void RemoveDictionaryParameter(IParameterAddress parameterAddress)
        {
            var foundDictionaryParameter = _dynamicCreatedParametersList.FirstOrDefault(x => Equals(x.ParameterAddress, parameterAddress));
            if (foundDictionaryParameter != null)
            {
                // Detaches the parameter before it leaves the list, so a removed parameter can no
                // longer mark the model dirty or reach the messenger.
                DeregisterValueChanged(foundDictionaryParameter);

                foundDictionaryParameter.PropertyChanged -= OnDictionaryEntryPropertyChanged;
                _dynamicCreatedParametersList.Remove(foundDictionaryParameter);

                // While reporting is suspended, the address is handed to the disabler instead of
                // being sent immediately.
                if (!_dictionaryParameterMessengerEventDisabler.IsDisabled)
                {
                    // Sends a one-element address array under the DataModelLoaded message type;
                    // without a messenger nothing is sent.
                    _messenger?.Send(DataModelMessageTypeDefines.DataModelLoaded, this,
                        new ParametersRemovedDataModelLoadedMessageArgs(new[] {parameterAddress}, LoggingLevel.Info, "DataModel: Dictionary parameter removed"));
                }
                else
                {
                    _dictionaryParameterMessengerEventDisabler.RemovedParameterAddressesIfDisabled(new[] { parameterAddress });
                }
            }
        }

        /// <summary>
        /// Returns true when no blacklist is configured, so only addresses actually on the
        /// blacklist are reported as not writable from the UI.
        /// </summary>
        private bool IsUiWritable(IParameterAddress parameterAddress)
        {
            var ParametersWritableBlackList = this.ParametersUiWritableBlackList;
            return ParametersWritableBlackList == null || !ParametersWritableBlackList.IsOnBlackList(parameterAddress);
        }

        /// <summary>
        ///     Event which is called in the create parameter process where one can react on the complete list of parameters.
        /// </summary>
        /// <param name="parameters">
        ///     The parameter list, each entry corresponds to a distinct parameter index, and can contain
        ///     several parameters (e.g. different prototypes).
        /// </param>
        protected virtual void OnParametersLoaded(ILookup<IParameterAddress, IParameter> parameters)
        {
        }

        /// <summary>
        ///     Event which is called in the create parameter creator process where one can react on the complete list of parameter
        ///     creators.
        /// </summary>
        /// <param name="dynamicParameterCreators">The parameter creator list, each entry corresponds to a distinct parameter creators.</param>
        protected virtual void OnDynamicParameterCreatorsLoaded(IReadOnlyList<IDynamicParameterCreator> dynamicParameterCreators)
        {
        }

        /// <summary>
        ///     Event which is called in the create method process where one can react on the complete list of methods.
        /// </summary>
        /// <param name="methodDefinitions">
        ///     The collection of method descriptions.
        /// </param>
        protected virtual void OnMethodDefinitionsLoaded(ILookup<IMethodAddress, IMethodDefinition> methodDefinitions)
        {
        }

        /// <summary>
        /// A null list is ignored, and null entries are skipped by the single-parameter overload.
        /// </summary>
        private void RegisterValueChanged(IReadOnlyList<IParameter> parameters)
        {
            if (parameters == null)
            {
                return;
            }
            foreach (var parameter in parameters)
            {
                RegisterValueChanged(parameter);
            }
        }
        /// <summary>
        /// Hooks one parameter into the model: gives it the messenger if it needs one, subscribes
        /// to its property changes, then lets it start its own value tracking.
        /// </summary>
        private void RegisterValueChanged(IParameter parameter)
        {
            if (parameter == null)
            {
                return;
            }
            // The messenger is assigned before RegisterValueChanged runs, so the parameter already
            // has it when it starts tracking values.
            if (parameter is INeedMessenger needMessenger)
            {
                needMessenger.Messenger = Messenger;
            }
            parameter.PropertyChanged += OnParameterPropertyChanged;
            parameter.RegisterValueChanged();
        }

        private void DeregisterValueChanged(List<IParameter> parameters)
        {
            if (parameters == null)
            {
                return;
            }
            foreach (var parameter in parameters)
            {
                DeregisterValueChanged(parameter);
            }
        }
        /// <summary>
        /// Undoes RegisterValueChanged for one parameter: it clears the messenger, unsubscribes and
        /// stops the parameter's own tracking. A null parameter is ignored.
        /// </summary>
        private void DeregisterValueChanged(IParameter parameter)
        {
            if (parameter != null)
            {
                if (parameter is INeedMessenger needMessenger)
                {
                    needMessenger.Messenger = null;
                }
                parameter.PropertyChanged -= OnParameterPropertyChanged;
                parameter.DeregisterValueChanged();
            }
        }
        /// <summary>
        /// Central handler for all registered parameters; it drives the dirty flag and then
        /// forwards to the overridable hook.
        /// </summary>
        private void OnParameterPropertyChanged(object sender, PropertyChangedEventArgs eventArgs)
        {
            // While the parameter list is being created, events are dropped entirely, including
            // the specific hook, so building the model never marks it dirty.
            if (_creatingParameterList)
            {
                return;
            }
            var senderAsDataModelParameter = sender as IParameter;
            // An empty property name (all properties changed), BindableValueText or ObjectValue
            // counts as a value change. Null event args never match, so they cannot set the dirty
            // flag, but they still reach the hook.
            if (Equals(eventArgs?.PropertyName, string.Empty)
                || Equals(eventArgs?.PropertyName, nameof(IParameter.BindableValueText))
                || Equals(eventArgs?.PropertyName, nameof(IParameter.ObjectValue))
            )
            {
                #region setting dirty flag

                // The dirty flag is only ever set here, never cleared, so once dirty the model
                // stays dirty until other code resets it.
                if (IsDataModelDirty)
                {
                    // nothing to be done, already dirty!!
                }
                else if ((Equals(senderAsDataModelParameter?.IsUserWritable, true))  // -> no dirty without writable flag!
                    && !_isInResetParametersMethod)
                {
                    // Reached only when the sender is an IParameter whose IsUserWritable is true
                    // and no parameter reset is running; a sender that is not an IParameter
                    // becomes null, and Equals(null, true) is false.
                    IsDataModelDirty = true;
                }

                #endregion
            }
            // Called for every event outside list creation, whatever the property name; the sender
            // is null when it is not an IParameter.
            OnParameterPropertyChangedSpecific(senderAsDataModelParameter, eventArgs);
        }

        /// <summary>
        ///     Event which is called on every parameter this data model has. This provides a way to individually react on parameter
        ///     changes without explicitly registering to these parameters.
        ///     This method is called for each parameter of this data model
        ///     after after <seealso cref="DataModel.OnParameterPropertyChanged" />.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        protected virtual void OnParameterPropertyChangedSpecific(IParameter sender, PropertyChangedEventArgs eventArgs)
        {
        }

        /// <summary>
        ///     Event which is called when user Role has changed
        /// </summary>
        /// <param name="activeRole">
        ///     The new active user role.
        /// </param>
        protected virtual void UpdateActiveUserRole(IRoleDefinition activeRole)
        {
            // Drops every role-filtered collection, so nothing filtered for the previous role
            // stays cached.
            _parametersFilteredByRole = null;
            _parameterDefinitionsFilteredByRole = null;
            _parametersByAddressStringFilteredByRole = null;
            _methodDefinitionsFilteredByRole = null;
            _dynamicParameterCreatorsFilteredByRole = null;
        }

        /// <summary>
        /// Assigns the role to every entry only when at least one differs. A null list makes the
        /// null-conditional yield null, and the ?? true makes the method return without doing
        /// anything.
        /// </summary>
        private void UpdateActiveUserRole(IReadOnlyList<IParameter> dataList, IRoleDefinition activeRole)
        {
            if (dataList?.All(x => Equals(x?.ActiveRole, activeRole)) ?? true) return;
            foreach (var data in dataList) data.ActiveRole = activeRole;
        }

        /// <summary>
        /// Disposes all managed ressources.
        /// </summary>
        protected override void DisposeManaged()
        {
            // The base class cleans up first, then parameters, creators, the messenger and the
            // product definition are released.
            base.DisposeManaged();

            // Parameters
            _parameters?.SelectMany(x => x)?.ToList()?.ForEach(x => { x?.Dispose(); });
            // Flattens the grouped parameters, disposes each one and drops the collection, so the
            // model holds no reference to disposed parameters.
            _parameters = null;

            // Old Parameters
            _oldParameters?.SelectMany(x => x)?.ToList()?.ForEach(x => { x?.Dispose(); });
            _oldParameters = null;

            // Both the current and the old dynamic parameter creators are disposed and set to
            // null.
            _dynamicParameterCreators?.ForEach(pc => pc?.Dispose());
            _dynamicParameterCreators = null;

            _oldDynamicParameterCreators?.ForEach(pc => pc?.Dispose());
            _oldDynamicParameterCreators = null;
            // Clears the product description mapping as part of disposal.
            ProductDescriptionMapping.Clear();

            // Messenger
            Messenger = null;

            // Merged ProductDefinition
            ProductDefinition = null;
        }




        #region NeedInitialization

        private void OnDictionaryParameterMessengerEventDisablerDisabled(object sender, EventArgs e)
        {
        }

        private void OnDictionaryParameterMessengerEventDisablerEnabled(object sender, DataEventArgs<(IEnumerable<IParameterAddress> AddedList, IEnumerable<IParameterAddress> RemovedList)> args)
        {
            // A message is sent only for a list that is present and non-empty, so resuming with
            // nothing collected stays silent.
            if (args?.Data.AddedList?.Any() == true)
            {
                _messenger?.Send(DataModelMessageTypeDefines.DataModelLoaded, this,
                    new ParametersRemovedDataModelLoadedMessageArgs(args.Data.AddedList, LoggingLevel.Info, "DataModel: Dictionary parameters added"));
            }
            if (args?.Data.RemovedList?.Any() == true)
            {
                _messenger?.Send(DataModelMessageTypeDefines.DataModelLoaded, this,
                    new ParametersAddedDataModelLoadedMessageArgs(args.Data.RemovedList, LoggingLevel.Info, "DataModel: Dictionary parameters added"));
            }
        }

        /// <summary>
        /// Exposes the disabler so callers can inspect its state.
        /// </summary>
        public DisablableBase DictionaryParameterMessengerEventDisabler => _dictionaryParameterMessengerEventDisabler;

        /// <summary>
        /// Passes the caller's token to the disabler; while it is disabled, removals are collected
        /// instead of sent.
        /// </summary>
        public void SuspendAddDictionaryParameterReporting(DisableToken disableToken)
        {
            _dictionaryParameterMessengerEventDisabler.Disable(disableToken);
        }

        /// <summary>
        /// Passes the same kind of token to the disabler to re-enable reporting; the disabler's
        /// enabled event then runs the handler above.
        /// </summary>
        public void ResumeAddDictionaryParameterReporting(DisableToken disableToken)
        {
            _dictionaryParameterMessengerEventDisabler.Enable(disableToken);
        }
        
        #endregion

        /// <summary>
        /// Adapts the messenger's logger to IProductDefinitionHandlingLogger; each level maps to
        /// the logger method of the same name, with an empty string as the second argument.
        /// </summary>
        private class ProductDefinitionHandlingLogger : IProductDefinitionHandlingLogger
        {
            private readonly IMessenger _messenger;

            internal ProductDefinitionHandlingLogger(IMessenger messenger)
            {
                _messenger = messenger;
            }
            public void LogFatal(string message)
            {
                _messenger.Logger.Fatal(message, string.Empty);
            }

            public void LogError(string message)
            {
                _messenger.Logger.Error(message, string.Empty);
            }

            public void LogWarn(string message)
            {
                _messenger.Logger.Warn(message, string.Empty);
            }

            public void LogInfo(string message)
            {
                _messenger.Logger.Info(message, string.Empty);
            }

            public void LogDebug(string message)
            {
                _messenger.Logger.Debug(message, string.Empty);
            }
        }
    }
}
