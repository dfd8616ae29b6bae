/*
 * Common base for hosted function view models: it supplies an activation command, a title, a link
 * to the previous function for back navigation, per-function command button settings and an active
 * flag that the host toggles on each switch. Derived classes customise behaviour through the
 * virtual ActivateAction, IsActiveChanged, SetFocus, Reset and Dispose hooks.
 */
using Zallevia.ToolSuite.SDK;
using Zallevia.Theme.Infrastructure;
using System;
using System.ComponentModel;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    public abstract class FunctionViewModelBase : BindableBase, IFunctionViewModel, INotifyPropertyChanged, IDisposable
    {
        protected readonly IFunctionHost _functionHost;
        private bool _isBackNavigationEnabled;
        private CommandButtonSettings _commandButtonSettings;
        private bool _isActive;

        /// <summary>
        /// Chains to the parameterless constructor first, so the command and button settings exist
        /// before the host and previous function are stored.
        /// </summary>
        protected FunctionViewModelBase(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel)
            : this()
        {
            _functionHost = functionHost;
            PreviousFunctionViewModel = previousFunctionViewModel;
        }

        protected FunctionViewModelBase()
        {
            // The delegate binds to the virtual ActivateAction, so an override in a derived class
            // runs when the command executes.
            ActivateCommand = new RelayCommand(ActivateAction);
            CommandButtonSettings = new CommandButtonSettings();
            IsBackNavigationEnabled = true;
        }

        protected virtual void ActivateAction(object o) { }
        public RelayCommand ActivateCommand { get; }

        public string Title { get; protected set; }

        public virtual bool IsActive
        {
            get { return _isActive; }
            set
            {
                // Repeated assignments of the same value are ignored; otherwise the hook runs
                // before the change notification.
                if (_isActive == value)
                {
                    return;
                }
                _isActive = value;
                this.IsActiveChanged();
                OnPropertyChanged();
            }
        }

        protected virtual void IsActiveChanged()
        {
        }

        public bool IsBackNavigationEnabled
        {
            get { return _isBackNavigationEnabled; }
            protected set { SetProperty(ref _isBackNavigationEnabled, value); }
        }
        
        public IFunctionViewModel PreviousFunctionViewModel { get; protected set; }

        public CommandButtonSettings CommandButtonSettings
        {
            get { return _commandButtonSettings; }
            set { SetProperty(ref _commandButtonSettings, value); }
        }
        
        public virtual void SetFocus()
        {
        }

        public virtual void Reset()
        {
        }

        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

    }
}
