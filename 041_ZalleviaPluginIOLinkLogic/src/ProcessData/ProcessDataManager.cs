/*
 * Keeps the list of process data instances built from the current data model and tracks which one
 * is selected. Load rebuilds the instances from the product's process data definitions and selects
 * the only one directly. With several instances it subscribes to every parameter named in their
 * conditions and picks the instance whose condition that parameter's value meets. Each selection
 * change is broadcast through the messenger, which also answers selection requests and triggers
 * Load when a data model is loaded. Initialize runs Load once, and disposal detaches from the
 * messenger and from all subscribed parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Iodd;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.Messenger;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.Plugin.IOLink.Logic.ProcessData
{
    public class ProcessDataManager : DisposableBase, IProcessDataManager
    {
        /// <summary>
        /// Supplies the current data model; it is invoked on every Load and again for each
        /// condition check, so a replaced model is picked up without rebuilding the manager.
        /// </summary>
        private readonly Func<IoddDataModel> _getDataModel;

        /// <summary>
        /// Holds one detach action per parameter subscribed by the latest Load;
        /// UnsubscribeParameters runs and clears them, so handlers never stack across reloads or
        /// outlive disposal.
        /// </summary>
        private readonly List<Action> _parameterUnsubscribers = new List<Action>();

        private IProcessDataInstance _selectedProcessDataInstance;
        private IMessenger _messenger;

        public ProcessDataManager(Func<IoddDataModel> getDataModel)
        {
            _getDataModel = getDataModel;
        }

        public IMessenger Messenger
        {
            get => _messenger;
            // The old messenger deregisters both handlers before the new one registers them, so
            // swapping messengers leaves no duplicate subscriptions; assigning null only detaches.
            set
            {
                _messenger?.DeregisterRequest<IProcessDataInstance>(
                    MessageTypes.Logic.SelectedProcessDataRequest,
                    OnSelectedProcessDataRequestMethod);
                _messenger?.Deregister<DataModelLoadedMessageArgs>(
                    DataModelMessageTypeDefines.DataModelLoaded,
                    OnDataModelLoaded);
                _messenger = value;
                _messenger?.Register<DataModelLoadedMessageArgs>(
                    DataModelMessageTypeDefines.DataModelLoaded,
                    OnDataModelLoaded);
                _messenger?.RegisterRequest<IProcessDataInstance>(
                    MessageTypes.Logic.SelectedProcessDataRequest,
                    OnSelectedProcessDataRequestMethod);
            }
        }

        public IReadOnlyCollection<IProcessDataInstance> ProcessDataInstances { get; private set; }

        public IProcessDataInstance SelectedProcessDataInstance
        {
            get => _selectedProcessDataInstance;
            set
            {
                // Skipping an equal value keeps SelectedProcessDataChanged from firing when a
                // reload or parameter change picks the instance that is already selected.
                if (Equals(_selectedProcessDataInstance, value))
                {
                    return;
                }

                _selectedProcessDataInstance = value;

                Messenger?.Send(
                    MessageTypes.Logic.SelectedProcessDataChanged,
                    this,
                    new DataMessageArgs<IProcessDataInstance>(
                        _selectedProcessDataInstance,
                        LoggingLevel.Info,
                        "SelectedProcessDataDefinition was changed."));
            }
        }

        public bool IsInitialized { get; private set; }

        public void Initialize()
        {
            // Only the first call loads; later reloads arrive through the DataModelLoaded message
            // instead.
            if (IsInitialized)
            {
                return;
            }

            Load();

            IsInitialized = true;
        }

        public void Load()
        {
            UnsubscribeParameters();
            var dataModel = _getDataModel();
            var unitConverter = dataModel.CreateUnitConverter();
            // Null when the product definition, its property list or a process data definitions
            // entry is missing; otherwise each definition becomes an instance bound to the model's
            // unit converter and id.
            ProcessDataInstances = dataModel.ProductDefinition?.ProductPropertyDefinitions
                ?.OfType<ProductPropertyProcessDataDefinitions>().FirstOrDefault()?.GetProcessDataDefinitions()
                ?.Select(x => new ProcessDataInstance(x, unitConverter, dataModel.DataModelId)).ToList();

            if (ProcessDataInstances is null)
            {
                SelectedProcessDataInstance = null;
                return;
            }

            // With a single instance there is nothing to choose, so it is selected without
            // watching any parameters.
            if (ProcessDataInstances.Count == 1)
            {
                SelectedProcessDataInstance = ProcessDataInstances.FirstOrDefault();
                return;
            }

            // Each instance must carry a ConditionDefinitionsAttribute, otherwise First throws;
            // the distinct addresses are the parameters whose values decide the selection, so two
            // instances conditioned on the same address A yield a single entry.
            var parameters = ProcessDataInstances
                .SelectMany(x => x.ProcessDataDefinition
                    .AdditionalPropertyDefinitionAttributes.OfType<ConditionDefinitionsAttribute>().First()
                    .ConditionDefinitions.Select(y => y.Address))
                .Distinct().ToList();

            foreach (var parameterAddress in parameters)
            {
                var parameter = dataModel.GetParameter(parameterAddress);
                // Each Load removes the handlers of the previous Load before adding its own.
                parameter.PropertyChanged += Parameter_PropertyChanged;
                _parameterUnsubscribers.Add(() => parameter.PropertyChanged -= Parameter_PropertyChanged);
                // Applied at once so the selection reflects current values; when several
                // parameters match, the last one processed wins.
                SetSelectedProcessDataDefinition(parameter);
            }
        }

        private void UnsubscribeParameters()
        {
            foreach (var unsubscribe in _parameterUnsubscribers)
            {
                unsubscribe();
            }

            _parameterUnsubscribers.Clear();
        }

        private void OnDataModelLoaded(object arg1, IMessageArgs arg2)
        {
            Load();
        }

        private void OnSelectedProcessDataRequestMethod(object sender, RequestMessageArgs<IProcessDataInstance> args)
        {
            args?.AnswerMethod?.Invoke(SelectedProcessDataInstance);
        }

        private void Parameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only value changes can alter the selection, so other property notifications are
            // ignored.
            if (e.PropertyName == nameof(IParameter.ObjectValue) && sender is IParameter parameter)
            {
                SetSelectedProcessDataDefinition(parameter);
            }
        }

        private void SetSelectedProcessDataDefinition(IParameter parameter)
        {
            // Picks the first instance with a condition that refers to this very parameter object
            // and whose condition value the parameter now holds; with conditions A=0 and A=1 on
            // two instances, the second is selected when A becomes 1. With no match the selection
            // is left as it was.
            foreach (var processDataInstance in ProcessDataInstances)
            {
                if (processDataInstance.ProcessDataDefinition.GetConditionDefinitions().Any(conditionDefinition =>
                        ReferenceEquals(_getDataModel().GetParameter(conditionDefinition.Address), parameter) &&
                        parameter.IsValueEquivalentTo(conditionDefinition.ConditionValue)))
                {
                    SelectedProcessDataInstance = processDataInstance;
                    return;
                }
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Clearing the messenger runs the setter's deregistration of both handlers.
            Messenger = null;
            UnsubscribeParameters();
        }
    }
}
