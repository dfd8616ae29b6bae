// The view models hold no WPF types, so they also run where WPF is absent.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Zallevia.CPX.CI;
using Zallevia.CPX.Control.Model;

namespace Zallevia.CPX.Control.ViewModel
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class RelayCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public RelayCommand(Action execute, Func<bool> canExecute = null)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) { return canExecute == null || canExecute(); }

        public void Execute(object parameter) { execute(); }

        public void RaiseCanExecuteChanged() { if (CanExecuteChanged != null) CanExecuteChanged(this, EventArgs.Empty); }
    }

    /// <summary>One module tile of the system view.</summary>
    public class SystemViewEntryViewModel : ViewModelBase
    {
        public SystemViewEntryViewModel(ModuleInstance module)
        {
            Module = module;
        }

        public ModuleInstance Module { get; private set; }
    }

    /// <summary>The system as a table of modules; new modules come from the catalog (drag and drop).</summary>
    public class SystemViewTextViewModel : ViewModelBase
    {
        private object dataGridStyle;

        public SystemViewTextViewModel(CPXSystem cpxSystem)
        {
            CpxSystem = cpxSystem;
        }

        public CPXSystem CpxSystem { get; private set; }
        public bool IsReadOnly { get; set; }
        public bool ShowDiagnosisColumn { get; set; } = true;
        public bool ShowInputsColumn { get; set; } = true;
        public bool ShowOutputsColumn { get; set; } = true;

        /// <summary>The grid style the view found in its resources (a System.Windows.Style).</summary>
        public object DataGridStyle
        {
            get { return dataGridStyle; }
            set { dataGridStyle = value; OnPropertyChanged("DataGridStyle"); }
        }

        /// <summary>
        /// Adds a new instance of the catalog module behind <paramref name="template"/>: after the selected module
        /// when <paramref name="atEnd"/> is false and a module is selected, else at the end. The new module becomes selected.
        /// </summary>
        public ModuleInstance Add(ModuleInstance template, bool atEnd)
        {
            if (IsReadOnly) return null;
            ModuleInstance module = new ModuleInstanceFactory(CpxSystem).CreateInstance(template.CPXIniModule);
            int selected = CpxSystem.SelectedModule == null ? -1 : CpxSystem.Modules.IndexOf(CpxSystem.SelectedModule);
            if (atEnd || selected < 0) CpxSystem.Modules.Add(module);
            else CpxSystem.Modules.Insert(selected + 1, module);
            CpxSystem.SelectedModule = module;
            return module;
        }
    }

    /// <summary>The graphical system view (used by the PLC diagnosis, 086).</summary>
    public class SystemViewGraphicViewModel : ViewModelBase
    {
        public SystemViewGraphicViewModel(CPXSystem cpxSystem)
        {
            CpxSystem = cpxSystem;
            Entries = new ObservableCollection<SystemViewEntryViewModel>(cpxSystem.Modules.Select(m => new SystemViewEntryViewModel(m)));
            cpxSystem.Modules.CollectionChanged += (s, e) =>
            {
                Entries.Clear();
                foreach (ModuleInstance m in cpxSystem.Modules) Entries.Add(new SystemViewEntryViewModel(m));
            };
        }

        public CPXSystem CpxSystem { get; private set; }
        public ObservableCollection<SystemViewEntryViewModel> Entries { get; private set; }
        public bool ShowZoomSlider { get; set; }
        public bool IsReadOnly { get; set; }
    }

    /// <summary>The terminal's trace table: read, refresh, clear.</summary>
    public class TraceViewModel : ViewModelBase
    {
        private readonly Communicator communicator;
        private object dataGridStyle;

        public TraceViewModel(Communicator communicator)
        {
            this.communicator = communicator;
            Entries = new ObservableCollection<TraceEntry>();
            RefreshCommand = new RelayCommand(() => Refresh());
            ClearCommand = new RelayCommand(() => Clear());
        }

        public ObservableCollection<TraceEntry> Entries { get; private set; }
        private bool autoRefresh;

        /// <summary>Switching it on reads the table at once.</summary>
        public bool AutoRefresh
        {
            get { return autoRefresh; }
            set
            {
                autoRefresh = value;
                OnPropertyChanged("AutoRefresh");
                if (value) Refresh();
            }
        }

        public ICommand RefreshCommand { get; private set; }
        public ICommand ClearCommand { get; private set; }

        public object DataGridStyle
        {
            get { return dataGridStyle; }
            set { dataGridStyle = value; OnPropertyChanged("DataGridStyle"); }
        }

        public bool Refresh()
        {
            List<TraceEntry> entries;
            if (!communicator.ReadTrace(out entries)) return false;
            Entries.Clear();
            entries.ForEach(Entries.Add);
            return true;
        }

        public bool Clear()
        {
            return communicator.ClearTrace() && Refresh();
        }
    }

    /// <summary>Raw CI commands typed into the terminal window; every command and answer goes to the log.</summary>
    public class CITerminalViewModel : ViewModelBase
    {
        private readonly ICIConnection connection;
        private string input = "";

        public CITerminalViewModel(ICIConnection connection)
        {
            this.connection = connection;
            Log = new ObservableCollection<string>();
            SendCommand = new RelayCommand(() => Send());
        }

        public ObservableCollection<string> Log { get; private set; }
        public ICommand SendCommand { get; private set; }

        public string Input
        {
            get { return input; }
            set { input = value; OnPropertyChanged("Input"); }
        }

        public bool Send()
        {
            string answer;
            bool ok;
            try
            {
                ok = connection.Send(Input, out answer);
            }
            catch (CITimeoutException e)
            {
                ok = false;
                answer = e.Message;
            }
            Log.Add(string.Format("{0} -> {1}", Input, ok ? answer : "(" + answer + ")"));
            if (ok) Input = "";
            return ok;
        }
    }

    /// <summary>The control of one module on the terminal: read its state; write force, fail-safe and idle values.</summary>
    public class ModuleControlViewModel : ViewModelBase
    {
        private readonly Communicator communicator;
        private readonly CPXSystem system;

        public ModuleControlViewModel(Communicator communicator, CPXSystem system)
        {
            this.communicator = communicator;
            this.system = system;
            ReadCommand = new RelayCommand(() => Read(), HasModule);
            WriteForceCommand = new RelayCommand(() => WriteForce(), HasModule);
            WriteFailSafeCommand = new RelayCommand(() => WriteFailSafe(), HasModule);
            WriteIdleCommand = new RelayCommand(() => WriteIdle(), HasModule);
            system.SelectedModuleChanged += (s, e) => { OnPropertyChanged("Module"); };
        }

        public ModuleInstance Module { get { return system.SelectedModule; } }
        int Index { get { return system.Modules.IndexOf(system.SelectedModule); } }
        bool HasModule() { return system.SelectedModule != null; }

        public ICommand ReadCommand { get; private set; }
        public ICommand WriteForceCommand { get; private set; }
        public ICommand WriteFailSafeCommand { get; private set; }
        public ICommand WriteIdleCommand { get; private set; }

        public bool Read()
        {
            int i = Index;
            return communicator.ReadForceValues(i, Module) && communicator.ReadFailSafeValues(i, Module)
                && communicator.ReadIdleValues(i, Module) && communicator.UpdateConditionCounter(i, Module)
                && communicator.UpdateDiagnosis(system);
        }

        public bool WriteForce() { return communicator.SetForceMode(true) && communicator.WriteForceValues(Index, Module); }
        public bool WriteFailSafe() { return communicator.WriteFailSafeValues(Index, Module); }
        public bool WriteIdle() { return communicator.WriteIdleValues(Index, Module); }
    }
}
