/*
 * Hosts a WPF system configuration page inside a WinForms editor page for one CPX master device
 * and keeps its C-Bus sync setting in step with the shared environment. The WinForms page
 * registers itself in a public static map keyed by the device object's GUID. It forwards scan
 * requests to the WPF page's scan view model and asks the WPF page to reload on every paint. The
 * WPF page shows a two-entry Inactive/Active combo box backed by ComboBoxEditorVM and syncs it
 * with environment.CBusSyncActive in both directions, detaching the opposite handler while writing
 * so a change does not bounce back. The read, write and reset buttons call straight into the
 * environment.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.DeviceEditor;
using _3S.CoDeSys.DeviceObject;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.SimplePropertyGrid;

namespace Zallevia.DeviceEditorCPX.CPXSystemEditor
{
    public class CPXSystemConfigurationPage : UserControl, IEditorPage, IEditorPageAppearance
    {
        /// <summary>
        /// Holds one entry per device object GUID. Each constructor replaces any earlier entry for
        /// its device, and Dispose removes only entries that still point at the disposing page.
        /// </summary>
        public static Dictionary<System.Guid, CPXSystemConfigurationPage> Instances = new Dictionary<System.Guid, CPXSystemConfigurationPage>();

        
        /// <summary>
        /// Created once in the constructor and hosted as the ElementHost child; every other member
        /// reaches the WPF content through it.
        /// </summary>
        private readonly CPXSystemPageWPF _cpxSystemPageWPF;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        public CPXSystemConfigurationPage(CPXMasterEnvironment environment)
        {
            InitializeComponent();
            _cpxSystemPageWPF = new CPXSystemPageWPF(environment);
            elementHost1.Child = _cpxSystemPageWPF;

            // Removing first lets the following Add succeed when a page for the same device is
            // already registered, since Dictionary.Add throws on a duplicate key; the newest page
            // wins.
            Instances.Remove(environment.DeviceObject.MetaObject.ObjectGuid);
            Instances.Add(environment.DeviceObject.MetaObject.ObjectGuid, this);
        }

        public void ScanSystem(bool applyScanInstantly = true)
        {
            if (_cpxSystemPageWPF != null)
            {
                // Checks the scan toggle in the WPF page, then starts the scan through the view
                // model that the page constructor set as scanDialogWPF's DataContext, passing
                // applyScanInstantly through unchanged.
                _cpxSystemPageWPF.brSystemScan.IsChecked = true;
                ((ScanDialogViewModel)_cpxSystemPageWPF.scanDialogWPF.DataContext).Scan(applyScanInstantly);
            }
        }

        

        #region Implementation of IEditorPage

        /// <summary> Return the control of the page </summary>
        public Control Control { get { return this; } }
        /// <summary> Return the icon of the page </summary>
        public Icon Icon { get { return null; } }
        /// <summary> Return the Pagename, the Name will be displayed in the PageSelector </summary>
        public string PageName { get { return Resources.PluginStrings.CPXModuleConfigurationPage; } }
        /// <summary> Return the unique identifier of the page </summary>
        public string PageIdentifier { get { return "CPXSystemConfigPage"; } }

        #endregion // Implementation of IEditorPage

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            SuspendLayout();
            // Runs on every paint. CPXSystemPageWPF.Reload returns at once unless the C-Bus sync
            // group applies, and its re-entry flag stops a nested reload.
            _cpxSystemPageWPF.Reload();
            ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // ToList snapshots the matches so removing from Instances does not break the
                // enumeration. Matching on the value leaves a newer page registered under the same
                // GUID in place.
                foreach (var entry in Instances.Where(p => p.Value == this).ToList())
                {
                    Instances.Remove(entry.Key);
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CPXSystemConfigurationPage));
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            resources.ApplyResources(this.elementHost1, "elementHost1");
            this.elementHost1.BackColor = Color.Transparent;
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // CPXSystemConfigurationPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.elementHost1);
            this.DoubleBuffered = true;
            this.Name = "CPXSystemConfigurationPage";
            this.ResumeLayout(false);
        }
    }

    public partial class CPXSystemPageWPF : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        private readonly CPXMasterEnvironment environment;
        /// <summary>
        /// Set only while Reload pushes the environment value into the combo box, so a second
        /// Reload reached during that update returns instead of recursing.
        /// </summary>
        private bool _reloading = false;
        /// <summary>
        /// Created by AddCBusSyncParamGroup during construction; UpdateCBusSyncParameters and
        /// SyncParameterChanged both rely on it existing.
        /// </summary>
        private ComboBoxEditorVM _cbusSyncStateEditorVm;
        private readonly ScanDialogViewModel _scanDialogViewModel;

        public CPXSystemPageWPF(CPXMasterEnvironment environment)
        {
            ThemeLoader.ThemeLoaderService.LoadZalleviaThemeDlls(this, InitializeComponent);
            this.environment = environment;

            bool isCpxModule = environment.SystemSettings.CBusMaster.IsCPXModule; //false for CPX-E
            Title.Text = isCpxModule ? "CPX" : "CPX-E";
            TitleDescription.Text = isCpxModule ? Zallevia.DeviceEditorCPX.Resources.PluginStrings.CPX_system_slogan : Zallevia.DeviceEditorCPX.Resources.PluginStrings.CPX_E_system_slogan;
            if (!isCpxModule)
            {
                // The order code section is shown only for CPX modules.
                brOrderCode.Visibility = System.Windows.Visibility.Collapsed;
            }
            systemParameterView.SystemSettings = environment.SystemSettings;
            traceParameterView.SystemSettings = environment.SystemSettings;

            // The combo box view model has to exist before the environment handlers are attached,
            // because EnvironmentOnPropertyChanged calls UpdateCBusSyncParameters, which uses it.
            AddCBusSyncParamGroup();
            environment.SystemSettings.CBusMasterChanged += SystemSettingsOnCBusMasterChanged;
            environment.PropertyChanged += EnvironmentOnPropertyChanged;

            orderCodeDialogWPF.SetEnvironment(environment.OrderCodesSystem, (IDeviceObject)environment.DeviceObject);
            // The scan view model shares environment.ScanSystem with its graphic and text views.
            // The graphic view is read-only with a zoom slider, and the text view hides its
            // diagnosis, input and output columns.
            _scanDialogViewModel = new ScanDialogViewModel(environment.ScanSystem, environment.CIConnection, environment.DeviceObject)
            {
                SystemViewGraphicViewModel = new Zallevia.CPX.Control.ViewModel.SystemViewGraphicViewModel(environment.ScanSystem)
                {
                    ShowZoomSlider = true, IsReadOnly=true
                },
                SystemViewTextViewModel = new Zallevia.CPX.Control.ViewModel.SystemViewTextViewModel(environment.ScanSystem)
                {
                    ShowDiagnosisColumn = false, ShowInputsColumn = false, ShowOutputsColumn = false
                }
            };

            scanDialogWPF.DataContext = _scanDialogViewModel;

            // The sync group is built for every device; only its visibility depends on the current
            // C-Bus master, and SystemSettingsOnCBusMasterChanged reapplies it when the master
            // changes.
            SetCBusSyncGroupVisibility(HasCBusSyncSettings);
        }

        public bool HasCBusSyncSettings
        {
            get
            {
                // A null anywhere in the environment chain yields false instead of throwing.
                // Otherwise the result is true only for a module that is both the master module
                // and a CPX-E module.
                if (environment == null || environment.SystemSettings == null || environment.SystemSettings.CBusMaster == null)
                {
                    return false;
                }
                return environment.SystemSettings.CBusMaster.IsMasterModule && environment.SystemSettings.CBusMaster.IsCPXEModule;
            }
        }

        public void Reload()
        {
            if (_reloading || !HasCBusSyncSettings)
            {
                return;
            }
            _reloading = true;
            UpdateCBusSyncParameters();
            _reloading = false;
        }

        private void EnvironmentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only CBusSyncActive changes refresh the combo box; this handler ignores other
            // environment properties.
            if (e.PropertyName == nameof(environment.CBusSyncActive))
            {
                UpdateCBusSyncParameters();
            }
        }

        private void SetCBusSyncGroupVisibility(bool show)
        {
            cbusPropGrid.Visibility = show ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        private void AddCBusSyncParamGroup()
        {
            // Clearing first keeps the section to a single row if this runs again.
            sectionCbusSync.Items.Clear();

            // The entry indexes make the bool round trip work. Index 0 is Inactive (false) and
            // index 1 is Active (true), which matches Convert.ToUInt16 in UpdateCBusSyncParameters
            // and Convert.ToBoolean in SyncParameterChanged.
            var cbusSyncStateTexts = new List<Zallevia.CPX.IniParser.CPXIniParamTextEntry>()
            {
                new Zallevia.CPX.IniParser.CPXIniParamTextEntry(0, new Zallevia.CPX.IniParser.CPXIniText()
                {
                    {"de", "Inaktiv" },
                    {"gb", "Inactive" },
                }),
                new Zallevia.CPX.IniParser.CPXIniParamTextEntry(1, new Zallevia.CPX.IniParser.CPXIniText()
                {
                    {"de", "Aktiv" },
                    {"gb", "Active" },
                }),
            };

            _cbusSyncStateEditorVm = new ComboBoxEditorVM(cbusSyncStateTexts);
            _cbusSyncStateEditorVm.PropertyChanged += SyncParameterChanged;
            ComboBoxEditor cbusSyncEditor = new ComboBoxEditor(_cbusSyncStateEditorVm);
            PropertyViewer cbusSyncViewer = new PropertyViewer()
            {
                PropertyName = Zallevia.DeviceEditorCPX.Resources.PluginStrings.CBusSyncParameterName,
                PropertyValue = cbusSyncEditor
            };
            sectionCbusSync.Items.Add(cbusSyncViewer);
            // Loads the current environment value so the combo box does not stay on its initial
            // index 0.
            UpdateCBusSyncParameters();
        }

        private void UpdateCBusSyncParameters()
        {
            // The change handler is detached while the value is written, so pushing the
            // environment value into the combo box is not written back to the environment. For
            // example, CBusSyncActive true converts to index 1 and selects Active.
            _cbusSyncStateEditorVm.PropertyChanged -= SyncParameterChanged;
            _cbusSyncStateEditorVm.SelectedIndex = System.Convert.ToUInt16(environment.CBusSyncActive);
            _cbusSyncStateEditorVm.PropertyChanged += SyncParameterChanged;
        }

        private void SyncParameterChanged(object sender, PropertyChangedEventArgs e)
        {
            ComboBoxEditorVM vm = sender as ComboBoxEditorVM;
            if (vm == null)
            {
                return;
            }
            // The SelectedIndex setter raises the SelectedItem notification, so both names are
            // accepted here.
            if ((e.PropertyName == nameof(vm.SelectedIndex)) || (e.PropertyName == nameof(vm.SelectedItem)))
            {
                environment.PropertyChanged -= EnvironmentOnPropertyChanged;
                // Any nonzero index becomes true, so index 1 sets CBusSyncActive true and index 0
                // sets it false. The environment handler is detached around the write so the
                // change does not loop back into UpdateCBusSyncParameters.
                environment.CBusSyncActive = System.Convert.ToBoolean(vm.SelectedIndex);
                environment.PropertyChanged += EnvironmentOnPropertyChanged;
            }
        }

        private void SystemSettingsOnCBusMasterChanged(object sender, System.EventArgs eventArgs)
        {
            SetCBusSyncGroupVisibility(HasCBusSyncSettings);
        }

        private void btnWrite_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            environment.WriteModuleData();
        }

        private void btnRead_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            environment.ReadModuleData();
        }

        private void btnResetSettings_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            environment.SystemSettings.ResetParameters();
        }
    }

    /// <summary>
    /// A minimal combo box model over a fixed list of indexed text entries. The selection is kept
    /// as the entry's Index value, not as a position in the list.
    /// </summary>
    internal class ComboBoxEditorVM : Zallevia.CPX.Control.ViewModel.ViewModelBase, IComboBoxEditorVM
    {
        private readonly List<Zallevia.CPX.IniParser.CPXIniParamTextEntry> _valueTexts;

        private uint _selectedIndex;

        public ComboBoxEditorVM(List<Zallevia.CPX.IniParser.CPXIniParamTextEntry> valueTexts)
        {
            _valueTexts = valueTexts;
            // Because _selectedIndex already starts at 0, this assignment stops at the equality
            // check and raises no notification.
            SelectedIndex = 0;
        }

        public System.Collections.IEnumerable Items { get { return _valueTexts; } }
        public object SelectedItem
        {
            // Looks the entry up by its Index and yields null when no entry carries the selected
            // index.
            get { return _valueTexts.FirstOrDefault(i => i.Index == SelectedIndex); }
            set
            {
                // Unlike SelectedIndex, this setter has no equality check, so it raises
                // SelectedItem on every assignment.
                _selectedIndex = (value as Zallevia.CPX.IniParser.CPXIniParamTextEntry).Index;
                OnPropertyChanged("SelectedItem");
            }
        }

        public uint SelectedIndex
        {
            get { return _selectedIndex; }
            set
            {
                if (_selectedIndex == value)
                {
                    return;
                }
                _selectedIndex = value;
                // Only the SelectedItem name is raised even though the index changed, which is why
                // SyncParameterChanged accepts that name as well.
                OnPropertyChanged("SelectedItem");
            }
        }
    }

    /// <summary>
    /// A text box model holding a single string; DisplayText mirrors EditText.
    /// </summary>
    internal class TextBoxEditorVM : Zallevia.CPX.Control.ViewModel.ViewModelBase, ITextBoxEditorVM
    {
        private string _editText;

        public TextBoxEditorVM()
        {}

        /// <summary>
        /// Returns the edit text for display.
        /// </summary>
        public string DisplayText { get { return EditText; } }
        /// <summary>
        /// The text to show/edit in the textbox - For example, a value 1 to display in a field.
        /// </summary>
        public string EditText
        {
            get { return _editText; }
            set
            {
                if (_editText == value)
                {
                    return;
                }
                _editText = value;
                // DisplayText is read from EditText, so both notifications go out together;
                // assigning an unchanged value raises neither.
                OnPropertyChanged("EditText");
                OnPropertyChanged("DisplayText");
            }
        }
    }
}
