/*
 * Wraps a process data instance's input and output items for display, with each list sorted by
 * ChannelId. Output items stay locked while IsOnline is false. The lock state is pushed to each
 * output item's prepared parameter wrapper, once in the constructor and again on each change of
 * IsOnline.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

namespace Zallevia.Plugin.IOLink.UI.Controls;

public class ProcessDataDefinitionControlViewModel : ObservableBase
{
    public ProcessDataDefinitionControlViewModel(IProcessDataInstance processDataInstance)
    {
        ProcessDataInstance = processDataInstance;

        // When a direction has no data, its item sequence is never read and an empty list is used.
        var enumerable = processDataInstance.HasInData ? processDataInstance.InProcessDataItems.Select(x => new ProcessDataItemWrapper(x)).ToList() : new List<ProcessDataItemWrapper>();
        var wrappers = processDataInstance.HasOutData ? processDataInstance.OutProcessDataItems.Select(x => new ProcessDataItemWrapper(x)).ToList() : new List<ProcessDataItemWrapper>();

        InputItems = new ObservableCollection<ProcessDataItemWrapper>(enumerable.OrderBy(x => x.ChannelId));
        OutputItems = new ObservableCollection<ProcessDataItemWrapper>(wrappers.OrderBy(x => x.ChannelId));
        // _isOnline starts false, so every output item starts locked.
        UpdateLocked();
    }

    private IProcessDataInstance ProcessDataInstance { get; }

    public ObservableCollection<ProcessDataItemWrapper> InputItems { get; }
    public ObservableCollection<ProcessDataItemWrapper> OutputItems { get; }

    /// <summary>
    /// These follow the instance flags, not whether the collections actually hold entries.
    /// </summary>
    public bool HasInputItems => ProcessDataInstance?.HasInData ?? false;
    public bool HasOutputItems => ProcessDataInstance?.HasOutData ?? false;
    public bool HasItems => HasInputItems || HasOutputItems;

    private bool _isOnline;

    public bool IsOnline
    {
        get => _isOnline;
        set
        {
            // Setting the same value returns early, with no relocking and no notification.
            if (value == _isOnline)
            {
                return;
            }
            _isOnline = value;
            UpdateLocked();
            OnPropertyChanged(nameof(IsOnline));
        }
    }

    private void UpdateLocked()
    {
        foreach (var wrapper in OutputItems)
        {
            wrapper.PreparedParameterWrapper.SetLocked(!_isOnline);
        }
    }
}
