using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Zallevia.DialogService;

namespace Zallevia.CustomWindow.Dialogs;

/// <summary>
/// One page of a <see cref="WizardViewModel"/>: its view, title and icon, the text of the
/// forward button and the checks and hooks run when the wizard enters or leaves it.
/// </summary>
public interface IWizardStep : INotifyPropertyChanged, IDisposable
{
    DialogIcon Icon { get; }

    string Title { get; }

    string PrimaryButtonText { get; set; }

    object View { get; }

    bool CanLeaveForward();

    bool CanLeaveBackward();

    Task<bool> OnLeavingAsync(bool forward);

    Task OnEnteringAsync();

    Task OnCancelAsync();
}
