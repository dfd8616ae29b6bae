/*
 * Shows a configured and an active cam table and lets the user add rows and activate the
 * configured values. The current ICamTable is looked up from the logic by FilterComponentIndexer
 * on resume or on an indexer change. Each of its two list-changed events rebuilds a fresh
 * ObservableCollection of CamSetWrapper items, and the collection setters wrap that collection in
 * a SortIndex-sorted ListCollectionView on the dispatcher. Once InitCamSetContext has run, the
 * config collection ends with its CamTableAddRowData element, so InitCamSetContext must run before
 * those rebuilds. Rebuilds are skipped while a data model transaction runs, and the config table
 * is rebuilt when the messenger reports that the transaction has ended.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Device;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <inheritdoc />
    [NeedsWorkingLogicModules(LogicModule.CamTable)]
    public abstract class CamSwitchPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Row-entry element created by InitCamSetContext; it is the one non-wrapper item kept in
        /// the config collection across rebuilds, and its CanExecute is switched by
        /// OnConfigCamTableCamSetListChanged.
        /// </summary>
        private CamTableAddRowData _ctAddRowDataElement;
        private ObservableCollection<object> _configCamTableObservableCollection;
        private ObservableCollection<object> _activeCamTableObservableCollection;
        private ICamTable _camTable;
        /// <summary>
        /// Wrappers made for the current config cam sets; kept so the next rebuild can dispose each
        /// of them before creating replacements.
        /// </summary>
        private List<CamSetWrapper> _configCamSetWrapperList;
        /// <summary>
        /// Same role as the config list, for the active cam sets rebuilt in
        /// OnActiveCamTableCamSetListChanged.
        /// </summary>
        private List<CamSetWrapper> _activeCamSetWrapperList;
        /// <summary>
        /// Sorted view over the config collection, created on the dispatcher by the collection
        /// setter and set to null when the collection is cleared.
        /// </summary>
        private ListCollectionView _configCamTableObservableCollectionListView;
        private ListCollectionView _activeCamTableObservableCollectionListView;

        /// <summary>
        /// Backing field of the command created in the constructor; its CanExecute follows
        /// IsOnline.
        /// </summary>
        private RelayCommand _activateValuesCommand;
        /// <summary>
        /// Backing fields for the parameter wrappers; the two controller-mode wrappers also carry
        /// PropertyChanged subscriptions that their setters move from the old to the new instance.
        /// </summary>
        private ToolParameterWrapper _configCamControllerModeToolParameterWrapper;
        private ToolValueWrapper _configConfiguredConnectorToolValueWrapper;
        private ToolParameterWrapper _configSwitchingTimeManualToolParameterWrapper;
        private ToolParameterWrapper _positionTriggerSourceToolParameterWrapper;
        private ToolParameterWrapper _sourceActiveToolParameterWrapper;
        private ToolParameterWrapper _configUpperLimitValueModuloToolParameterWrapper;
        private ToolParameterWrapper _configOffsetModuloPositionToolParameterWrapper;
        private ToolParameterWrapper _activeCamControllerModeToolParameterWrapper;
        private ToolParameterWrapper _activeSwitchingTimeManualToolParameterWrapper;
        private ToolParameterWrapper _activeOffsetModuloPositionToolParameterWrapper;
        private ToolParameterWrapper _configLowerLimitValueModuloToolParameterWrapper;
        private ToolParameterWrapper _activeLowerLimitValueModuloToolParameterWrapper;
        private ToolParameterWrapper _activeUpperLimitValueModuloToolParameterWrapper;
        private ToolParameterWrapper _configInactiveTimeOnToolParameterWrapper;
        private ToolParameterWrapper _configInactiveTimeOffToolParameterWrapper;
        private ToolParameterWrapper _configHysteresisToolParameterWrapper;
        private ToolParameterWrapper _activeInactiveTimeOnToolParameterWrapper;
        private ToolParameterWrapper _activeInactiveTimeOffToolParameterWrapper;
        private ToolParameterWrapper _activeHysteresisToolParameterWrapper;

        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ConfigCamControllerModeToolParameterAddress
        {
            // Supplied by the derived page; the RepresentsParameter attributes below refer to
            // these address properties by name.
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.InternalParameterAddress ConfiguredConnectorDictionaryEntryInternalParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ConfigUpperLimitValueModuloToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ConfigLowerLimitValueModuloToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ConfigInactiveTimeOnToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ConfigInactiveTimeOffToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ConfigHysteresisToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ConfigSwitchingTimeManualToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress PositionTriggerSourceToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress SourceActiveToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ConfigOffsetModuloPositionToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveCamControllerModeToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveUpperLimitValueModuloToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveLowerLimitValueModuloToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveInactiveTimeOnToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveInactiveTimeOffToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveHysteresisToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveSwitchingTimeManualToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress ActiveOffsetModuloPositionToolParameterAddress
        {
            get;
        }
        /// <inheritdoc />
        public abstract IEnumerable<EnumEntry> TimingSwitchManualCamControllerModeEnumEntries
        {
            // Modes for which the manual switching time is shown; a null result hides both
            // switching-time fields.
            get;
        }
        /// <inheritdoc />
        public abstract EnumEntry CamControllerModelAutomaticEnumEntry
        {
            // Compared with the mode wrappers' ObjectValue by Equals to decide the two
            // IsXxxCamControllerModeAutomatic flags.
            get;
        }
        /// <inheritdoc />
        public abstract EnumEntry SetModuloPositionEnumEntry
        {
            // Entry removed from the config mode choices by the
            // ConfigCamControllerModeToolParameterWrapper setter.
            get;
        }

        /// <summary>
        ///     Creates a new instance of <see cref="CamSwitchPageViewModel" />
        /// </summary>
        public CamSwitchPageViewModel()
        {
            // The page starts in display state; the command is enabled only while IsOnline is
            // true, and OnlineStateChanged asks it to re-query that.
            PageStateDisplay = PageState.Display;
            ActivateValuesCommand = new RelayCommand(OnActivateValues, () => IsOnline);
        }

        /// <summary>
        ///     Data which holds input from AddRowArea
        /// </summary>
        public CamTableAddRowData CtAddRowDataElement
        {
            // Replaced only by InitCamSetContext, which then puts the new instance into a fresh
            // config collection.
            get { return _ctAddRowDataElement; }
            private set
            {
                _ctAddRowDataElement = value;
                OnPropertyChanged(nameof(CtAddRowDataElement));
            }
        }

        /// <summary>
        ///     Holds the configured cam table elements to bind
        /// </summary>
        public ObservableCollection<object> ConfigCamTableObservableCollection
        {
            get => _configCamTableObservableCollection;
            private set
            {
                // The CollectionChanged handler is moved from the old collection to the new one,
                // so a replaced collection no longer raises the emptiness and enabled
                // notifications.
                if (_configCamTableObservableCollection != null)
                {
                    _configCamTableObservableCollection.CollectionChanged -=
                        CamTableObservableCollectionOnCollectionChanged;
                }

                _configCamTableObservableCollection = value;

                if (_configCamTableObservableCollection != null)
                {
                    _configCamTableObservableCollection.CollectionChanged += CamTableObservableCollectionOnCollectionChanged;
                }

                if (_configCamTableObservableCollection != null)
                {
                    // ListCollectionView is a dispatcher-bound object, so it is built through the
                    // dispatcher. The view is therefore assigned after this setter returns, and no
                    // view is created when ApplicationDispatcher.Current is null. The lambda
                    // captures value, so the view wraps the collection passed to this call.
                    ApplicationDispatcher.Current?.InvokeAsync(() =>
                    {
                        ConfigCamTableObservableCollectionListView = new ListCollectionView(value);
                        // Items are shown ordered by their SortIndex property ascending,
                        // independent of the position they were inserted at during a rebuild.
                        ConfigCamTableObservableCollectionListView.SortDescriptions?.Add(new SortDescription("SortIndex", ListSortDirection.Ascending));
                    });
                }
                else
                {
                    // Clearing the collection clears the view at once, without going through the
                    // dispatcher.
                    ConfigCamTableObservableCollectionListView = null;
                }

                // Raised after every assignment, because the emptiness and enabled flags are
                // computed from the collection and CamTable on each read.
                OnPropertyChanged(nameof(IsConfigTableEmpty));
                OnPropertyChanged(nameof(ConfigCamTableEnabled));
                OnPropertyChanged(nameof(ConfigCamTableObservableCollection));
            }
        }

        /// <summary>
        /// Provides the configured cam table as a <see cref="ListCollectionView"/>
        /// </summary>
        /// <remarks>
        /// Views should not bind to <see cref="ConfigCamTableObservableCollection"/>, which is a mutable collection and 
        /// strict thread policies require any direct binding in the UI to be immutable. This issue is solved by this 
        /// binding to <see cref="ConfigCamTableObservableCollectionListView"/> instead because it operates on a mutable 
        /// source collection while exposing an immutable collection to the UI.
        /// <para/>
        /// Do not change any objects other than documented in <see cref="ConfigCamTableObservableCollection"/>.
        /// </remarks>
        public ListCollectionView ConfigCamTableObservableCollectionListView
        {
            get => _configCamTableObservableCollectionListView;
            set
            {
                _configCamTableObservableCollectionListView = value;
                OnPropertyChanged(nameof(ConfigCamTableObservableCollectionListView));
            }
        }

        /// <summary>
        /// Holds the active cam table elements to bind
        /// </summary>
        public ObservableCollection<object> ActiveCamTableObservableCollection
        {
            get => _activeCamTableObservableCollection;
            private set
            {
                // Same handler swap as the config setter; the shared handler raises the config
                // emptiness and enabled notifications.
                if (_activeCamTableObservableCollection != null)
                {
                    _activeCamTableObservableCollection.CollectionChanged -=
                        CamTableObservableCollectionOnCollectionChanged;
                }

                _activeCamTableObservableCollection = value;

                if (_activeCamTableObservableCollection != null)
                {
                    _activeCamTableObservableCollection.CollectionChanged +=
                        CamTableObservableCollectionOnCollectionChanged;
                }

                if (_activeCamTableObservableCollection != null)
                {
                    // Built on the dispatcher for the same reason as the config view, with the
                    // same SortIndex ordering.
                    ApplicationDispatcher.Current?.InvokeAsync(() =>
                    {
                        ActiveCamTableObservableCollectionListView = new ListCollectionView(value);
                        ActiveCamTableObservableCollectionListView.SortDescriptions?.Add(new SortDescription("SortIndex", ListSortDirection.Ascending));
                    });
                }
                else
                {
                    ActiveCamTableObservableCollectionListView = null;
                }

                // The active flags are raised here, on replacement, since the rebuild always
                // assigns a new collection.
                OnPropertyChanged(nameof(IsActiveTableEmpty));
                OnPropertyChanged(nameof(ActiveCamTableEnabled));
                OnPropertyChanged(nameof(ActiveCamTableObservableCollection));
            }
        }

        /// <summary>
        /// Provides the active cam table as a <see cref="ListCollectionView"/>
        /// </summary>
        /// <remarks>
        /// Views should not bind to <see cref="ActiveCamTableObservableCollection"/>, which is a mutable collection and 
        /// strict thread policies require any direct binding in the UI to be immutable. This issue is solved by this 
        /// binding to <see cref="ActiveCamTableObservableCollectionListView"/> instead because it operates on a mutable 
        /// source collection while exposing an immutable collection to the UI.
        /// Do not change any objects other than documented in <see cref="ActiveCamTableObservableCollection"/>.
        /// </remarks>
        public ListCollectionView ActiveCamTableObservableCollectionListView
        {
            get => _activeCamTableObservableCollectionListView;
            set
            {
                _activeCamTableObservableCollectionListView = value;
                OnPropertyChanged(nameof(ActiveCamTableObservableCollectionListView));
            }
        }
        
        /// <summary>
        ///     Can write active values
        /// </summary>
        public RelayCommand ActivateValuesCommand
        {
            // Assigned in the constructor; a replacement is announced so bindings pick up the new
            // command.
            get => _activateValuesCommand;
            set
            {
                _activateValuesCommand = value;
                OnPropertyChanged(nameof(ActivateValuesCommand));
            }
        }

        /// <summary>
        /// Holds the current <see cref="ICamTable"/>
        /// </summary>
        public ICamTable CamTable
        {
            get { return _camTable; }
            private set
            {
                // Unsubscribes from the previous table before the field changes and subscribes to
                // the new one afterwards; reversing the order would detach the new table and leave
                // the old one attached. Assigning the same table again unsubscribes and
                // resubscribes, so handlers are not doubled.
                CleanupCamSets();

                _camTable = value;

                InitCamSets();

                OnPropertyChanged(nameof(CamTable));
            }
        }

        /// <summary>
        ///     Config CamController mode to TimingUIBase/ConfigSwitchingTimeManual /
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfigCamControllerModeToolParameterAddress))]
        public ToolParameterWrapper ConfigCamControllerModeToolParameterWrapper
        {
            get => _configCamControllerModeToolParameterWrapper;
            set
            {
                // The PropertyChanged handler moves with the wrapper, so mode changes of a
                // replaced wrapper no longer refresh this page.
                if (_configCamControllerModeToolParameterWrapper != null)
                {
                    _configCamControllerModeToolParameterWrapper.PropertyChanged -= ConfigCamControllerModeToolParameterWrapperOnPropertyChanged;
                }

                _configCamControllerModeToolParameterWrapper = value;

                if (_configCamControllerModeToolParameterWrapper != null)
                {
                    _configCamControllerModeToolParameterWrapper.PropertyChanged += ConfigCamControllerModeToolParameterWrapperOnPropertyChanged;
                    // Removes SetModuloPositionEnumEntry from the choices offered for the
                    // configured mode, comparing with Equals. When ToolParameter is null, null is
                    // passed as the override.
                    _configCamControllerModeToolParameterWrapper.SetLegalPossibilitiesOverride(_configCamControllerModeToolParameterWrapper?.ToolParameter?.LegalPossibilities.Cast<object>().Where(x => !Equals(x, SetModuloPositionEnumEntry)));
                }

                OnPropertyChanged(nameof(ConfigCamControllerModeToolParameterWrapper));
                // Calls the handler directly with an empty name, so every binding refreshes for
                // the new wrapper even if the wrapper itself raises nothing.
                ConfigCamControllerModeToolParameterWrapperOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        ///     Config configurator connector /
        ///     TimingUIBase/ConfigSwitchingTimeManual/DriveController/Configurator connector
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfiguredConnectorDictionaryEntryInternalParameterAddress))]
        public ToolValueWrapper ConfigConfiguredConnectorToolValueWrapper
        {
            get => _configConfiguredConnectorToolValueWrapper;
            set
            {
                // Plain wrappers from here on raise only their own name; no other property depends
                // on them.
                _configConfiguredConnectorToolValueWrapper = value;
                OnPropertyChanged(nameof(ConfigConfiguredConnectorToolValueWrapper));
            }
        }
        

        /// <summary>
        ///     Position source to Controller/PositionTrigger/Source
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(PositionTriggerSourceToolParameterAddress))]
        public ToolParameterWrapper PositionTriggerSourceToolParameterWrapper
        {
            get => _positionTriggerSourceToolParameterWrapper;
            set
            {
                _positionTriggerSourceToolParameterWrapper = value;
                OnPropertyChanged(nameof(PositionTriggerSourceToolParameterWrapper));
            }
        }

        /// <summary>
        ///     SourceActiveToolParameterWrapper to Source/Active
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(SourceActiveToolParameterAddress))]
        public ToolParameterWrapper SourceActiveToolParameterWrapper
        {
            get => _sourceActiveToolParameterWrapper;
            set
            {
                _sourceActiveToolParameterWrapper = value;
                OnPropertyChanged(nameof(SourceActiveToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Config switching time max to TimingUIBase/ConfigSwitchingTimeMaximalDuration/
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfigSwitchingTimeManualToolParameterAddress))]
        public ToolParameterWrapper ConfigSwitchingTimeManualToolParameterWrapper
        {
            get => _configSwitchingTimeManualToolParameterWrapper;
            set
            {
                _configSwitchingTimeManualToolParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigSwitchingTimeManualToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Config upper limit value modulo alias Window length to PositionManagement/PositionInformation/UpperLimitValueModulo
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfigUpperLimitValueModuloToolParameterAddress))]
        public ToolParameterWrapper ConfigUpperLimitValueModuloToolParameterWrapper
        {
            get => _configUpperLimitValueModuloToolParameterWrapper;
            set
            {
                _configUpperLimitValueModuloToolParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigUpperLimitValueModuloToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Config offset modulo position to PositionManagement/PositionInformation/ModuloOffset
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfigOffsetModuloPositionToolParameterAddress))]
        public ToolParameterWrapper ConfigOffsetModuloPositionToolParameterWrapper
        {
            get => _configOffsetModuloPositionToolParameterWrapper;
            set
            {
                _configOffsetModuloPositionToolParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigOffsetModuloPositionToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Config lower limit value modulo alias Window start (Windows must not wrap around modulo if Lower limit value
        ///     modulo>Upper limit value modulo)
        ///     to PositionManagement/PositionInformation/LowerLimitValueModulo
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfigLowerLimitValueModuloToolParameterAddress))]
        public ToolParameterWrapper ConfigLowerLimitValueModuloToolParameterWrapper
        {
            get => _configLowerLimitValueModuloToolParameterWrapper;
            set
            {
                _configLowerLimitValueModuloToolParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigLowerLimitValueModuloToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Active CamController mode to PositionManagement/PositionInformation/SampleTime/SampleTime
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ActiveCamControllerModeToolParameterAddress))]
        public ToolParameterWrapper ActiveCamControllerModeToolParameterWrapper
        {
            get => _activeCamControllerModeToolParameterWrapper;
            set
            {
                // Same subscription move as the config mode wrapper; the setter then calls the
                // handler with an empty name to refresh the active visibility flags.
                if (_activeCamControllerModeToolParameterWrapper != null)
                {
                    _activeCamControllerModeToolParameterWrapper.PropertyChanged -= ActiveCamControllerModeToolParameterWrapperOnPropertyChanged;
                }

                _activeCamControllerModeToolParameterWrapper = value;

                if (_activeCamControllerModeToolParameterWrapper != null)
                {
                    _activeCamControllerModeToolParameterWrapper.PropertyChanged += ActiveCamControllerModeToolParameterWrapperOnPropertyChanged;
                }

                OnPropertyChanged(nameof(ActiveCamControllerModeToolParameterWrapper));
                ActiveCamControllerModeToolParameterWrapperOnPropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }

        private void ActiveCamControllerModeToolParameterWrapperOnPropertyChanged(
            object sender, PropertyChangedEventArgs e)
        {
            // nameof evaluates to the text "ObjectValue" at compile time, so the check passes only
            // for an ObjectValue change of the active wrapper or the empty name sent by the
            // setter. Other wrapper property changes are ignored.
            if (e.PropertyName != nameof(_configCamControllerModeToolParameterWrapper.ObjectValue) && e.PropertyName != string.Empty)
            {
                return;
            }
            
            // Only the three active mode-dependent flags are raised, unlike the config handler,
            // which refreshes every binding.
            OnPropertyChanged(nameof(IsActiveCamControllerModeAutomatic));

            OnPropertyChanged(nameof(IsActiveConfiguredConnectorVisible));
            OnPropertyChanged(nameof(IsActiveSwitchingTimeManualVisible));
        }

        /// <summary>
        ///     Active switching time max to PositionManagement/PositionInformation/SampleTime/SampleTimeMaximalDuration
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ActiveSwitchingTimeManualToolParameterAddress))]
        public ToolParameterWrapper ActiveSwitchingTimeManualToolParameterWrapper
        {
            get => _activeSwitchingTimeManualToolParameterWrapper;
            set
            {
                _activeSwitchingTimeManualToolParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveSwitchingTimeManualToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Active offset modulo position to PositionTrigger/PositionTriggerModulo/Offset
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ActiveOffsetModuloPositionToolParameterAddress))]
        public ToolParameterWrapper ActiveOffsetModuloPositionToolParameterWrapper
        {
            get => _activeOffsetModuloPositionToolParameterWrapper;
            set
            {
                _activeOffsetModuloPositionToolParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveOffsetModuloPositionToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Active lower limit value modulo to
        ///     PositionManagement/PositionInformation/LowerLimitValueModuloAndUpperLimitValueModulo/LowerLimitValueModulo
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ActiveLowerLimitValueModuloToolParameterAddress))]
        public ToolParameterWrapper ActiveLowerLimitValueModuloToolParameterWrapper
        {
            get => _activeLowerLimitValueModuloToolParameterWrapper;
            set
            {
                _activeLowerLimitValueModuloToolParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveLowerLimitValueModuloToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Active upper limit value modulo to
        ///     PositionManagement/PositionInformation/LowerLimitValueModuloAndUpperLimitValueModulo/UpperLimitValueModulo
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ActiveUpperLimitValueModuloToolParameterAddress))]
        public ToolParameterWrapper ActiveUpperLimitValueModuloToolParameterWrapper
        {
            get => _activeUpperLimitValueModuloToolParameterWrapper;
            set
            {
                _activeUpperLimitValueModuloToolParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveUpperLimitValueModuloToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Config turn-on delay to /AuxIO/ConfigurableDigitalOutputComparator/TriggerEdgeAssignment/TriggerSetLevel/InactiveTimeOn
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfigInactiveTimeOnToolParameterAddress))]
        public ToolParameterWrapper ConfigInactiveTimeOnToolParameterWrapper
        {
            get => _configInactiveTimeOnToolParameterWrapper;
            set
            {
                _configInactiveTimeOnToolParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigInactiveTimeOnToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Config turn-off delay to AuxIO/ConfigurableDigitalOutputComparator/TriggerEdgeAssignment/TriggerSetLevel/InactiveTimeOff
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfigInactiveTimeOffToolParameterAddress))]
        public ToolParameterWrapper ConfigInactiveTimeOffToolParameterWrapper
        {
            get => _configInactiveTimeOffToolParameterWrapper;
            set
            {
                _configInactiveTimeOffToolParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigInactiveTimeOffToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Config hysteresis tool parameter wrapper
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ConfigHysteresisToolParameterAddress))]
        public ToolParameterWrapper ConfigHysteresisToolParameterWrapper
        {
            get => _configHysteresisToolParameterWrapper;
            set
            {
                _configHysteresisToolParameterWrapper = value;
                OnPropertyChanged(nameof(ConfigHysteresisToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Active hysteresis tool parameter wrapper to AuxIO/ConfigurableDigitalOutputComparator/TriggerEdgeAssignment
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ActiveHysteresisToolParameterAddress))]
        public ToolParameterWrapper ActiveHysteresisToolParameterWrapper
        {
            get => _activeHysteresisToolParameterWrapper;
            set
            {
                _activeHysteresisToolParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveHysteresisToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Active turn-On delay to AuxIO/ConfigurableDigitalOutputComparator/TriggerEdgeAssignment/TriggerSetLevel/InactiveTimeOn
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ActiveInactiveTimeOnToolParameterAddress))]
        public ToolParameterWrapper ActiveInactiveTimeOnToolParameterWrapper
        {
            get => _activeInactiveTimeOnToolParameterWrapper;
            set
            {
                _activeInactiveTimeOnToolParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveInactiveTimeOnToolParameterWrapper));
            }
        }

        /// <summary>
        ///     Active turn-Off delay to AuxIO/ConfigurableDigitalOutputComparator/TriggerEdgeAssignment/TriggerSetLevel/InactiveTimeOff
        /// </summary>
        [RepresentsParameter(RequiresMethodsAttributeType.GetObjectValue, nameof(ActiveInactiveTimeOffToolParameterAddress))]
        public ToolParameterWrapper ActiveInactiveTimeOffToolParameterWrapper
        {
            get => _activeInactiveTimeOffToolParameterWrapper;
            set
            {
                _activeInactiveTimeOffToolParameterWrapper = value;
                OnPropertyChanged(nameof(ActiveInactiveTimeOffToolParameterWrapper));
            }
        }

        private void ConfigCamControllerModeToolParameterWrapperOnPropertyChanged(
            object sender, PropertyChangedEventArgs e)
        {
            // Same filter as the active handler: only ObjectValue changes and the setter's
            // empty-name call get through.
            if (e.PropertyName != nameof(_configCamControllerModeToolParameterWrapper.ObjectValue) && e.PropertyName != string.Empty)
            {
                return;
            }

            // An empty property name tells WPF bindings that every property may have changed. This
            // covers all config-mode-dependent flags at once.
            OnPropertyChanged(string.Empty);
        }

        private void OnActivateValues(object obj)
        {
            // Without a logic instance nothing is activated; the command stays enabled, since its
            // CanExecute checks only IsOnline.
            var logic = LogicRequestDelegate?.Invoke();

            if (logic == null)
            {
                return;
            }

            // The configured mode is read as an EnumEntry and passed with the indexer and every
            // device parameter of the page to ActivateCamTableParameters.
            var configCamControllerModeEnumEntry = ConfigCamControllerModeToolParameterWrapper.GetAs<EnumEntry>();
            // If FilterComponentIndexer is null, 9999 is passed as the indexer.
            logic.ActivateCamTableParameters(configCamControllerModeEnumEntry, FilterComponentIndexer ?? (ushort)9999, GetAllDeviceParametersOnGraphicalPage());
        }

        private void CamTableObservableCollectionOnCollectionChanged(object sender,
            System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Only the config flags are raised, whichever of the two collections changed; the
            // active flags are raised by the active collection setter.
            OnPropertyChanged(nameof(IsConfigTableEmpty));
            OnPropertyChanged(nameof(ConfigCamTableEnabled));
        }

        /// <summary>
        /// Indicates if any data model is executing a transaction.
        /// </summary>
        public bool IsDataModelChanging
        {
            get
            {
                // Stays false unless the request callback runs before SendRequest returns. It also
                // stays false when Messenger is null, so rebuilds are then never skipped.
                var isDataModelChanging = false;

                Messenger?.SendRequest(MessageTypeDefines.IsDataModelChangingRequest,
                    new RequestMessageArgs<bool>(returnBool => { isDataModelChanging = returnBool; }, default(LoggingLevel),
                        nameof(MessageTypeDefines.IsDataModelChangingRequest)), nameof(IsDataModelChanging));

                return isDataModelChanging;
            }
        }

        /// <summary>
        /// True if to be displayed
        /// </summary>
        public bool IsConfigConfiguredConnectorVisible
        {
            get
            {
                // Visible when the configured mode differs from its default. With no wrapper, both
                // sides are null, Equals returns true, and the connector is hidden.
                return !Equals(ConfigCamControllerModeToolParameterWrapper?.ObjectValue,
                                   ConfigCamControllerModeToolParameterWrapper?.ObjectDefault);
            }
        }

        /// <summary>
        /// True if to be displayed
        /// </summary>
        public bool IsActiveConfiguredConnectorVisible
        {
            get
            {
                // Same rule for the active mode wrapper; a null wrapper hides the connector.
                return !Equals(ActiveCamControllerModeToolParameterWrapper?.ObjectValue,
                    ActiveCamControllerModeToolParameterWrapper?.ObjectDefault);
            }
        }

        /// <summary>
        /// True if to be displayed
        /// </summary>
        public bool IsConfigSwitchingTimeManualVisible
        {
            get
            {
                var timingSwitchManualCamControllerModeEnumEntries = TimingSwitchManualCamControllerModeEnumEntries;
                // The current mode must be one of TimingSwitchManualCamControllerModeEnumEntries.
                // A null list, or a null wrapper whose null value is not in the list, hides the
                // field.
                return timingSwitchManualCamControllerModeEnumEntries != null
                       && timingSwitchManualCamControllerModeEnumEntries.Contains(ConfigCamControllerModeToolParameterWrapper
                           ?.ObjectValue);
            }
        }

        /// <summary>
        /// True if to be displayed
        /// </summary>
        public bool IsActiveSwitchingTimeManualVisible
        {
            get
            {
                var timingSwitchManualCamControllerModeEnumEntries = TimingSwitchManualCamControllerModeEnumEntries;
                return timingSwitchManualCamControllerModeEnumEntries != null
                       && timingSwitchManualCamControllerModeEnumEntries.Contains(ActiveCamControllerModeToolParameterWrapper
                           ?.ObjectValue);
            }
        }

        /// <summary>
        ///     Configured cam controller mode => Automatic
        /// </summary>
        public bool IsConfigCamControllerModeAutomatic
        {
            // Equals on the boxed values, so a null wrapper yields false unless
            // CamControllerModelAutomaticEnumEntry is itself null.
            get { return Equals(ConfigCamControllerModeToolParameterWrapper?.ObjectValue, CamControllerModelAutomaticEnumEntry); }
        }

        /// <summary>
        ///     Active cam controller mode => Automatic
        /// </summary>
        public bool IsActiveCamControllerModeAutomatic
        {
            get { return Equals(ActiveCamControllerModeToolParameterWrapper?.ObjectValue, CamControllerModelAutomaticEnumEntry); }
        }

        private void InitCamSetContext()
        {
            // All three inputs are needed to build the row-entry element; if any is missing, the
            // existing collections are left unchanged.
            if (LogicRequestDelegate == null || Messenger == null || FilterComponentIndexer == null)
            {
                return;
            }

            var configCamTableObservableCollection = new ObservableCollection<object>();

            // The logic instance may be null here, since LogicRequestDelegate is invoked with the
            // null-conditional operator.
            CtAddRowDataElement = new CamTableAddRowData(LogicRequestDelegate?.Invoke(), Messenger, (ushort)FilterComponentIndexer, TranslationContainer);

            // The config collection starts with only the row-entry element. The rebuild later
            // inserts wrappers before it, so it stays last.
            configCamTableObservableCollection.Add(CtAddRowDataElement);

            ConfigCamTableObservableCollection = configCamTableObservableCollection;

            // The active table has no entry row and starts empty.
            ActiveCamTableObservableCollection = new ObservableCollection<object>();
        }

        /// <inheritdoc />
        protected override void FilterComponentIndexerChanged()
        {
            // Pages that are not displayed ignore indexer changes and pick up the new indexer in
            // ResumeAsync.
            if (IsDisplayed)
            {
                // The first cam table whose ComponentIndexer equals the filter is used; none
                // matching, or no logic, gives null, which only unsubscribes from the old table.
                CamTable = LogicRequestDelegate?.Invoke()?.CamTables.FirstOrDefault(x => x.ComponentIndexer == FilterComponentIndexer);
                // Resetting the collections before the rebuilds matters: the rebuild carries over
                // the current non-wrapper items, so without this the row-entry element built for
                // the previous indexer would remain.
                InitCamSetContext();
                OnConfigCamTableCamSetListChanged(this, EventArgs.Empty);
                OnActiveCamTableCamSetListChanged(this, EventArgs.Empty);
            }
        }

        private void CleanupCamSets()
        {
            // Called from the CamTable setter before the field changes, so CamTable here is still
            // the previous table.
            if (CamTable == null)
            {
                return;
            }

            CamTable.ConfigCamSetListChanged -= OnConfigCamTableCamSetListChanged;
            CamTable.ActiveCamSetListChanged -= OnActiveCamTableCamSetListChanged;
        }

        private void InitCamSets()
        {
            if (CamTable == null)
            {
                return;
            }

            // Only the list-changed events are observed; error type and MaxCount are read whenever
            // a rebuild runs.
            CamTable.ConfigCamSetListChanged += OnConfigCamTableCamSetListChanged;
            CamTable.ActiveCamSetListChanged += OnActiveCamTableCamSetListChanged;
        }

        /// <inheritdoc />
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged()
        {
            // Resets both collections to the row-entry element and an empty active list; the
            // wrapper lists are rebuilt only by the two list-changed handlers.
            InitCamSetContext();
        }

        /// <inheritdoc />
        protected override void InternalDataModelChanged()
        {
        }

        /// <inheritdoc />
        protected override void ActiveRoleChanged()
        {
        }

        /// <inheritdoc />
        protected override void ResumeAsync()
        {
            // Same sequence as FilterComponentIndexerChanged but without the IsDisplayed check:
            // select table, reset collections, then rebuild both tables.
            CamTable = LogicRequestDelegate?.Invoke()?.CamTables.FirstOrDefault(x => x.ComponentIndexer == FilterComponentIndexer);

            InitCamSetContext();

            OnConfigCamTableCamSetListChanged(this, EventArgs.Empty);
            OnActiveCamTableCamSetListChanged(this, EventArgs.Empty);
        }

        /// <inheritdoc />
        protected override void SuspendAsync()
        {
            // Setting CamTable to null unsubscribes from the table, and nulling the collections
            // detaches their handlers and clears both views.
            CamTable = null;
            ConfigCamTableObservableCollection = null;
            ActiveCamTableObservableCollection = null;
        }

        /// <inheritdoc />
        protected override void DeregisterMessenger()
        {
            // The cast gives the same delegate type used in RegisterMessenger, so the registration
            // made there is the one removed here.
            Messenger?.Deregister(MessageTypeDefines.IsDataModelChangingChanged,
                (Action<BoolMessageArgs>)IsDataModelChangingChangedMethod);

            base.DeregisterMessenger();
        }

        /// <inheritdoc />
        protected override void RegisterMessenger()
        {
            // The base registrations are made first and removed last in DeregisterMessenger.
            base.RegisterMessenger();

            Messenger?.Register(MessageTypeDefines.IsDataModelChangingChanged,
                (Action<BoolMessageArgs>)IsDataModelChangingChangedMethod);
        }

        private void IsDataModelChangingChangedMethod(BoolMessageArgs boolMessageArgs)
        {
            // Rebuilds skipped during a transaction are caught up when it ends. Only the config
            // table is rebuilt here; the active table waits for its next list-changed event.
            if (!boolMessageArgs.Value)
            {
                OnConfigCamTableCamSetListChanged(this, EventArgs.Empty);
            }

            // Raised on both the start and the end of a transaction, so bindings re-read the flag
            // through the messenger request.
            OnPropertyChanged(nameof(IsDataModelChanging));
        }

        /// <summary>
        /// true if IsConfigTableEmpty
        /// </summary>
        public bool IsConfigTableEmpty
        {
            get
            {
                var isConfigTableEmpty = true;

                // A null collection counts as empty. For example, [wrapper, row-entry] has Count 2
                // and is not empty, while [row-entry] alone has Count 1 and is empty.
                if (ConfigCamTableObservableCollection != null)
                {
                    /* We always have one element in the cam table observable collection,
                     * the CtAddRowDataElement, which is always there if we have an instance of CtAddRowDataElement */
                    isConfigTableEmpty = ConfigCamTableObservableCollection.Count <= 1;
                }

                return isConfigTableEmpty;
            }
        }

        /// <summary>
        /// True if to activate the page
        /// </summary>
        public bool ConfigCamTableEnabled
        {
            get
            {
                // Disabled only for a redundant cam set index; no table, or any other error type,
                // leaves the table enabled.
                return CamTable == null || CamTable.CamTableErrorType != CamTableErrorType.RedundantCamSetIndex;
            }
        }

        /// <summary>
        /// true if IsActiveTableEmpty
        /// </summary>
        public bool IsActiveTableEmpty
        {
            get
            {
                var isActiveTableEmpty = true;

                if (ActiveCamTableObservableCollection != null)
                {
                    // The active collection has no entry row, so any item makes it non-empty.
                    isActiveTableEmpty = ActiveCamTableObservableCollection.Count == 0;
                }

                return isActiveTableEmpty;
            }
        }

        /// <summary>
        /// True if to activate the page
        /// </summary>
        public bool ActiveCamTableEnabled
        {
            get
            {
                // Same rule as ConfigCamTableEnabled, applied to the active table.
                return CamTable == null || CamTable.CamTableErrorType != CamTableErrorType.RedundantCamSetIndex;
            }
        }

        private void OnConfigCamTableCamSetListChanged(object sender, EventArgs eventArgs)
        {
            // The whole rebuild, including the page validity, is skipped while a transaction runs;
            // IsDataModelChangingChangedMethod repeats it afterwards.
            if (IsDataModelChanging)
            {
                return;
            }

            // An inconsistent cam set index disables the page with its own text. Any other error
            // except None and RedundantCamSetIndex gives the incompatible-firmware text. With
            // CamTable null the error type is null, which equals neither, so the page is also
            // disabled with that text.
            if (CamTable?.CamTableErrorType == CamTableErrorType.InconsistentCamSetIndex)
            {
                SetPageValid(false, Translation.RecordTablePageViewModelPageDisabledText,
                    Translation.RecordTablePageViewModelInconsistentRecordSetText);
            }
            else if (!Equals(CamTable?.CamTableErrorType, CamTableErrorType.None)
                     && !Equals(CamTable?.CamTableErrorType, CamTableErrorType.RedundantCamSetIndex))
            {
                SetPageValid(false, Translation.RecordTablePageViewModelPageDisabledText,
                    Translation.RecordTablePageViewModelIncompatibleFirmwareText);
            }
            else
            {
                SetPageValid(true);
            }


            // The entry row is disabled once the configured sets reach MaxCount. For example, with
            // MaxCount 4 and four sets, CanExecute becomes false. Below the limit, or with no
            // table, it follows ParametersWritable.
            if (CamTable != null && CamTable.ConfigCamSetList.Count >= CamTable.MaxCount)
            {
                if(CtAddRowDataElement != null)
                {
                    CtAddRowDataElement.CanExecute = false;
                }                
            }
            else
            {
                if (CtAddRowDataElement != null)
                {
                    CtAddRowDataElement.CanExecute = ParametersWritable;
                }
            }
            
            // A new collection is built instead of editing the bound one, so the setter below
            // re-hooks the handler, creates a new sorted view and raises the flags. Only
            // non-wrapper items, in practice the row-entry element, are carried over.
            var configCamTableObservableCollection = new ObservableCollection<object>(
                (ConfigCamTableObservableCollection ?? Enumerable.Empty<object>()).Where(x => !(x is CamSetWrapper)));

            // Previous wrappers are disposed before being dropped, so each wrapper made by an
            // earlier rebuild is disposed once.
            if (_configCamSetWrapperList != null)
            {
                foreach (var camSetWrapper in _configCamSetWrapperList)
                {
                    camSetWrapper?.Dispose();
                }
            }

            _configCamSetWrapperList = new List<CamSetWrapper>();

            if (CamTable != null)
            {
                // The indexer is cast to ushort for each wrapper, so no wrappers are made while it
                // is null.
                if (FilterComponentIndexer != null)
                {
                    foreach (var configCamSet in CamTable?.ConfigCamSetList)
                    {
                        var configCamSetWrapper = new CamSetWrapper(LogicRequestDelegate?.Invoke(), Messenger, configCamSet, (ushort)FilterComponentIndexer);

                        _configCamSetWrapperList.Add(configCamSetWrapper);

                        // Each wrapper goes before the last item, keeping the row-entry element at
                        // the end. For example, [row] becomes [W1, row], and then [W1, W2, row].
                        // On an empty collection the index is clamped to 0.
                        configCamTableObservableCollection.Insert(Math.Max(0, configCamTableObservableCollection.Count - 1), configCamSetWrapper);
                    }
                }
            }
            
            // The assignment replaces the bound collection and view; the previous collection keeps
            // no handler from this page.
            ConfigCamTableObservableCollection = configCamTableObservableCollection;
        }

        private void OnActiveCamTableCamSetListChanged(object sender, EventArgs eventArgs)
        {
            // Skipped while a transaction runs; unlike the config table, the end of a transaction
            // does not trigger this rebuild.
            if (IsDataModelChanging)
            {
                return;
            }

            // Only the non-wrapper items are carried over. A collection not yet set by
            // InitCamSetContext is treated as empty.
            var activeCamTableObservableCollection = new ObservableCollection<object>(
                (ActiveCamTableObservableCollection ?? Enumerable.Empty<object>()).Where(x => !(x is CamSetWrapper)));

            // Previous active wrappers are disposed before the new ones are created.
            if (_activeCamSetWrapperList != null)
            {
                foreach (var camSetWrapper in _activeCamSetWrapperList)
                {
                    camSetWrapper?.Dispose();
                }
            }
            
            _activeCamSetWrapperList = new List<CamSetWrapper>();
            
            if (CamTable != null)
            {
                if (FilterComponentIndexer != null)
                {
                    // Select builds each wrapper lazily as the loop advances, with the same logic,
                    // messenger and indexer arguments as the config wrappers.
                    foreach (var camSetWrapper in
                        CamTable?.ActiveCamSetList.Select(activeCamSet =>
                            new CamSetWrapper(LogicRequestDelegate?.Invoke(), Messenger, activeCamSet, (ushort)FilterComponentIndexer)))
                    {
                        _activeCamSetWrapperList.Add(camSetWrapper);

                        // With no non-wrapper items, each insert lands before the current last
                        // element. For example, [] becomes [W1], then [W2, W1]. The displayed
                        // order comes from the SortIndex sort of the view.
                        activeCamTableObservableCollection.Insert(Math.Max(0, activeCamTableObservableCollection.Count - 1), camSetWrapper);
                    }
                }
            }

            ActiveCamTableObservableCollection = activeCamTableObservableCollection;
        }

        /// <inheritdoc />
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <inheritdoc />
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <inheritdoc />
        protected override void OnlineStateChanged(bool onlineState)
        {
            // CanExecute depends on IsOnline, so bound controls must re-query it whenever the
            // online state changes.
            ActivateValuesCommand?.InvalidateCanExecute();
        }
    }
}
