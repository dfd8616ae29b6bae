/*
 * Debug page that shows how many dialogs a supplied dialog manager holds and lists them, next to a
 * list of commands that a subclass fills to open dialogs. Refresh rebuilds the snapshot whenever
 * the DialogManager delegate is assigned, the page resumes or RefreshCommand runs. The command
 * list is built once, in PreInitialize.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.CustomDialogManagerDebugPage;


[ExcludeFromCodeCoverage]
public abstract class DialogManagerDebugPageViewModel : PageViewModelBase, INeedDialogManager
{

    #region Field

    private ObservableCollection<RelayCommand> _dialogOpenList;
    private int? _openDialogsCount;
    private Func<IDialogManager> _dialogManager;

    #endregion Field

    #region Constructor

    protected DialogManagerDebugPageViewModel()
    {
        RefreshCommand = new RelayCommand(_ => Refresh());
    }

    #endregion Constructor

    #region Method

    /// <summary>
    /// Subclasses add their open-dialog commands to the given list, which is published as
    /// DialogOpenList only after this returns.
    /// </summary>
    protected abstract void InitializeDialogOpenList(IList<RelayCommand> dialogOpenList);

    #endregion Method

    #region Property

    public Func<IDialogManager> DialogManager
    {
        get => _dialogManager;
        set
        {
            _dialogManager = value;
            OnPropertyChanged(nameof(DialogManager));
            Refresh();
        }
    }

    #endregion Property

    #region Overrides of PageViewModelBase

    protected override void Resume()
    {
        Refresh();
    }

    #endregion Overrides of PageViewModelBase

    #region Proper


    public int? OpenDialogsCount
    {
        get => _openDialogsCount;
        private set
        {
            _openDialogsCount = value;
            OnPropertyChanged(nameof(OpenDialogsCount));
        }
    }

    public ObservableCollection<RelayCommand> DialogOpenList
    {
        get => _dialogOpenList;
        set
        {
            _dialogOpenList = value;
            OnPropertyChanged(nameof(DialogOpenList));
        }
    }

    public ObservableCollection<IPluginCustomDialog> DialogList { get; private set; }

    public RelayCommand RefreshCommand { get; }

    private void Refresh()
    {
        // The count is null when the manager delegate, the manager or its list is null. The list
        // then falls back to an empty collection, so DialogList is never null after a refresh.
        OpenDialogsCount = DialogManager?.Invoke()?.DialogList?.Count;
        DialogList = new ObservableCollection<IPluginCustomDialog>(DialogManager?.Invoke()?.DialogList ?? Array.Empty<IPluginCustomDialog>());
        // An empty property name tells listeners that all properties changed. That is how the new
        // DialogList, whose setter raises nothing, reaches bindings.
        OnPropertyChanged(string.Empty);
    }

    #endregion Proper

    #region PreInitializeDeinitialize

    protected override void PreInitialize()
    {
        base.PreInitialize();
        var dialogOpenList = new ObservableCollection<RelayCommand>();
        InitializeDialogOpenList(dialogOpenList);
        DialogOpenList = dialogOpenList;
    }

    #endregion PreInitializeDeinitialize
}
