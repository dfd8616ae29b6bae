using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Assistant.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Assistant
{
    /// <summary>
    /// Defines the <see cref="DataAssistantSubPageViewModel" />
    /// </summary>
    public abstract class DataAssistantSubPageViewModel : AssistantSubPageViewModelBase,
                                                          INeedDataModels,
                                                          INeedParameterWrapperManager,
                                                          INeedExternalSourcesResolver,
                                                          IGetAllParameters
    {
        /// <summary>
        /// Holds the _currentTaskLock object
        /// </summary>
        private readonly object _currentTaskLock = new object();

        /// <summary>
        /// Holds the _isActivated value
        /// </summary>
        private bool _isActivated;

        /// <summary>
        /// Holds the _isAvailable value
        /// </summary>
        private bool _isAvailable = true;

        /// <summary>
        /// Holds the _parametersWritable value
        /// </summary>
        private bool _parametersWritable = true;

        /// <summary>
        /// Holds the _resumeTriggered value
        /// </summary>
        private bool _resumeTriggered;

        /// <summary>
        /// Holds the _currentTask value
        /// </summary>
        private Task _currentTask = Task.FromResult(0);

        /// <summary>
        /// Holds the _dataModels value
        /// </summary>
        private Func<IEnumerable<IDataModel>> _dataModels;

        /// <summary>
        /// Holds the _externalSourcesResolver value
        /// </summary>
        private Func<IExternalSourcesResolver> _externalSourcesResolver;

        /// <summary>
        /// Holds the _parameterWrapperManager value
        /// </summary>
        private Func<IParameterWrapperManager> _parameterWrapperManager;

        /// <summary>
        /// Occurs when the parameters changed
        /// </summary>
        public event EventHandler ParametersChanged;

        /// <summary>
        /// Initializes the <see cref="DataAssistantSubPageViewModel" />
        /// </summary>
        /// <param name="title">Is the title</param>
        /// <param name="automationId">Is the automation id</param>
        /// <param name="hideHeaderCompletely">The hide header completely the default is false</param>
        protected DataAssistantSubPageViewModel(string title, string automationId, bool hideHeaderCompletely = false)
            : base(title, automationId, hideHeaderCompletely)
        {
            // The analysis is built from the runtime type, so each derived page gets its own
            // attribute analysis.
            StaticClassAnalysis = StaticClassAnalysis.GetStaticClassAnalysis(GetType());
        }

        /// <summary>
        /// Gets the info regarding the propertynames
        /// </summary>
        public StaticClassAnalysis StaticClassAnalysis { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is activated.
        /// </summary>
        public bool IsActivated
        {
            get => _isActivated;
            private set
            {
                if (_isActivated == value)
                {
                    return;
                }

                _isActivated = value;

                // IsAvailable depends on IsActivated, so it is notified together with it.
                OnPropertyChanged(nameof(IsActivated));
                OnPropertyChanged(nameof(IsAvailable));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// </summary>
        public override bool IsAvailable => _isAvailable || !IsActivated;

        /// <summary>
        /// Gets or sets a function, that when called, returns this instance all data models, that are known.
        /// </summary>
        public Func<IEnumerable<IDataModel>> DataModels
        {
            get => _dataModels;
            set
            {
                if (_dataModels == value)
                {
                    return;
                }

                _dataModels = value;

                OnPropertyChanged(nameof(DataModels));
            }
        }

        /// <summary>
        /// Gets or sets a function, that when called, returns this instance parameter wrapper manager, that are user.
        /// </summary>
        public Func<IParameterWrapperManager> ParameterWrapperManager
        {
            get => _parameterWrapperManager;
            set
            {
                if (_parameterWrapperManager == value)
                {
                    return;
                }

                _parameterWrapperManager = value;

                OnPropertyChanged(nameof(ParameterWrapperManager));
            }
        }

        /// <summary>
        /// Gets or sets a function, that when called, returns this instance external source resolver.
        /// </summary>
        public Func<IExternalSourcesResolver> ExternalSourcesResolver
        {
            get => _externalSourcesResolver;
            set
            {
                if (_externalSourcesResolver == value)
                {
                    return;
                }

                _externalSourcesResolver = value;

                OnPropertyChanged(nameof(ExternalSourcesResolver));
            }
        }

        /// <summary>
        /// The parameter writable
        /// </summary>
        protected virtual void UpdateParametersWritable()
        {
            // This pushes the current flag to every parameter-bound property that
            // StaticClassAnalysis describes.
            UpdateItemsHelper.UpdateParametersWritable(this, StaticClassAnalysis, ParametersWritable);
        }

        /// <summary>
        /// Gets or sets a value indicating whether [parameters writable].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [parameters writable]; otherwise, <c>false</c>.
        /// </value>
        public bool ParametersWritable
        {
            get => _parametersWritable;
            set
            {
                if (_parametersWritable == value)
                {
                    return;
                }

                _parametersWritable = value;

                OnPropertyChanged(nameof(ParametersWritable));

                // This is applied right away, so already bound parameters switch between writable
                // and locked without waiting for a resume.
                UpdateParametersWritable();
            }
        }

        /// <summary>
        /// The additional check for essential parameters
        /// </summary>
        /// <param name="parameter">The parameter<see cref="IParameter"/></param>
        /// <param name="essentialType">The essentialType<see cref="EssentialType"/></param>
        /// <param name="essentialGroup">The essentialGroup<see cref="string"/></param>
        /// <returns>The <see cref="bool" /></returns>
        protected virtual bool AdditionalCheckForEssentialParameters(
            IParameter parameter,
            EssentialType essentialType,
            string essentialGroup)
        {
            // Returning true accepts every parameter. Derived pages override this to reject
            // parameters that are present but unusable.
            return true;
        }

        /// <summary>
        /// the additional check for essentials
        /// </summary>
        /// <returns>the <see cref="bool"/></returns>
        protected virtual bool AdditionalChecksForEssentials()
        {
            // The default adds no condition, so availability depends only on the attribute-based
            // essentials.
            return true;
        }

        /// <summary>
        /// The group essential report
        /// </summary>
        /// <param name="groupEssentialStateList">The groupEssentialStateList</param>
        private void ReportGroupEssentialAttributeList(IEnumerable<(string Group, bool IsAvailable)> groupEssentialStateList)
        {
            // The sequence is materialized once, so it is not enumerated again for each item.
            groupEssentialStateList = groupEssentialStateList?.ToList();

            if (groupEssentialStateList == null)
            {
                return;
            }

            foreach (var item in groupEssentialStateList)
            {
                var essentialGroup = item.Group;
                var isAvailable = item.IsAvailable;

                ReportGroupEssentialAttributeValid(isAvailable, essentialGroup);
            }
        }

        /// <summary>
        /// The single essential report
        /// </summary>
        /// <param name="singleEssentialStateList">The singleEssentialStateList</param>
        private void ReportSingleEssentialAttributeList(IEnumerable<(string PropertyName, bool IsAvailable)> singleEssentialStateList)
        {
            // The sequence is materialized once, so a lazily computed sequence is not evaluated
            // twice.
            singleEssentialStateList = singleEssentialStateList?.ToList();

            if (singleEssentialStateList == null)
            {
                return;
            }

            foreach (var item in singleEssentialStateList)
            {
                var propertyName = item.PropertyName;
                var isAvailable = item.IsAvailable;

                ReportSingleEssentialAttributeValid(isAvailable, propertyName);
            }
        }

        /// <summary>
        /// the group essential is valid
        /// </summary>
        /// <param name="groupIsAvailable">The groupIsAvailable<see cref="bool"/></param>
        /// <param name="group">The group <see cref="string"/></param>
        protected virtual void ReportGroupEssentialAttributeValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// The single essential is valid
        /// </summary>
        /// <param name="propertyIsAvailable">The propertyIsAvailable<see cref="bool"/></param>
        /// <param name="propertyName">The propertyName<see cref="string"/></param>
        protected virtual void ReportSingleEssentialAttributeValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// The check for essentials
        /// </summary>
        private void CheckForEssentials()
        {
            var dataModels = DataModels?.Invoke()?.ToList();

            // The page is available only when the helper finds every essential piece of
            // information in the current data models, and the derived page's own check also
            // passes. The && means the derived check is not called when the helper already fails.
            // A null DataModels function passes null on to the helper.
            var available = CheckAttributeEssentialsHelper.HasAllEssentialInformation(GetType(), this, dataModels, AdditionalCheckForEssentialParameters) &&
                            AdditionalChecksForEssentials();

            // The change notification is raised only on a real change, to avoid needless binding
            // refreshes.
            if (_isAvailable != available)
            {
                _isAvailable = available;
                OnPropertyChanged(nameof(IsAvailable));
            }

            // Group and single results are reported after IsAvailable is updated, so derived
            // handlers see the new availability.
            ReportGroupEssentialAttributeList(this.CheckForGroupEssentials(StaticClassAnalysis, AdditionalCheckForEssentialParameters));

            ReportSingleEssentialAttributeList(this.CheckForSingleEssentialsParameters(StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(this.CheckForSingleEssentialsMethodsDefinitons(StaticClassAnalysis, dataModels));

            this.UpdateRequiredMethodsRelayCommands(StaticClassAnalysis, dataModels);
        }

        /// <summary>
        /// The resume internal
        /// </summary>
        /// <returns>The <see cref="Task"/></returns>
        protected override async Task ResumeViewModelAsync()
        {
            // The flag is set before queuing so that a suspend requested afterwards can clear it.
            // The queued resume then sees the newer request and does nothing. Resume then suspend
            // in quick succession leaves the page suspended without running the resume steps.
            _resumeTriggered = true;

            await ContinueWith(
                () =>
                {
                    // The check runs when the queued step executes, not when it was requested. It
                    // skips if a later suspend has cleared the flag, or if the page is already
                    // resumed.
                    if (!_resumeTriggered || !IsSuspended)
                    {
                        return;
                    }

                    PreResume();
                    Resume();
                    PostResume();
                }).ConfigureAwait(false);
        }

        /// <summary>
        /// The pre resume
        /// </summary>
        protected virtual void PreResume()
        {
            // Properties are bound to parameters before any handlers are registered in PostResume.
            // The handlers rely on the bound wrappers being present.
            RepresentsParameterHelper.InitPropertyParameters(
                this,
                StaticClassAnalysis,
                DataModels?.Invoke()?.ToList(),
                ParameterWrapperManager?.Invoke(),
                ExternalSourcesResolver?.Invoke());
        }

        /// <summary>
        /// The resume
        /// </summary>
        protected virtual void Resume()
        {
        }

        /// <summary>
        /// The post resume
        /// </summary>
        protected virtual void PostResume()
        {
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);

            // An empty property name tells WPF bindings that every property changed, so the view
            // picks up all the newly bound values at once.
            OnPropertyChanged(string.Empty);

            // Activation is set before the essentials check. From then on, IsAvailable reflects
            // that check instead of defaulting to true.
            IsActivated = true;

            CheckForEssentials();
            // Writability is applied after binding, because the helper works on the wrappers
            // created in PreResume.
            UpdateParametersWritable();
        }

        /// <summary>
        /// The suspend internal
        /// </summary>
        /// <returns>The <see cref="Task"/></returns>
        protected override async Task SuspendViewModelAsync()
        {
            // This is the mirror of the resume flag. Clearing it here cancels any queued resume
            // that has not run yet, and a later resume sets it again so this queued suspend skips.
            _resumeTriggered = false;

            await ContinueWith(
                () =>
                {
                    if (_resumeTriggered || IsSuspended)
                    {
                        return;
                    }

                    // This runs before parameters are cleaned up. A focused editor can then push
                    // its pending value through its lost-focus command while its parameter wrapper
                    // is still bound.
                    ForceFocusLostIfNeededBecauseOfHosting();

                    PreSuspend();
                    Suspend();
                    PostSuspend();
                }).ConfigureAwait(false);
        }

        /// <summary>
        /// The pre suspend
        /// </summary>
        protected virtual void PreSuspend()
        {
            // Handlers are removed before the wrappers are released. Otherwise, events raised
            // during cleanup could reach handlers that are being torn down.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());

            // This is the last step of the suspend, so while the page is inactive it reports as
            // available.
            IsActivated = false;
        }

        /// <summary>
        /// The suspend
        /// </summary>
        protected virtual void Suspend()
        {
        }

        /// <summary>
        /// The post suspend
        /// </summary>
        protected virtual void PostSuspend()
        {
        }

        /// <summary>
        /// Describes the continue with
        /// </summary>
        /// <param name="action">The action<see cref="Action"/></param>
        /// <returns>The <see cref="Task"/></returns>
        protected Task ContinueWith(Action action)
        {
            // Every lifecycle step (initialize, resume, suspend, data model change, role change)
            // is chained onto one shared task, so the steps run one after another in the order
            // they were requested and never overlap. The lock makes reading and replacing
            // _currentTask atomic when two callers queue work at the same time.
            lock (_currentTaskLock)
            {
                // The continuation runs whether the previous step completed, faulted or was
                // cancelled, because the antecedent t is never inspected. A failed step therefore
                // does not block later ones. Its exception stays on that earlier task and surfaces
                // only to whoever awaited it.
                _currentTask = _currentTask
                               .ContinueWith(
                                             t => { action.Invoke(); },
                                             TaskScheduler.Current);

                return _currentTask;
            }
        }

        /// <summary>
        /// Describes the InitializeInternal
        /// </summary>
        /// <returns>the <see cref="Task"/></returns>
        protected override async Task InitializeViewModelAsync()
        {
            await ContinueWith(
                               () =>
                               {
                                   // Initialization runs once. A repeated request queued behind
                                   // the first one finds IsInitialized set and returns.
                                   if (IsInitialized)
                                   {
                                       return;
                                   }

                                   PreInitialize();
                                   Initialize();
                                   PostInitialize();
                               }).ConfigureAwait(false);
        }

        /// <summary>
        /// The pre initialize
        /// </summary>
        protected virtual void PreInitialize()
        {
        }

        /// <summary>
        /// The initialize
        /// </summary>
        protected virtual void Initialize()
        {
        }

        /// <summary>
        /// The post initialize
        /// </summary>
        protected virtual void PostInitialize()
        {
        }

        /// <summary>
        /// The data model changed
        /// </summary>
        /// <param name="dataModel">The dataModel<see cref="IDataModel"/></param>
        /// <param name="args">The args<see cref="DataModelLoadedMessageArgs"/></param>
        /// <returns>The <see cref="Task"/></returns>
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // Events for data models this page does not use are ignored, so nothing is queued for
            // them. The list is taken at call time, so a model added to DataModels later is not
            // matched by earlier events.
            if (DataModels?.Invoke()?.Contains(dataModel) == true)
            {
                await ContinueWith(
                                   () =>
                                   {
                                       PreDataModelChanged(dataModel, args);
                                       DataModelChanged(dataModel, args);
                                       PostDataModelChanged(dataModel, args);
                                   }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The pre data model changed
        /// </summary>
        /// <param name="dataModel">The dataModel<see cref="IDataModel"/></param>
        /// <param name="args">The args<see cref="DataModelLoadedMessageArgs"/></param>
        protected virtual void PreDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            var addressTexts = GetAllEssentialAddressStringsFromInstance();

            // Rebinding happens only for a full reload, or for an added or removed parameter whose
            // address text matches one of this page's essential addresses (ordinal,
            // case-sensitive). For example, adding one parameter at an address the page does not
            // reference returns here and leaves the bindings untouched.
            if (args is not FullDataModelLoadedMessageArgs &&
                (args is not ParametersAddedDataModelLoadedMessageArgs parametersAddedArgs ||
                 !parametersAddedArgs.ParameterAddresses.Any(
                                                            parameterAddress => addressTexts.Any(
                                                                                                 x => string.Equals(
                                                                                                     parameterAddress.ToString(),
                                                                                                     x,
                                                                                                     StringComparison
                                                                                                        .Ordinal)))) &&
                (args is not ParametersRemovedDataModelLoadedMessageArgs parametersRemovedArgs ||
                 !parametersRemovedArgs.ParameterAddresses.Any(
                                                              parameterAddress => addressTexts.Any(
                                                                                                   x => string.Equals(
                                                                                                       parameterAddress.ToString(),
                                                                                                       x,
                                                                                                       StringComparison
                                                                                                          .Ordinal)))))
            {
                return;
            }

            // Handlers are detached before the parameters are cleaned up, so no handler fires
            // against a wrapper that is being released. The matching registration happens in
            // PostDataModelChanged after the essentials are re-evaluated.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());

            RepresentsParameterHelper.InitPropertyParameters(
                this,
                StaticClassAnalysis,
                DataModels?.Invoke()?.ToList(),
                ParameterWrapperManager?.Invoke(),
                ExternalSourcesResolver?.Invoke());
        }

        /// <summary>
        /// The data model changed
        /// </summary>
        /// <param name="dataModel">The dataModel<see cref="IDataModel"/></param>
        /// <param name="args">The args<see cref="DataModelLoadedMessageArgs"/></param>
        protected virtual void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
        }

        /// <summary>
        /// The post data model changed
        /// </summary>
        /// <param name="dataModel">The dataModel<see cref="IDataModel"/></param>
        /// <param name="args">The args<see cref="DataModelLoadedMessageArgs"/></param>
        protected virtual void PostDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            var addressTexts = GetAllEssentialAddressStringsFromInstance();

            // This uses the same filter as PreDataModelChanged, so when the pre step skipped
            // rebinding, this step skips re-evaluation as well. Overrides of either method should
            // keep the two conditions in step, or handlers could end up registered twice or not at
            // all.
            if (args is not FullDataModelLoadedMessageArgs &&
                (args is not ParametersAddedDataModelLoadedMessageArgs parametersAddedArgs ||
                 !parametersAddedArgs.ParameterAddresses.Any(
                                                            parameterAddress => addressTexts.Any(
                                                                                                 x => string.Equals(
                                                                                                     parameterAddress.ToString(),
                                                                                                     x,
                                                                                                     StringComparison
                                                                                                        .Ordinal)))) &&
                (args is not ParametersRemovedDataModelLoadedMessageArgs parametersRemovedArgs ||
                 !parametersRemovedArgs.ParameterAddresses.Any(
                                                              parameterAddress => addressTexts.Any(
                                                                                                   x => string.Equals(
                                                                                                       parameterAddress.ToString(),
                                                                                                       x,
                                                                                                       StringComparison
                                                                                                           .Ordinal)))))
            {
                return;
            }

            CheckForEssentials();
            UpdateParametersWritable();
            // Handlers are registered last, after the availability and writability updates, so
            // those updates do not trigger the attribute-based handlers.
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }

        /// <summary>
        /// Describes the ActiveRoleChanged
        /// </summary>
        /// <param name="dataModel">The dataModel<see cref="IDataModel"/></param>
        /// <param name="role">The role<see cref="IRoleDefinition"/></param>
        /// <returns>the <see cref="Task"/></returns>
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            // Role changes for data models this page does not hold are ignored. For the others,
            // the page always rebinds, because a role change can alter which parameters are
            // accessible or writable.
            if (DataModels?.Invoke()?.Contains(dataModel) == true)
            {
                await ContinueWith(
                                   () =>
                                   {
                                       PreActiveRoleChanged(dataModel, role);
                                       ActiveRoleChanged(dataModel, role);
                                       PostActiveRoleChanged(dataModel, role);
                                   }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Gets all the address strings
        /// </summary>
        /// <returns>the <see cref="IEnumerable{T}" /> of <see cref="string" /></returns>
        public virtual IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            return CheckAttributeEssentialsHelper.GetAllEssentialAddressStrings(GetType(), this, StaticClassAnalysis);
        }

        /// <summary>
        /// The pre active role changed
        /// </summary>
        /// <param name="dataModel">The dataModel<see cref="IDataModel"/></param>
        /// <param name="role">The role<see cref="IRoleDefinition"/></param>
        protected virtual void PreActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            // Unlike a data model change, there is no address filter here. Every role change fully
            // detaches, releases and rebinds the page's parameters.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(
                this,
                StaticClassAnalysis,
                DataModels?.Invoke()?.ToList(),
                ParameterWrapperManager?.Invoke(),
                ExternalSourcesResolver?.Invoke());
        }

        /// <summary>
        /// The active role changed
        /// </summary>
        /// <param name="dataModel">The dataModel<see cref="IDataModel"/></param>
        /// <param name="role">The role<see cref="IRoleDefinition"/></param>
        protected virtual void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
        }

        /// <summary>
        /// The post active role changed
        /// </summary>
        /// <param name="dataModel">The dataModel<see cref="IDataModel"/></param>
        /// <param name="role">The role<see cref="IRoleDefinition"/></param>
        protected virtual void PostActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            // This re-evaluates essentials and writability under the new role before re-attaching
            // the handlers that PreActiveRoleChanged detached.
            CheckForEssentials();
            UpdateParametersWritable();
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }

        /// <summary>
        /// The force focus lost if needed because of hosting
        /// </summary>
        private static void ForceFocusLostIfNeededBecauseOfHosting()
        {
            IValueTemplateUser valueTemplateUser = null;

            var dispatcher = ApplicationDispatcher.Current;

            // Keyboard focus can be read only on the UI thread, but this runs on a queued
            // continuation, so the lookup is marshalled there. When there is no dispatcher,
            // nothing is read and no command runs.
            dispatcher?.Invoke(
                               () => { valueTemplateUser = (Keyboard.FocusedElement as FrameworkElement)?.DataContext as IValueTemplateUser; });

            // The command is executed outside the dispatcher call, on the calling thread.
            valueTemplateUser?.LostFocusUpdateCommand?.Execute(null);
        }

        /// <summary>
        /// Describes the GetParameter
        /// </summary>
        /// <returns>the <see cref="IEnumerable{T}" /> of <see cref="IParameter" /></returns>
        public virtual IEnumerable<IParameter> GetAllParameters()
        {
            var addressTexts = GetAllEssentialAddressStringsFromInstance();

            // Each essential address is resolved to the parameter of its first match. Addresses
            // with no match produce a null, which is filtered out here. A null address list
            // returns null, not an empty sequence.
            return addressTexts?
                  .Select(x => NeedDataModelsExtensions.GetParameter(this, x, true).FirstOrDefault().Item2)
                  .Where(x => x != null);
        }
    }
}
