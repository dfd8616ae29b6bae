/*
 * Lists the device's methods, lets the user run each one, and shows the decoded response. A load
 * runs on the thread pool: under _valuesLock it disposes the previous entries, fetches the method
 * list from the logic object, and wraps each method with a RelayCommand that calls Execute and is
 * enabled only while online. The dispatcher then builds a view sorted by method identifier. Loads
 * are triggered by device data model changes, resume and ActiveRoleChanged messages, while suspend
 * runs the cleanup alone. Execute sends the method with its parameter values, and its callback
 * maps the flat list of returned values onto the output parameter definitions to fill LastResponse
 * and TextualInformation.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;

using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.LogicBase;
using Zallevia.Tool.Drives.UIBase.Controls.MethodListControl.ViewModels;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Control
{
    [SuppressMessage("ReSharper", "UnusedMember.Local"), SuppressMessage("ReSharper", "UnusedParameter.Local"), SuppressMessage("ReSharper", "UnusedMemberInSuper.Global"), SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public class MethodsListPageViewModel : BasePageViewModel
    {
        #region Fields

        private ListCollectionView _dataModelComponentsView;

        /// <summary>
        /// Replaced as a whole on every load, and read and disposed under _valuesLock.
        /// </summary>
        private ObservableCollection<MethodDefinitionWithCommandAndParameters> _values;

        private bool _isLoading;
        private string _searchText;

        /// <summary>
        /// Replaced with a new collection on each method response, never updated in place.
        /// </summary>
        private ObservableCollection<IVarContainer> _lastResponse;

        private string _textualInformation;

        private bool _showHeaders;
        private ListCollectionView _methodViewList;

        /// <summary>
        /// Serialises load and cleanup tasks, which can run at the same time on pool threads.
        /// </summary>
        private readonly object _valuesLock = new object();

        #endregion Fields

        #region Public Constructors

        public MethodsListPageViewModel()
        {
            // Headers are shown by default.
            ShowHeaders = true;
        }

        #endregion Public Constructors

        #region Public Properties

        public ListCollectionView MethodViewList
        {
            get
            {
                return _methodViewList;
            }
            private set
            {
                _methodViewList = value;
                OnPropertyChanged(nameof(MethodViewList));
            }
        }

        public ObservableCollection<IVarContainer> LastResponse
        {
            get
            {
                return _lastResponse;
            }
            private set
            {
                _lastResponse = value;
                OnPropertyChanged(nameof(LastResponse));
            }
        }

        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
            }
        }

        public bool ShowHeaders
        {
            get
            {
                return _showHeaders;
            }
            set
            {
                _showHeaders = value;
                OnPropertyChanged(nameof(ShowHeaders));
                // MethodViewList is raised as well, so bindings on the view re-read it when the
                // header setting changes.
                OnPropertyChanged(nameof(MethodViewList));
            }
        }

        public string TextualInformation
        {
            get
            {
                return _textualInformation;
            }
            private set
            {
                _textualInformation = value;
                OnPropertyChanged(nameof(TextualInformation));
            }
        }

        #endregion Public Properties

        #region Private Properties

        private ObservableCollection<MethodDefinitionWithCommandAndParameters> Values
        {
            get
            {
                return _values;
            }
            set
            {
                _values = value;
                OnPropertyChanged(nameof(Values));
            }
        }

        #endregion Private Properties

        #region Protected Methods

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
            // A new device data model means a different method list, so the list is reloaded.
            LoadingAsync();
        }

        #endregion Protected Methods

        #region Protected Overrides

        protected override IEnumerable<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override IEnumerable<Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }


        protected override void SuspendAsync()
        {
            // Disposes the current entries on a pool thread; Values still refers to them until the
            // next load replaces it.
            CleanupAsync();
        }

        protected override void ResumeAsync()
        {
            LoadingAsync();
        }

        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();

            // Registers the private ActiveRoleChanged(BoolMessageArgs) overload, not the
            // parameterless override; Deregister below must name the same method group so the pair
            // matches.
            Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.ActiveRoleChanged, ActiveRoleChanged);
        }

        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();

            Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.ActiveRoleChanged, ActiveRoleChanged);
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            // Every command's CanExecute depends on IsOnline, so each one is re-evaluated; ToList
            // takes a snapshot before iterating.
            Values?.ToList().ForEach(x => x.RelayCommand.InvalidateCanExecute());
        }

        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string @group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        #endregion Protected Overrides

        #region Private Methods

        private bool CanExecute()
        {
            // Shared by every method's command, so all methods are enabled or disabled together.
            return IsOnline;
        }

        private void ActiveRoleChanged(BoolMessageArgs obj)
        {
            // Any role change message reloads the list, whatever its boolean value.
            LoadingAsync();
        }

        private void LoadingAsync()
        {
            // The loading flag is set on the calling thread before the task starts;
            // ResetIsLoadingAsync is reached only if LoadAsyncTask completes without throwing,
            // while faults go to TaskExceptionHandler.
            SetIsLoadingAsync();

            // The continuation runs only on failure, so a successful load has no follow-up step.
            Task.Run(LoadAsyncTask)
            .ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void CleanupAsync()
        {
            Task.Run(CleanupAsyncTask)
            .ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void LoadAsyncTask()
        {
            lock (_valuesLock)
            {
                // Monitor locks are re-entrant, so CleanupAsyncTask can take _valuesLock again on
                // this same thread without blocking.
                CleanupAsyncTask();

                // If the delegate, the logic object or the method list is null, Values becomes an
                // empty collection, not null. Each method gets its own RelayCommand, and all of
                // them share Execute and CanExecute.
                Values = new ObservableCollection<MethodDefinitionWithCommandAndParameters>(LogicRequestDelegate?.Invoke()
                    ?.GetMethodList(true)?.Select(x => new MethodDefinitionWithCommandAndParameters(
                            LogicRequestDelegate?.Invoke(),
                            x,
                            new RelayCommand(Execute,
                            CanExecute),
                            TranslationContainer))
                        ?? Enumerable.Empty<MethodDefinitionWithCommandAndParameters>());

                if (Values != null)
                {
                    // The view is built on the dispatcher, so it belongs to the UI thread that
                    // binds it. If there is no dispatcher, no view is built.
                    var values = Values;
                    // The callback uses the local copy, so a later load that replaces Values does
                    // not change which collection this view wraps.
                    ApplicationDispatcher.Current?.InvokeAsync(() =>
                    {
                        var temp_view = new ListCollectionView(values);
                        // The sort path is a nested property path on each entry, so it must match
                        // the MethodDefinition and MethodIdentifier property names.
                        var t1 = new SortDescription("MethodDefinition.MethodIdentifier", ListSortDirection.Ascending);
                        temp_view.SortDescriptions?.Add(t1);

                        MethodViewList = temp_view;
                    });
                }

                // The queued view construction is not awaited, so this call can run before
                // MethodViewList is assigned.
                ResetIsLoadingAsync(0);
            }
        }

        private void CleanupAsyncTask()
        {
            lock (_valuesLock)
            {
                // On the first load Values is still null and nothing is disposed.
                if (Values != null)
                {
                    foreach (var val in Values)
                    {
                        // Each entry's parameters are disposed before the entry itself; the
                        // collection is not cleared.
                        foreach (var xparam in val.Parameters)
                        {
                            xparam.Dispose();
                        }
                        val.Dispose();
                    }
                }
            }
        }

        private void Execute(object sender)
        {
            // The command parameter must be the list entry itself; any other value logs an error
            // through Messenger and nothing is executed.
            if (!(sender is MethodDefinitionWithCommandAndParameters method))
            {
                //logging
                Messenger.Send<TextMessageArgs>(MessageTypeDefines.LoggingMethodType, new TextMessageArgs("TypeCast failed.", LoggingLevel.Error, "Error in " + MethodInfo.GetCurrentMethod().Name + ": sender is not of type MethodDefinitionWithCommandAndParameters."));
                return;
            }

            // The parameter values are passed as a lazy Select over ObjectValue. In the callback,
            // returnValues.Key is shown after the acknowledge text, and returnValues.Value is the
            // flat list of returned values, which may be null.
            LogicRequestDelegate().ExecuteMethodAsync(method.MethodDefinition, method.Parameters.Select(x => x.ObjectValue), (returnValues) =>
            {
                var newValues = new ObservableCollection<IVarContainer>();
                var vars = method.MethodDefinition.OutputParameters.ToList();
                var xorgData = returnValues.Value?.ToList();

                TextualInformation = Translation.MethodListViewModelAcknowledgeText + " " + returnValues.Key.ToString();

                // Only non-array outputs are counted. For example, 3 scalar outputs with 2
                // returned values gives a text showing expected 3 and received 2, and an empty
                // LastResponse. A null value list skips this check.
                if (xorgData != null && vars.Count(x => x.IsArray == false) > xorgData.Count())
                {
                    TextualInformation = Translation.MethodListViewModelAcknowledgeText + " " + returnValues.Key.ToString() + " " +
                        Translation.MethodListViewModelAnswerElementsText + " " + vars.Count(x => x.IsArray == false).ToString() + Translation.MethodListViewModelButWasText + " " + xorgData.Count().ToString();
                    LastResponse = newValues;
                    return;
                }
                // The index is a cursor into the flat value list, and positions records where each
                // output definition's values start, so a bound array can look up its count value
                // later.
                var itmuintofxData = 0;
                var positions = new int[vars.Count];
                for (var index = 0; index < method.MethodDefinition.OutputParameters.Count(); index++)
                {
                    positions[index] = itmuintofxData;
                    // A fixed-size array takes ArraySize values from the cursor. For example, a
                    // size of 3 starting at cursor 0 reads indices 0, 1 and 2 and leaves the
                    // cursor at 3. ElementAtOrDefault gives default values past the end of the
                    // list.
                    if (vars[index].IsArray && vars[index].IsArrayBinding == false)
                    {
                        for (var i = 0; i < vars[index].ArraySize.Value; i++)
                        {
                            newValues.Add(VarContainer<object>.MethodVarDefinitonToVarContainer(method.MethodDefinition, vars[index], LogicRequestDelegate?.Invoke()?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(vars[index]?.PhysicalQuantity), TranslationContainer, xorgData?.ElementAtOrDefault(itmuintofxData), i));
                            itmuintofxData++;
                        }
                    }

                    else if (vars[index].IsArray && vars[index].IsArrayBinding)
                    {
                        // Walks back from this output's own index and finds every output whose
                        // Name equals ArrayBindingDataName. That output's value, read at its
                        // recorded position, is parsed as the element count. For example, Count at
                        // index 0 holding "2" makes the bound array read two values from the
                        // cursor. A value that does not parse as an integer throws.
                        for (var indexnested = method.MethodDefinition.OutputParameters.ToList().IndexOf(vars[index]); indexnested >= 0; indexnested--)
                        {
                            if (method.MethodDefinition.OutputParameters.ToList()[indexnested].Name.Equals(vars[index].ArrayBindingDataName) && xorgData != null)
                            {
                                for (var i = 0; i < int.Parse(xorgData[positions[indexnested]].ToString()); i++)
                                {
                                    newValues.Add(VarContainer<object>.MethodVarDefinitonToVarContainer(method.MethodDefinition, vars[index], LogicRequestDelegate?.Invoke()?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(vars[index]?.PhysicalQuantity), TranslationContainer, xorgData.ElementAtOrDefault(itmuintofxData), i));
                                    itmuintofxData++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without returned data no container is added, but the cursor still
                        // advances, so the output list can hold fewer entries than there are
                        // definitions.
                        if (xorgData != null)
                        {
                            newValues.Add(VarContainer<object>.MethodVarDefinitonToVarContainer(method.MethodDefinition, vars[index], LogicRequestDelegate?.Invoke()?.GetActualPhysicalUnitDefinitionForPhysicalQuantity(vars[index]?.PhysicalQuantity), TranslationContainer, xorgData.ElementAtOrDefault(itmuintofxData)));
                        }
                        itmuintofxData++;
                    }
                }

                // Reached only when the count check above passed; the new collection replaces the
                // previous response.
                LastResponse = newValues;
            });
        }

        #endregion Private Methods

        protected override void ConfigurationIsValidChanged()
        {
        }

    }
}
