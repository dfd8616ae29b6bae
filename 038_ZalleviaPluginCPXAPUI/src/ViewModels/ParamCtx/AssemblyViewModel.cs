/*
 * Backs an assembly view page: it loads a list of assemblies from a data provider, tracks a
 * selected assembly and a filter text, and exposes the selection's filtered entries, with commands
 * to copy them to the clipboard or save them as CSV. Loading is lazy: reading SelectedAssembly or
 * AssemblyEntries while an update is pending starts an asynchronous reload, and provider topology
 * change events start one once ViewInitialized has been called. A reload replaces AssemblyList,
 * keeps the selection by assembly type, then refilters the entries through the provider. Copy and
 * CSV export expect a provider to be set first.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Common.Collections;
using Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Plugin.CPX_AP.Logic.AssemblyView;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using SciChart.Core.Extensions;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx;

internal class AssemblyViewModel : DataPageViewModelBase
{
    public AdvancedObservableCollection<IAssemblyData> AssemblyList { get; } = new AdvancedObservableCollection<IAssemblyData>();

    /// <summary>
    /// Reading starts a reload when one is pending but returns the current value at once; the
    /// refreshed selection arrives later through a property change notification.
    /// </summary>
    public IAssemblyData SelectedAssembly
    {
        get
        {
            if (_updateNeeded)
            {
                ReloadAssemblyEntries();
            }
            return _selectedAssembly;
        }

        set
        {
            // Null is ignored, and re-selecting the same assembly does not refilter.
            if (value != null && !value.Equals(_selectedAssembly))
            {
                _selectedAssembly = value;
                UpdateViewableEntries();
            }
        }
    }
    
    /// <summary>
    /// The setter calls Equals on the new value, so it must not be null; a changed filter refilters
    /// the current entries.
    /// </summary>
    public string AssemblyFilter
    {
        get
        {
            return _filterString;
        }
        set
        {
            if (!value.Equals(_filterString))
            {
                _filterString = value;
                UpdateViewableEntries();
            }
        }
    }

    public AdvancedObservableCollection<IAssemblyEntry> AssemblyEntries
    {
        get
        {
            if (_updateNeeded)
            {
                ReloadAssemblyEntries();
            }
            return _assemblyEntries;
        }
    }

    /// <summary>
    /// Created on first access and reused afterwards, as is the CSV command.
    /// </summary>
    public ICommand CopyCommand
    {
        get
        {
            if (_copyCommand == null)
            {
                _copyCommand = new RelayCommand(o =>
                {
                    Copy();
                }, null);
            }
            return _copyCommand;
        }
    }

    public ICommand CsvCommand
    {
        get
        {
            if (_csvCommand == null)
            {
                _csvCommand = new RelayCommand(o =>
                {
                    GenerateCsv();
                }, null);
            }
            return _csvCommand;
        }
    }
    
    public void ViewInitialized()
    {
        _viewInitialized = true;
    }

    /// <summary>
    /// Kept as a factory and invoked only when a CSV save starts.
    /// </summary>
    public void SetHostDialogService(Func<IToolHostDialogService> service)
    {
        _hostDialogService = service;
    }

    public void SetAssemblyViewDataProvider(IAssemblyViewDataProvider assemblyDataProvider)
    {
        // Detaches from the previous provider so its topology events no longer reload this view
        // model.
        if (_dataProvider != null)
        {
            _dataProvider.TopologyChangeHandler -= UpdateAssemblyList;
        }
        _dataProvider = assemblyDataProvider;
        _dataProvider.TopologyChangeHandler += UpdateAssemblyList;
    }
    
    private async Task RequestNewAssemblyEntriesAsync()
    {
        if (_dataProvider != null)
        {
            // Cleared before awaiting, so getter reads during the load start no further reloads; a
            // failed load sets it again.
            _updateNeeded = false;

            // Captured before the list is replaced, so the selection can be matched by type
            // afterwards.
            var selectedAssemblyType = _selectedAssembly?.Type;

            var newAssemblyEntries = await _dataProvider.GetAssemblyListAsync();

            AssemblyList.Clear();
            AssemblyList.Add(newAssemblyEntries);

            if (selectedAssemblyType != null)
            {
                // Falls back to the first assembly if the refreshed list no longer holds an assembly of the previously
                // selected type.
                _selectedAssembly =  AssemblyList.FirstOrDefault(assembly => assembly.Type == selectedAssemblyType) ?? AssemblyList.FirstOrDefault();
            }
            else
            {
                // Null when the provider returns an empty list.
                _selectedAssembly = AssemblyList.FirstOrDefault();
            }

            // Entries must be cleared here because UpdateViewableEntries leaves them untouched
            // when the list is empty.
            if (_selectedAssembly == null)
            {
                _assemblyEntries.Clear();
            }

            OnPropertyChanged(nameof(SelectedAssembly));
        }
    }

    private void UpdateViewableEntries()
    {
        // The provider filters the selected assembly's entries by the filter text, and the result
        // replaces the shown collection as a whole.
        if (!AssemblyList.IsEmpty())
        {
            var newAssemblyEntries = _dataProvider.FilterAssemblyEntries(_selectedAssembly.Entries, _filterString);
        
            _assemblyEntries.Clear();
            _assemblyEntries.Add(newAssemblyEntries);
        }
    }
    
    private void Copy()
    {
        if (!SafeClipboard.SetText(AssemblyExportGenerator.GetCopyData(_assemblyEntries,_dataProvider.ComponentName())))
        {
            Logger.Error("Copy to clipboard failed. Please ensure no other application is locking the clipboard.");
        }
    }

    private void GenerateCsv()
    {
        // No placeholders are given, so this yields just the concatenated text, used as filter
        // label and default file name.
        var componentName = string.Format("Assembly View - " + _dataProvider.ComponentName());

        var fileDialog = new FileDialog
        {
            Filter = $"{componentName} | *.csv",
            FileName = componentName,
            Title = LocalizedTexts.CPX_AP_CtxParamAssemblyViewSaveTitle
        };

        // Blocks on the dialog task; a null factory result leaves the result null, which is not
        // Yes, so nothing is written.
        var result = _hostDialogService()?.ShowSaveFileDialogAsync(fileDialog)
                                         .Result;
        if (result == SuiteUI.Contract.Dialog.DialogResult.Yes)
        {
            // The CSV text is written into a UTF-8 buffer first and then copied to the chosen
            // file, which FileMode.Create creates or truncates.
            using var memoryStream = new MemoryStream();
            var streamWriter = new StreamWriter(memoryStream, Encoding.UTF8);
            try
            {
                streamWriter.Write(AssemblyExportGenerator.GetCsvData(_assemblyEntries));
                streamWriter.Flush();
                memoryStream.Seek(0, SeekOrigin.Begin);
                using var fileStream = new FileStream(fileDialog.FileName, FileMode.Create);
                memoryStream.Seek(0, SeekOrigin.Begin);
                memoryStream.CopyTo(fileStream);
            }
            finally
            {
                streamWriter.Dispose();
            }
        }
    }

    private void UpdateAssemblyList(object sender, EventArgs args)
    {
        if (_viewInitialized)
        {
            ReloadAssemblyEntries();
        }
    }

    private void ReloadAssemblyEntries()
    {
        // Runs after the load finishes; on failure it logs the cause and marks an update as
        // pending so the next getter read retries.
        RequestNewAssemblyEntriesAsync().ContinueWith(task =>
        {
            if (task.IsFaulted)
            {
                Logger.Error("Loading the assembly list failed: " + task.Exception?.GetBaseException().Message);
                _updateNeeded = true;
                return;
            }
            UpdateViewableEntries();
        });
    }

    protected override void DisposeManaged()
    {
        // Assumes a provider was set; detaching stops its topology events from reaching a disposed
        // view model.
        _dataProvider.TopologyChangeHandler -= UpdateAssemblyList;
        base.DisposeManaged();
    }

    /// <summary>
    /// Starts true so the first read of the selection or entries triggers the initial load.
    /// </summary>
    private bool _updateNeeded = true;
    private IAssemblyData _selectedAssembly;
    private string _filterString = "";
    private readonly AdvancedObservableCollection<IAssemblyEntry> _assemblyEntries = new AdvancedObservableCollection<IAssemblyEntry>();
    private IAssemblyViewDataProvider _dataProvider;
    private Func<IToolHostDialogService> _hostDialogService;
    private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("AssemblyViewModel");
    private ICommand _copyCommand;
    private ICommand _csvCommand;
    private bool _viewInitialized;
}
