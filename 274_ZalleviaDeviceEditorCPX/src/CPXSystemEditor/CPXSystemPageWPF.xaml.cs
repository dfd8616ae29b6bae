/*
 * A WPF user control shows the CPX system settings. It titles itself CPX or CPX-E from the bus
 * master and hands the shared environment to its parameter views and dialogs. It builds one CBus
 * sync row whose combo box view model mirrors environment.CBusSyncActive both ways: environment
 * changes push the selected index into the view model, and a user selection writes the bool back.
 * Each direction detaches the opposite handler while it writes, so the two updates cannot echo
 * into each other. The row is visible only for a CPX-E master module, and this is rechecked on
 * every CBusMasterChanged event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.CPX.IniParser;
using Zallevia.SimplePropertyGrid;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    /// <summary>
    ///     Interaktionslogik für CPXSystemPageWPF.xaml
    /// </summary>
    public partial class CPXSystemPageWPF : UserControl
    {
        private readonly CPXMasterEnvironment environment;
        /// <summary>
        /// Set only while Reload runs, so a nested Reload call returns at once.
        /// </summary>
        private bool _reloading;
        /// <summary>
        /// Created by AddCBusSyncParamGroup, and UpdateCBusSyncParameters expects it to exist.
        /// </summary>
        private ComboBoxEditorVM _cbusSyncStateEditorVm;

        public CPXSystemPageWPF(CPXMasterEnvironment environment)
        {
            InitializeComponent();
            this.environment = environment;
            // This one flag selects the title, the slogan and whether the order code section is
            // shown.
            var isCpx = environment.SystemSettings.CBusMaster.IsCPXModule;
            Title.Text = isCpx ? "CPX" : "CPX-E";
            TitleDescription.Text = isCpx
                ? DeviceEditorCPX.Resources.PluginStrings.CPX_system_slogan
                : DeviceEditorCPX.Resources.PluginStrings.CPX_E_system_slogan;
            if (!isCpx)
            {
                brOrderCode.Visibility = Visibility.Collapsed;
            }

            systemParameterView.SystemSettings = environment.SystemSettings;
            traceParameterView.SystemSettings = environment.SystemSettings;

            // CBus sync parameters
            AddCBusSyncParamGroup();
            // Both handlers are attached after AddCBusSyncParamGroup, so a CBusSyncActive change
            // can never reach UpdateCBusSyncParameters before the view model exists.
            environment.SystemSettings.CBusMasterChanged += SystemSettingsOnCBusMasterChanged;
            environment.PropertyChanged += EnvironmentOnPropertyChanged;
            orderCodeDialogWPF.SetEnvironment(environment.OrderCodesSystem, environment.DeviceObject);
            scanDialogWPF.SetEnvironment(environment.ScanSystem, environment.CIConnection, environment.DeviceObject);
            SetCBusSyncGroupVisibility(HasCBusSyncSettings);
        }

        /// <summary>
        /// Each link of the chain is null-checked, and the result is true only when the bus master
        /// is both a master module and a CPX-E module.
        /// </summary>
        public bool HasCBusSyncSettings => environment != null 
            && environment.SystemSettings != null 
            && environment.SystemSettings.CBusMaster != null
            && environment.SystemSettings.CBusMaster.IsMasterModule 
            && environment.SystemSettings.CBusMaster.IsCPXEModule;

        public void Reload()
        {
            // Does nothing for setups without CBus sync settings, even though the row's view model
            // exists in every case.
            if(_reloading || !HasCBusSyncSettings)
            {
                return;
            }
            _reloading = true;
            UpdateCBusSyncParameters();
            _reloading = false;
        }

        private void EnvironmentOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only CBusSyncActive is mirrored, and other environment properties are ignored.
            if (e.PropertyName == nameof(environment.CBusSyncActive))
            {
                UpdateCBusSyncParameters();
            }
        }

        private void SetCBusSyncGroupVisibility(bool show)
        {
            cbusPropGrid.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        }

        private void AddCBusSyncParamGroup()
        {
            sectionCbusSync.Items.Clear();
            // The two indices 0 and 1 line up with the bool conversions used below: false is 0
            // (Inactive) and true is 1 (Active).
            var valueTexts = new List<CPXIniParamTextEntry>
            {
                new CPXIniParamTextEntry(0, new CPXIniText { { "de", "Inaktiv"}, { "gb", "Inactive" } } ),
                new CPXIniParamTextEntry(1, new CPXIniText { { "de", "Aktiv"}, { "gb", "Active" } } )
            };
            _cbusSyncStateEditorVm = new ComboBoxEditorVM(valueTexts);

            _cbusSyncStateEditorVm.PropertyChanged += SyncParameterChanged;
            var selectionControl = new ComboBoxEditor(_cbusSyncStateEditorVm);
            var textControl = new PropertyViewer
            {
                PropertyName = DeviceEditorCPX.Resources.PluginStrings.CBusSyncParameterName,
                PropertyValue = selectionControl
            };
            sectionCbusSync.Items.Add(textControl);

            UpdateCBusSyncParameters();
        }

        private void UpdateCBusSyncParameters()
        {
            // Detached while the index is set from the environment, so SyncParameterChanged does
            // not write the same value straight back.
            _cbusSyncStateEditorVm.PropertyChanged -= SyncParameterChanged;
            // Convert.ToUInt16(bool) yields 0 or 1, so CBusSyncActive true selects entry 1,
            // "Active".
            _cbusSyncStateEditorVm.SelectedIndex = Convert.ToUInt16(environment.CBusSyncActive);
            _cbusSyncStateEditorVm.PropertyChanged += SyncParameterChanged;
        }

        private void SyncParameterChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            var vm = sender as ComboBoxEditorVM;
            if (vm == null)
            {
                return;
            }
            // The view model's SelectedIndex setter raises only SelectedItem, so both names are
            // accepted here.
            if(e.PropertyName == nameof(vm.SelectedIndex) || e.PropertyName == nameof(vm.SelectedItem))
            {
                environment.PropertyChanged -= EnvironmentOnPropertyChanged;
                // Convert.ToBoolean treats any nonzero index as true, so index 1 gives true and
                // index 0 gives false.
                environment.CBusSyncActive = Convert.ToBoolean(vm.SelectedIndex);
                environment.PropertyChanged += EnvironmentOnPropertyChanged;
            }
        }

        private void SystemSettingsOnCBusMasterChanged(object sender, EventArgs eventArgs)
        {
            SetCBusSyncGroupVisibility(HasCBusSyncSettings);
        }

        private void btnWrite_Click(object sender, RoutedEventArgs e)
        {
            environment.WriteModuleData();
        }

        private void btnRead_Click(object sender, RoutedEventArgs e)
        {
            environment.ReadModuleData();
        }

        private void btnResetSettings_Click(object sender, RoutedEventArgs e)
        {
            environment.SystemSettings.ResetParameters();
        }
    }

    /// <summary>
    /// The selection is stored as an entry's Index value, not as a position in the list.
    /// </summary>
    internal class ComboBoxEditorVM : ViewModelBase, IComboBoxEditorVM
    {
        private readonly List<CPXIniParamTextEntry> _valueTexts;
        private uint _selectedIndex;

        public ComboBoxEditorVM(List<CPXIniParamTextEntry> valueTexts)
        {
            _valueTexts = valueTexts;
            // _selectedIndex already starts at 0, so this call returns early and raises no
            // notification.
            SelectedIndex = 0;
        }

        #region IComboBoxEditorVM

        public System.Collections.IEnumerable Items => _valueTexts;

        public object SelectedItem
        {
            get
            {
                // Matches on the entry's Index, and yields null when no entry carries the current
                // index.
                return _valueTexts.FirstOrDefault(i => i.Index == SelectedIndex);
            }

            set
            {
                // Unlike the SelectedIndex setter, this one notifies even when the index does not
                // change.
                _selectedIndex = (value as CPXIniParamTextEntry).Index;
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        public uint SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }

            set
            {
                if (_selectedIndex == value)
                {
                    return;
                }

                _selectedIndex = value;
                // Only SelectedItem is announced, and listeners that watch SelectedIndex rely on
                // that name.
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        #endregion IComboBoxEditorVM
    }

    /// <summary>
    /// DisplayText always reflects EditText, so both names are raised together when the text
    /// changes.
    /// </summary>
    internal class TextBoxEditorVM : ViewModelBase, ITextBoxEditorVM
    {
        #region ITextBoxEditorVM

        private string _editText;

        public string DisplayText => EditText;

        public string EditText
        {
            get
            {
                return _editText;
            }

            set
            {
                if (_editText == value)
                {
                    return;
                }

                _editText = value;
                OnPropertyChanged(nameof(EditText));
                OnPropertyChanged(nameof(DisplayText));
            }
        }

        #endregion
    }
}
