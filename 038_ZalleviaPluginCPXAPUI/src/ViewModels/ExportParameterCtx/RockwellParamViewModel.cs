/*
 * Backs an export settings page whose fields read and write the Rockwell options held by the
 * injected parameter manager, raising change notifications for the bound view. Initialize
 * subscribes to AP address assignment and to component property changes, then InitForm builds the
 * choice lists and the module list. Choosing the fixed data type swaps the size lists and resets
 * both sizes, while choosing the I/O assembly mode narrows or widens the status assembly choices.
 * Module check boxes stay in sync with a sorted, comma-separated string of AP addresses.
 * DisposeManaged undoes the subscriptions and disposes the module items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Zallevia.ComponentData.Contract;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.ProductDefinition.ApddHandling;
using IComponent = Zallevia.ComponentData.Contract.IComponent;
using Zallevia.Common.Contract;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ExportParameterCtx
{
    internal class RockwellParamViewModel : PageViewModelBase, INeedApMasterComponentManager, INeedComponentManager, INeedRockwellParamManager, INeedApAddressManager
    {
        private string _result;

        /// <summary>
        /// The order must match the indexes InitForm uses: ExactNested, then BestFitting, then
        /// Fixed.
        /// </summary>
        private readonly string[] _ioAssemblyModeNames =
        {
            LocalizedTexts.RockwellExportUiIoAssemblyExactNested,
            LocalizedTexts.RockwellExportUiIoAssemblyExactBestFitting,
            LocalizedTexts.RockwellExportUiIoAssemblyFixed
        };

        /// <summary>
        /// Display texts indexed in InitForm, with SINT at index 0 and DINT at index 1.
        /// </summary>
        private readonly string[] _dataTypesFixed = new string[2]
        {
            "SINT",
            "DINT"
        };

        /// <summary>
        /// Item1 is the assembly size in bytes and Item2 its display text. The same list serves
        /// both input and output when SINT is chosen.
        /// </summary>
        private readonly List<Tuple<int, string>> _sIntAssemblySizes = new List<Tuple<int, string>>
        {
            new Tuple<int, string>(16, "16 Bytes"),
            new Tuple<int, string>(32, "32 Bytes"),
            new Tuple<int, string>(64, "64 Bytes")
        };

        /// <summary>
        /// Sizes offered for input with DINT. Only the largest entry differs from the output list,
        /// at 488 bytes against 496.
        /// </summary>
        private readonly List<Tuple<int, string>> _dIntInputAssemblySizes = new List<Tuple<int, string>>
        {
            new Tuple<int, string>(64, "16 DINT (64 Bytes)"),
            new Tuple<int, string>(128, "32 DINT (128 Bytes)"),
            new Tuple<int, string>(488, "122 DINT (488 Bytes)")
        };

        private readonly List<Tuple<int, string>> _dIntOutputAssemblySizes = new List<Tuple<int, string>>
        {
            new Tuple<int, string>(64, "16 DINT (64 Bytes)"),
            new Tuple<int, string>(128, "32 DINT (128 Bytes)"),
            new Tuple<int, string>(496, "124 DINT (496 Bytes)")
        };

        /// <summary>
        /// Display texts paired by index with Disabled, CompleteSystem and ModuleSpecific in
        /// InitForm.
        /// </summary>
        private readonly string[] _configurationAssembly = new string[3]
        {
            LocalizedTexts.RockwellExportUiConfigurationAssemblyDisabled,
            LocalizedTexts.RockwellExportUiConfigurationAssemblyCompleteSystem,
            LocalizedTexts.RockwellExportUiConfigurationAssemblyModuleSpecific
        };

        /// <summary>
        /// Filled and cleared only through the application dispatcher, while DisposeModules
        /// iterates it on the calling thread.
        /// </summary>
        public ObservableCollection<ModuleListBoxItem> Modules { get; } = new ObservableCollection<ModuleListBoxItem>();

        /// <summary>
        /// Index 2 is offered only outside Fixed mode; see SetStatusAssembliesAllOptions.
        /// </summary>
        private readonly string[] _statusAssembly = new string[3]
        {
            LocalizedTexts.RockwellExportUiStatusAssemblyNone,
            LocalizedTexts.RockwellExportUiStatusAssemblyGlobal,
            LocalizedTexts.RockwellExportUiStatusAssemblyGlobalAndModule
        };

        /// <summary>
        /// Every option property below reads through this manager, so it must be set before any of
        /// them is read or Initialize runs.
        /// </summary>
        public IRockwellParamManager RockwellParamManager { get; set; }

        /// <summary>
        /// A rename also notifies IsNameValid and NameDescription, because both are computed from
        /// the name.
        /// </summary>
        public string RockwellName
        {
            get
            {
                return RockwellParamManager.RockwellOptions.Name;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.Name != value)
                {
                    RockwellParamManager.RockwellOptions.Name = value;
                    OnPropertyChanged("RockwellName");
                    OnPropertyChanged("IsNameValid");
                    OnPropertyChanged("NameDescription");
                }
            }
        }

        public string DefaultName
        {
            get { return RockwellParamManager.RockwellOptions.DefaultName; }
        }

        public bool IsNameValid
        {
            get { return RockwellParamManager.RockwellOptions.IsNameValid(); }
        }

        /// <summary>
        /// Builds the adorner text shown for the name field from the default name and the
        /// validation state.
        /// </summary>
        public string NameDescription
        {
            get
            {
                // When the default name equals the localized placeholder value, a generic export
                // text is shown in its place.
                var name = (DefaultName == LocalizedTexts.DefaultRockwellExportValue)
                    ? LocalizedTexts.RockwellExportText
                    : DefaultName;
                var text = string.Format(LocalizedTexts.RockwellExportUiAdornerTextName, name);
                // An invalid name puts the validation error first, separated from the hint by a
                // blank line.
                if (!IsNameValid)
                    text = LocalizedTexts.RockwellExportUiAdornerTextValidationError + "\n\n" + text;
                return text;
            }
        }

        public RockwellIOAssemblyModes AssemblyMode
        {
            get
            {
                return RockwellParamManager.RockwellOptions.AssemblyMode;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.AssemblyMode != value)
                {
                    // The option is written before SetStatusAssemblies runs, because that method
                    // reads the stored mode to pick the status choices.
                    RockwellParamManager.RockwellOptions.AssemblyMode = value;
                    SetStatusAssemblies();
                    OnPropertyChanged("AssemblyMode");
                }
            }
        }

        /// <summary>
        /// Fixed mode offers only Disabled and Global status assemblies; every other mode offers
        /// all three.
        /// </summary>
        private void SetStatusAssemblies()
        {
            if (RockwellParamManager.RockwellOptions.AssemblyMode == RockwellIOAssemblyModes.Fixed)
            {
                SetStatusAssembliesNoneAndGlobal();
                return;
            }
            SetStatusAssembliesAllOptions();
        }

        public RockwellDatatypesFixed DataTypeFixed
        {
            get
            {
                return RockwellParamManager.RockwellOptions.DataTypeFixed;
            }
            set
            {
                // Setting the same type again leaves the chosen sizes untouched instead of
                // resetting them.
                if (value == RockwellParamManager.RockwellOptions.DataTypeFixed)
                    return;
                RockwellParamManager.RockwellOptions.DataTypeFixed = value;
                // The size lists must be replaced before SetDefaultAssemblySize reads their first
                // entries. For example, switching to DINT yields 64 and 64 bytes, and switching to
                // SINT yields 16 and 16.
                SetAssemblySizes();
                SetDefaultAssemblySize();
            }
        }

        private void SetAssemblySizes()
        {
            switch (RockwellParamManager.RockwellOptions.DataTypeFixed)
            {
                case RockwellDatatypesFixed.DINT:
                    SetAssemblySizesDInt();
                    break;
                case RockwellDatatypesFixed.SINT:
                    SetAssemblySizesSInt();
                    break;
                // The enum's default value is neither SINT nor DINT, because duplicate case labels
                // would not compile, so it leaves the lists as they are.
                case default(RockwellDatatypesFixed):
                    break;
                // Any value other than the three cases above throws.
                default:
                    throw new InvalidOperationException("invalid datatype");
            }
        }

        private void SetDefaultAssemblySize()
        {
            // Selects the smallest offered size for input and output alike.
            InputAssemblySize = InputAssemblySizes[0].Item1;
            OnPropertyChanged("InputAssemblySize");
            OutputAssemblySize = OutputAssemblySizes[0].Item1;
            OnPropertyChanged("OutputAssemblySize");
        }

        public int InputAssemblySize
        {
            get
            {
                return RockwellParamManager.RockwellOptions.InputAssemblySize;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.InputAssemblySize != value)
                {
                    RockwellParamManager.RockwellOptions.InputAssemblySize = value;
                    OnPropertyChanged("InputAssemblySize");
                }
            }
        }

        public int OutputAssemblySize
        {
            get
            {
                return RockwellParamManager.RockwellOptions.OutputAssemblySize;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.OutputAssemblySize != value)
                {
                    RockwellParamManager.RockwellOptions.OutputAssemblySize = value;
                    OnPropertyChanged("OutputAssemblySize");
                }
            }
        }

        public RockwellConfigurationAssembly ConfigurationAssembly
        {
            get
            {
                return RockwellParamManager.RockwellOptions.ConfigurationAssembly;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.ConfigurationAssembly != value)
                {
                    RockwellParamManager.RockwellOptions.ConfigurationAssembly = value;
                    OnPropertyChanged("ConfigurationAssembly");
                }
            }
        }

        public string SelectedConfigurationModules
        {
            get
            {
                return RockwellParamManager.RockwellOptions.SelectedConfigurationModules;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.SelectedConfigurationModules != value)
                {
                    RockwellParamManager.RockwellOptions.SelectedConfigurationModules = value;
                    OnPropertyChanged("SelectedConfigurationModules");
                }
            }
        }

        public RockwellStatusAssembly StatusAssembly
        {
            get
            {
                return RockwellParamManager.RockwellOptions.StatusAssembly;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.StatusAssembly != value)
                {
                    RockwellParamManager.RockwellOptions.StatusAssembly = value;
                    OnPropertyChanged("StatusAssembly");
                }
            }
        }

        public bool WebServerEnable
        {
            get
            {
                return RockwellParamManager.RockwellOptions.WebServerEnable;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.WebServerEnable != value)
                {
                    RockwellParamManager.RockwellOptions.WebServerEnable = value;
                    OnPropertyChanged("WebServerEnable");
                }
            }
        }

        public bool WebServerWriteAccess
        {
            get
            {
                return RockwellParamManager.RockwellOptions.WebServerWriteAccess;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.WebServerWriteAccess != value)
                {
                    RockwellParamManager.RockwellOptions.WebServerWriteAccess = value;
                    OnPropertyChanged("WebServerWriteAccess");
                }
            }
        }

        public bool SnmpEnable
        {
            get
            {
                return RockwellParamManager.RockwellOptions.SnmpEnable;
            }
            set
            {
                if (RockwellParamManager.RockwellOptions.SnmpEnable != value)
                {
                    RockwellParamManager.RockwellOptions.SnmpEnable = value;
                    OnPropertyChanged("SnmpEnable");
                }
            }
        }

        /// <summary>
        /// These choice lists are rebuilt by InitForm and the Set... helpers, not by the bound
        /// view.
        /// </summary>
        public List<Tuple<RockwellIOAssemblyModes, string>> AssemblyModes { get; set; }

        public List<Tuple<RockwellDatatypesFixed, string>> DataTypesFixed { get; set; }

        public List<Tuple<int, string>> InputAssemblySizes { get; set; }

        public List<Tuple<int, string>> OutputAssemblySizes { get; set; }

        public List<Tuple<RockwellConfigurationAssembly, string>> ConfigurationAssemblies { get; set; }

        public List<Tuple<RockwellStatusAssembly, string>> StatusAssemblies { get; set; }

        /// <summary>
        /// Text of the status assembly used as default for the current mode, refreshed together
        /// with StatusAssemblies.
        /// </summary>
        public string DefaultStatusAssemblyText { get; set; }

        /// <summary>
        /// Takes a string key naming the field to reset; see SetDefaultParameter.
        /// </summary>
        public RelayCommand SetDefault { get; }

        public ILazyRequest<IComponentManager> ComponentManager { get; set; }
        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
        public ILazyRequest<IApAddressManager> ApAddressManager { get; set; }

        public RockwellParamViewModel()
        {
            SetDefault = new RelayCommand(SetDefaultParameter);
        }

        public string Result
        {
            get
            {
                return _result;
            }
            private set
            {
                if (value == _result) return;
                _result = value;
                OnPropertyChanged("Result");
            }
        }

        /// <summary>
        /// Expects ComponentManager, ApMasterComponentManager, ApAddressManager and
        /// RockwellParamManager to be set beforehand, since all of them are used here or in
        /// InitForm.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            // New AP addresses change which modules can be listed, so the module list is rebuilt
            // on that event.
            ApAddressManager.Value.ApAddressesAssigned += ApAddressesAssigned;
            // Watches the component so that a rename updates the default export name;
            // DisposeManaged removes the same handler.
            EventHelper.AddHandler<IItemBase, string>(((IRemoteNotifyPropertyChanged<IItemBase>)ComponentManager.Value.ComponentDataService.Component).PropertyChanged, new EventHandler<string>(OnComponentPropertyChanged));

            InitForm();
        }

        private void OnComponentPropertyChanged(object sender, string propertyName)
        {
            // Only the Name property matters here; every other change is ignored.
            if (propertyName != "Name")
                return;
            // The default name follows the component's current name, and the two computed texts
            // that depend on it are notified.
            RockwellParamManager.RockwellOptions.SetDefaultName(ComponentManager.Value.ComponentDataService.Component.Name.Value);
            OnPropertyChanged("DefaultName");
            OnPropertyChanged("NameDescription");
        }

        /// <summary>
        /// The lists must be in place before the size and status helpers run, because those helpers
        /// read the stored options.
        /// </summary>
        private void InitForm()
        {
            AssemblyModes = new List<Tuple<RockwellIOAssemblyModes, string>>
            {
                new Tuple<RockwellIOAssemblyModes, string>(RockwellIOAssemblyModes.ExactNested, _ioAssemblyModeNames[0]),
                new Tuple<RockwellIOAssemblyModes, string>(RockwellIOAssemblyModes.BestFitting, _ioAssemblyModeNames[1]),
                new Tuple<RockwellIOAssemblyModes, string>(RockwellIOAssemblyModes.Fixed, _ioAssemblyModeNames[2])
            };

            DataTypesFixed = new List<Tuple<RockwellDatatypesFixed, string>>
            {
                new Tuple<RockwellDatatypesFixed, string>(RockwellDatatypesFixed.SINT, _dataTypesFixed[0]),
                new Tuple<RockwellDatatypesFixed, string>(RockwellDatatypesFixed.DINT, _dataTypesFixed[1])
            };

            // Builds the size lists for the stored data type without resetting the stored sizes,
            // so saved values survive.
            SetAssemblySizes();

            ConfigurationAssemblies = new List<Tuple<RockwellConfigurationAssembly, string>>
            {
                new Tuple<RockwellConfigurationAssembly, string>(RockwellConfigurationAssembly.Disabled, _configurationAssembly[0]),
                new Tuple<RockwellConfigurationAssembly, string>(RockwellConfigurationAssembly.CompleteSystem, _configurationAssembly[1]),
                new Tuple<RockwellConfigurationAssembly, string>(RockwellConfigurationAssembly.ModuleSpecific, _configurationAssembly[2])
            };

            // Picks the status choices from the stored assembly mode.
            SetStatusAssemblies();
            RefreshModules();
        }

        /// <summary>
        /// Rebuilds the module check list from the component graph and marks the modules whose AP
        /// address is stored as selected.
        /// </summary>
        private void RefreshModules()
        {
            // Old items are disposed first so their change tracking stops before new items are
            // added.
            ClearModules();

            // Splits the stored text into addresses. For example, "3,,7" gives 3 and 7, because
            // empty parts are skipped, and a null text gives no addresses.
            var selectedApAddresses = SelectedConfigurationModules?.Split(',').Where(x => !string.IsNullOrEmpty(x)).Select(int.Parse) ?? Array.Empty<int>();

            foreach (var component in ListComponents())
            {
                foreach (var engComponent in component.EngineeringComponents.Items)
                {
                    // Engineering components without an AP address are not listed.
                    engComponent.ExportData().TryGetApAddress(out var apAddress);
                    if (!apAddress.HasValue)
                        continue;

                    var moduleItem = CreateModuleListBoxItem(component, engComponent, apAddress.Value, selectedApAddresses);
                    // Items are created on the current thread but added to the bound collection on
                    // the main thread.
                    ApplicationDispatcher.InvokeOnMainThread(() => Modules.Add(moduleItem));
                }
            }
        }

        private ModuleListBoxItem CreateModuleListBoxItem(IComponent component, IEngineeringComponent engComponent, ushort apAddress, IEnumerable<int> selectedApAddresses)
        {
            var moduleItem = new ModuleListBoxItem(component, engComponent, apAddress);
            // IsSelected is set before the handler is attached, so restoring the stored selection
            // does not rewrite SelectedConfigurationModules.
            moduleItem.IsSelected = selectedApAddresses.Contains(apAddress);
            moduleItem.PropertyChanged += ModuleItemIsSelected_PropertyChanged;
            // Tracking starts only after the item is fully set up.
            moduleItem.StartTrackingChanges();
            return moduleItem;
        }

        private void ClearModules()
        {
            DisposeModules();
            // Disposal happens right away, while the collection itself is cleared on the main
            // thread.
            ApplicationDispatcher.InvokeOnMainThread(() => Modules.Clear());
        }

        private void DisposeModules()
        {
            foreach (var module in Modules)
                module.Dispose();
        }

        /// <summary>
        /// Returns the components reached from the AP master over AP connections, or the AP
        /// master's component alone when that graph holds none.
        /// </summary>
        private IEnumerable<IComponent> ListComponents()
        {
            var componentId = ApMasterComponentManager.Value.ApMasterEngineeringComponent.Component.Id;
            var graph = ComponentManager.Value.ComponentDataService.ComponentGraph.GetFilteredGraph(componentId, ConnectionTypes.ApConnectionTypeId);
            // Materialized once so that Any and the returned sequence see the same components.
            var components = graph.Components.ToArray();
            return components.Any() ? components : new[] { ApMasterComponentManager.Value.ApMasterEngineeringComponent.Component };
        }

        /// <summary>
        /// Keeps the stored address text in step with a checked or unchecked module.
        /// </summary>
        private void ModuleItemIsSelected_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ModuleListBoxItem.IsSelected) && sender is ModuleListBoxItem module)
            {
                // Re-parses the stored text each time, using the same rules as RefreshModules, so
                // it serves as the only source of selected addresses.
                var currentItems = SelectedConfigurationModules?.Split(',').Where(x => !string.IsNullOrEmpty(x)).Select(int.Parse).ToList() ?? new List<int>();

                if (module.IsSelected)
                    currentItems.Add(module.ApAddress);
                else
                    currentItems.Remove(module.ApAddress);

                // Sorting gives a stable text whatever the click order. For example, "2,9" plus a
                // newly checked 5 becomes "2,5,9", and unchecking 9 then gives "2,5".
                currentItems.Sort();

                // Goes through the property setter so that the option is stored and the view is
                // notified.
                SelectedConfigurationModules = string.Join(",", currentItems);
            }
        }

        /// <summary>
        /// Replaces both size lists with the DINT variants, whose largest entries differ.
        /// </summary>
        private void SetAssemblySizesDInt()
        {
            InputAssemblySizes = _dIntInputAssemblySizes;
            OnPropertyChanged("InputAssemblySizes");
            OutputAssemblySizes = _dIntOutputAssemblySizes;
            OnPropertyChanged("OutputAssemblySizes");
        }

        /// <summary>
        /// Input and output share one list here.
        /// </summary>
        private void SetAssemblySizesSInt()
        {
            InputAssemblySizes = _sIntAssemblySizes;
            OnPropertyChanged("InputAssemblySizes");
            OutputAssemblySizes = _sIntAssemblySizes;
            OnPropertyChanged("OutputAssemblySizes");
        }

        /// <summary>
        /// A stored GlobalAndModuleSpecific is not offered in this list, so it is replaced by the
        /// manager's default status assembly.
        /// </summary>
        private void SetStatusAssembliesNoneAndGlobal()
        {
            StatusAssemblies = new List<Tuple<RockwellStatusAssembly, string>>
            {
                new Tuple<RockwellStatusAssembly, string>(RockwellStatusAssembly.Disabled, _statusAssembly[0]),
                new Tuple<RockwellStatusAssembly, string>(RockwellStatusAssembly.Global, _statusAssembly[1])
            };

            if (StatusAssembly == RockwellStatusAssembly.GlobalAndModuleSpecific)
            {
                StatusAssembly = RockwellParamManager.RockwellOptions.GetDefaultStatusAssembly();
                OnPropertyChanged("StatusAssembly");
            }
            // This text and the list are notified after the possible reset of StatusAssembly.
            DefaultStatusAssemblyText = LocalizedTexts.RockwellExportUiStatusAssemblyGlobal;
            OnPropertyChanged("StatusAssemblies");
            OnPropertyChanged("DefaultStatusAssemblyText");
        }

        /// <summary>
        /// Offers all three status assemblies and keeps the current choice, since every value is
        /// valid in this list.
        /// </summary>
        private void SetStatusAssembliesAllOptions()
        {
            StatusAssemblies = new List<Tuple<RockwellStatusAssembly, string>>
            {
                new Tuple<RockwellStatusAssembly, string>(RockwellStatusAssembly.Disabled, _statusAssembly[0]),
                new Tuple<RockwellStatusAssembly, string>(RockwellStatusAssembly.Global, _statusAssembly[1]),
                new Tuple<RockwellStatusAssembly, string>(RockwellStatusAssembly.GlobalAndModuleSpecific, _statusAssembly[2])
            };

            DefaultStatusAssemblyText = LocalizedTexts.RockwellExportUiStatusAssemblyGlobalAndModule;
            OnPropertyChanged("StatusAssemblies");
            // Raised so the view reselects the stored value inside the newly built list.
            OnPropertyChanged("StatusAssembly");
            OnPropertyChanged("DefaultStatusAssemblyText");
        }

        /// <summary>
        /// Resets one field to its default, chosen by string key. Unknown keys and non-string
        /// parameters do nothing.
        /// </summary>
        private void SetDefaultParameter(object parameter)
        {
            if (!(parameter is string))
                return;
            // Each reset goes through the property setter, so the side effects apply; resetting
            // IOAssembly, for example, also rebuilds the status choices.
            if (parameter.Equals("RockwellName"))
                RockwellName = RockwellParamManager.RockwellOptions.DefaultName;
            else if (parameter.Equals("IOAssembly"))
                AssemblyMode = RockwellParamManager.RockwellOptions.GetDefaultAssemblyMode();
            else if (parameter.Equals("ConfigurationAssembly"))
                ConfigurationAssembly = RockwellParamManager.RockwellOptions.GetDefaultConfigurationAssembly();
            else if (parameter.Equals("StatusAssembly"))
                StatusAssembly = RockwellParamManager.RockwellOptions.GetDefaultStatusAssembly();
        }

        /// <summary>
        /// Triggered whenever AP addresses are assigned, so modules that now have an address appear
        /// in the list.
        /// </summary>
        private void ApAddressesAssigned(object sender, EventArgs e)
        {
            RefreshModules();
        }

        /// <summary>
        /// Mirrors Initialize by removing both subscriptions, then disposes the module items still
        /// in the list.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            ApAddressManager.Value.ApAddressesAssigned -= ApAddressesAssigned;
            // The handler passed here must match the one added in Initialize for the removal to
            // take effect.
            EventHelper.RemoveHandler<IItemBase, string>(((IRemoteNotifyPropertyChanged<IItemBase>)ComponentManager.Value.ComponentDataService.Component).PropertyChanged, new EventHandler<string>(OnComponentPropertyChanged));
            DisposeModules();
        }
    }
}
