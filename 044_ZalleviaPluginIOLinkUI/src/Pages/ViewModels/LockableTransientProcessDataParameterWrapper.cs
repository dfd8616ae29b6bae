/*
 * Wraps a transient process data parameter with a lock flag that can change after construction.
 * SetLocked raises a change for Locked, so bindings on the base wrapper's Locked update.
 */
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

public class LockableTransientProcessDataParameterWrapper : TransientProcessDataParameterWrapper
{
    private bool _isLocked;
    public override bool Locked => _isLocked;

    public LockableTransientProcessDataParameterWrapper(ITransientProcessDataParameter parameter, bool isLocked, TransientProcessDataParameterWrapper transientProcessDataParameterWrapper) : base(parameter, transientProcessDataParameterWrapper)
    {
        _isLocked = isLocked;
    }

    public void SetLocked(bool locked)
    {
        _isLocked = locked;
        OnPropertyChanged(nameof(Locked));
    }
}
