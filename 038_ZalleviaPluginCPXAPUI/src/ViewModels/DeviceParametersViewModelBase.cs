/*
 * Builds the device page's grouped parameter list and keeps its error, warning and unit indicators
 * current. RefreshAsync takes the device parameters that pass the subclass filter and adds the
 * hidden addresses. It then rebuilds the groups on the thread pool and swaps them into
 * ParameterGroups on the main thread. Each rebuild drops every PropertyChanged subscription and
 * subscribes each grouped parameter again, so issue counts follow only what is shown. Initialize
 * runs a refresh through WaitEx, and device, data model and online-state changes do the same once
 * the page is initialized.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays;
using Zallevia.Parameter.ViewModels;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Collections;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Logic.Watchlist;
using Zallevia.Plugin.CPX_AP.UI.ViewModels.Base;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels
{
    public abstract class DeviceParametersViewModelBase : DevicePageViewModelBase
    {
        private uint _errorCount;
        private uint _warningCount;
        private bool _hasParametersWithUnits;

        /// <summary>
        /// Result of the last refresh, already filtered by IsDeviceParameterDisplayed; it stays
        /// null until a refresh runs with a device present.
        /// </summary>
        private IList<IParameter> _deviceParameters;
        /// <summary>
        /// Every group registers its wrappers under this one key, so the single deregistration in
        /// CreateParameterGroupsAsync clears the wrappers of all groups together.
        /// </summary>
        private const string AllParametersKey = "All";
        /// <summary>
        /// The parameters whose PropertyChanged is subscribed; issue counts and
        /// HasParametersWithUnits are computed from this list alone.
        /// </summary>
        private readonly List<IParameter> _issueTrackingRegisteredParameters = new List<IParameter>();

        /// <summary>
        /// Addresses left out of the groups; within this class SetParametersToHide only ever adds
        /// to it.
        /// </summary>
        protected readonly List<IParameterAddress> _parametersHidden = new List<IParameterAddress>();

        /// <summary>
        /// Subclass filter that decides which device parameters the page shows.
        /// </summary>
        protected abstract bool IsDeviceParameterDisplayed(IParameter parameter);

        protected override void OnApDeviceChanged(ILazyRequest<IApDevice> oldDevice, ILazyRequest<IApDevice> newDevice)
        {
            base.OnApDeviceChanged(oldDevice, newDevice);

            // Before initialization nothing is refreshed, because Initialize performs the first
            // refresh itself.
            if (!IsInitialized)
            {
                return;
            }

            RefreshAsync().WaitEx();
        }

        public uint ErrorCount
        {
            get { return _errorCount; }
            protected set
            {
                if (value == _errorCount)
                    return;
                _errorCount = value;
                OnPropertyChanged(nameof(ErrorCount));
            }
        }

        public uint WarningCount
        {
            get { return _warningCount; }
            protected set
            {
                if (value == _warningCount)
                    return;
                _warningCount = value;
                OnPropertyChanged(nameof(WarningCount));
            }
        }

        public bool HasParametersWithUnits
        {
            get { return _hasParametersWithUnits; }
            protected set
            {
                if (value == _hasParametersWithUnits)
                    return;
                _hasParametersWithUnits = value;
                OnPropertyChanged(nameof(HasParametersWithUnits));
            }
        }

        public AdvancedObservableCollection<ParameterGroupViewModel> ParameterGroups { get; } = new AdvancedObservableCollection<ParameterGroupViewModel>();

        protected override void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {

            base.DataModelChanged(dataModel, args);

            if (!IsInitialized)
            {
                return;
            }

            RefreshAsync().WaitEx();
        }

        public async Task RefreshAsync()
        {
            // Without a device nothing changes, so the previous groups and counts stay as they
            // were.
            if (ApDevice?.Value != null)
            {
                _deviceParameters = ApDevice.Value.GetDeviceParameters(IsDeviceParameterDisplayed).ToList();

                // The hidden addresses come from all device parameters, not only from the filtered
                // list.
                var parametersToHide = GetParametersToHide(ApDevice.Value).ToArray();
                SetParametersToHide(parametersToHide);

                await RefreshParameterGroupsAsync();
                // Counting has to follow the rebuild, because the parameters are registered for
                // tracking while their group view models are created.
                UpdateIssueCount();
                await ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
                {
                    HasParametersWithUnits = _issueTrackingRegisteredParameters.Any(x => !string.IsNullOrWhiteSpace(x.Unit));
                    return Task.CompletedTask;
                });
            }
        }

        /// <summary>
        /// For each id in ParameterIdConstants.ParametersToHide, collects the array parameter
        /// addresses that the extension finds for that id among all device parameters.
        /// </summary>
        public static IEnumerable<IParameterAddress> GetParametersToHide(IApDevice device)
        {
            var deviceParameters = device.GetDeviceParameters();
            List<IParameterAddress> paramsToHide = new List<IParameterAddress>();
            foreach (uint parameterId in ParameterIdConstants.ParametersToHide)
            {
                paramsToHide.AddRange(parameterId.GetAllArrayParameterAddresses(deviceParameters));
            }

            return paramsToHide;
        }

        /// <summary>
        /// Null is ignored; the parameter is both subscribed and recorded, so counting and
        /// unsubscribing can reach it later.
        /// </summary>
        protected void RegisterParameterIssuesChanged(IParameter parameter)
        {
            if (parameter == null)
                return;

            parameter.PropertyChanged += ParameterOnPropertyChanged;
            _issueTrackingRegisteredParameters.Add(parameter);
        }

        protected void UnregisterParameterIssuesChanged(IParameter parameter)
        {
            if (parameter == null)
                return;

            parameter.PropertyChanged -= ParameterOnPropertyChanged;
            _issueTrackingRegisteredParameters.Remove(parameter);
        }

        private void ParameterOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Either property change triggers a full recount over every registered parameter.
            if (e.PropertyName == nameof(IParameter.HasWarnings) || e.PropertyName == nameof(IParameter.Errors))
                UpdateIssueCount();
        }

        private void UpdateIssueCount()
        {
            GetIssueCount(out var errorCount, out var warningCount);
            // Both counts start at zero and only grow by non-negative Count results, so the cast
            // keeps their values.
            ErrorCount = unchecked((uint)errorCount);
            WarningCount = unchecked((uint)warningCount);
        }

        /// <summary>
        /// Errors take precedence: a parameter that has any error adds only its errors. For
        /// example, a parameter with 2 errors and 3 warnings adds 2 to errorCount and nothing to
        /// warningCount.
        /// </summary>
        private void GetIssueCount(out int errorCount, out int warningCount)
        {
            errorCount = 0;
            warningCount = 0;

            foreach (var parameter in _issueTrackingRegisteredParameters)
            {
                if (parameter.Errors.Any())
                    errorCount += parameter.Errors.Count();
                else if (parameter.HasWarnings)
                    warningCount += parameter.Warnings.Count();
            }
        }

        public void SetParametersToHide(params IParameterAddress[] parametersToHide)
        {
            // Except is a set operation, so it drops duplicates inside the input as well as
            // addresses that are already hidden; input [A, A, B] with B already hidden adds A only
            // once.
            var parametersToAdd = parametersToHide.Except(_parametersHidden);
            _parametersHidden.AddRange(parametersToAdd);
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);
            if (!IsInitialized)
            {
                return;
            }

            RefreshAsync().WaitEx();
        }

        protected override void Initialize()
        {
            base.Initialize();

            RefreshAsync().WaitEx();
        }


        private async Task RefreshParameterGroupsAsync()
        {
            // Deregistration of issues from wrapper just once
            foreach (var parameter in _issueTrackingRegisteredParameters.ToList())
            {
                // The loop walks a ToList copy because UnregisterParameterIssuesChanged removes
                // items from the list being iterated.
                UnregisterParameterIssuesChanged(parameter);
            }
            _issueTrackingRegisteredParameters.Clear();

            // Creation continues on the thread pool, so ParameterGroups is touched only inside the
            // dispatcher call below.
            var paramGroupVms = await CreateParameterGroupsAsync();

            await ApplicationDispatcher.InvokeAsyncOnMainThread(() =>
            {
                ParameterGroups.Clear();
                // Groups that ended up with no items are left out.
                ParameterGroups.Add(paramGroupVms.Where(pg => pg.Items.Any()));
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// Overridable source of groups; the default uses the parameters and hidden addresses from
        /// the last refresh.
        /// </summary>
        protected virtual Task<IReadOnlyList<ParameterGroupViewModel>> CreateParameterGroupsAsync()
        {
            return CreateParameterGroupsAsync(_deviceParameters, _parametersHidden);
        }

        private async Task<IReadOnlyList<ParameterGroupViewModel>> CreateParameterGroupsAsync(IEnumerable<IParameter> deviceParameters, IReadOnlyList<IParameterAddress> parametersToHide)
        {
            // Old wrappers are deregistered on the calling thread, before the switch to the thread
            // pool and before any new registration under the same key.
            ParameterWrapperManager?.Invoke()?.DeregisterParameterWrappers(this, AllParametersKey);

            await TaskContext.ToThreadPool();

            // Grouping runs in two levels. First, parameters with the same id and instance number
            // are grouped, so elements of one array stay together. Then those groups are grouped
            // by the group name of their first parameter. For example, three elements of id 10,
            // instance 1, become one array entry, while a lone id 11 becomes a single wrapper.
            return deviceParameters.ToList()
            .Where(p => !parametersToHide.Contains(p.ParameterAddress)) // Filter since array might be observed before address is created
                .GroupBy(p => new { Id = p.ParameterAddress.GetId(), InstanceNumber = p.ParameterAddress.GetInstanceNumber() })
            .GroupBy(g => g.First().GetGroupName())
            .Select(CreateParameterGroupViewModel)
            .ToList();
        }

        /// <summary>
        /// Each inner group of one parameter becomes a single wrapper and larger ones become an
        /// array wrapper. Notified wrappers are collected for command registration, and every
        /// parameter in the group is subscribed for issue tracking.
        /// </summary>
        private ParameterGroupViewModel CreateParameterGroupViewModel(IGrouping<string, IEnumerable<IParameter>> group)
        {
            var parameters = new List<object>();
            var wrappersForCommands = new List<INotifiedParameterWrapper>();

            foreach (var paramGroup in group)
            {
                var deviceParameters = paramGroup.ToList();

                if (deviceParameters.Count == 1)
                {
                    var deviceParameter = deviceParameters[0];
                    var paramWrapper = CreateDeviceParameterWrapper(deviceParameter);
                    parameters.Add(paramWrapper);
                    if (paramWrapper is INotifiedParameterWrapper paramWrapper1)
                    {
                        wrappersForCommands.Add(paramWrapper1);
                    }
                }
                else if (deviceParameters.Count > 1)
                {
                    // Only the array's items that implement INotifiedParameterWrapper are passed
                    // on for registration.
                    var paramArrayGroup = CreateParameterArrayWrapper(deviceParameters);
                    parameters.Add(paramArrayGroup);
                    wrappersForCommands.AddRange(paramArrayGroup.Items.OfType<INotifiedParameterWrapper>());
                }

                foreach (var deviceParameter in deviceParameters)
                {
                    RegisterParameterIssuesChanged(deviceParameter);
                }
            }

            // Runs once per group, each time with only that group's wrappers, always under the
            // shared key.
            ParameterWrapperManager?.Invoke()?.RegisterParameterWrappers(this, AllParametersKey, wrappersForCommands);

            return new ParameterGroupViewModel
            {
                Name = group.Key,
                Items = parameters
            };
        }

        /// <summary>
        /// Overridable factory for a single parameter's wrapper; the default passes null as the
        /// second constructor argument.
        /// </summary>
        protected virtual object CreateDeviceParameterWrapper(IParameter parameter)
        {
           return new ParameterWrapper(parameter, null);
        }

        /// <summary>
        /// Overridable factory for a group of two or more parameters; the default passes null for
        /// both extra arguments.
        /// </summary>
        protected virtual ParameterSubGroupViewModel CreateParameterArrayWrapper(IReadOnlyCollection<IParameter> parameters)
        {
            return new ParameterArrayWrapper(parameters, null, null);
        }
    }
}
