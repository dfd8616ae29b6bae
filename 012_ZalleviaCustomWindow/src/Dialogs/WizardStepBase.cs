/*
 * Base class for one wizard page. It pairs a view with the title, icon and primary-button text the
 * wizard shows, and it becomes that view's DataContext so the page binds to the step itself. Every
 * navigation hook by default allows the move and does nothing, so a derived step overrides only
 * the checks and work it needs. Property setters notify only on real changes, and the wizard
 * listens to those on its current step to refresh command availability.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.DialogService;

namespace Zallevia.CustomWindow.Dialogs;

public abstract class WizardStepBase : IWizardStep
{
    private string _primaryButtonText;
    private DialogIcon _icon;
    private string _title;

    protected WizardStepBase(FrameworkElement view,
        string               title, 
        string               primaryButtonText = "Next",
        DialogIcon           icon              = DialogIcon.Information)
    {
        // Checked before anything else because the view's DataContext is assigned below.
        if (view == null)
            throw new System.ArgumentNullException(nameof(view));

        Icon               = icon;
        Title              = title;
        PrimaryButtonText  = primaryButtonText;
        view.DataContext   = this;
        View               = view;
    }

    public virtual DialogIcon Icon
    {
        get => _icon;
        protected set
        {
            if (_icon == value)
                return;
            _icon = value;
            OnPropertyChanged();
        }
    }

    public virtual string Title
    {
        get => _title;
        protected set
        {
            if (_title == value)
                return;
            _title = value;
            OnPropertyChanged();
        }
    }

    public string PrimaryButtonText
    {
        get => _primaryButtonText;
        set
        {
            if (_primaryButtonText == value)
                return;
            _primaryButtonText = value;
            OnPropertyChanged();
        }
    }

    public virtual bool CanLeaveForward() => true;
    public virtual bool CanLeaveBackward() => true;
    /// <summary>
    /// Returning false from OnLeavingAsync keeps the wizard on this step, for both Back and Next.
    /// </summary>
    public virtual Task<bool> OnLeavingAsync(bool forward) => Task.FromResult(true);
    public virtual Task OnEnteringAsync() => Task.CompletedTask;
    public virtual Task OnCancelAsync() => Task.CompletedTask;
    public virtual object View { get; protected set; }

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual void Dispose()
    {
        // Drops the reference to the view, so the step no longer exposes its page after disposal.
        View = null;
    }
}
