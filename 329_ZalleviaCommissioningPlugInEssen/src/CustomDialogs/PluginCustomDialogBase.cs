using System;
using System.Windows;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Interfaces;
using Zallevia.SuiteUI.Contract;
using Zallevia.SuiteUI.Contract.Dialog;
using System.Threading.Tasks;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs
{
    /// <summary>
    /// A plugin custom dialog base which is can be used as it is or as base class of a custom implementation.
    /// </summary>
    public abstract class PluginCustomDialogBase : ViewContainer, IPluginCustomDialog
    {
        /// <summary>
        /// Created lazily by GetView and kept for the lifetime of the dialog.
        /// </summary>
        private FrameworkElement _view;
        private IDialogViewModel _viewModel;
        /// <summary>
        /// Holds a new random view guid per instance, so ViewId differs for every dialog instance
        /// even of the same type.
        /// </summary>
        private ViewReference _content;

        /// <summary>
        ///     Gets a value indicating whether this instance is closed.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is closed; otherwise, <c>false</c>.
        /// </value>
        public bool IsClosed { get; private set; }

        /// <summary>
        ///     Raised if the current instance (dialog) is finished and needs to be closed.
        /// </summary>
        public event EventHandler<ObjectEventArgs> Finished;

        /// <summary>
        /// Always reports the key as unhandled, so keyboard input is left to the host.
        /// </summary>
        public bool ProcessKeyboardAction(int keyDataModifierKeys, int keyDataKey)
        {
            return false;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="PluginCustomDialogBase" /> class.
        /// </summary>
        protected PluginCustomDialogBase(Action<object> resolveNeeds, bool keepActiveOnSuspended)
            : base(keepActiveOnSuspended)
        {
            ResolveNeeds = resolveNeeds;
            // Content never changes after this point because its setter ignores assignments.
            _content = new ViewReference(Guid.NewGuid(), Guid.Empty);
        }

        /// <summary>
        ///     Creates the dialog view which should be shown as custom dialog.
        /// </summary>
        /// <returns></returns>
        protected abstract FrameworkElement CreateDialogView();

        /// <summary>
        ///     Creates the view model which should be used in the custom dialog.
        /// </summary>
        /// <returns></returns>
        protected abstract IDialogViewModel CreateDialogViewModel();

        /// <summary>
        ///     Gets the view model which is used by this custom dialog.
        /// </summary>
        /// <value>
        ///     The view model.
        /// </value>
        public override IViewModel ViewModel => _viewModel;

        /// <summary>
        ///     Gets the view id.
        /// </summary>
        /// <value>
        ///     The view id.
        /// </value>
        public override Guid ViewId => Content.ViewGuid;

        /// <summary>
        /// the kernel resolver single instance
        /// </summary>
        protected Action<object> ResolveNeeds { get; }

        /// <summary>
        /// Gets a FrameworkElement instance representing the view of this element.
        /// </summary>
        /// <returns>A FrameworkElement instance representing the graphical part of this element</returns>
        public override object GetView()
        {
            // Repeated calls return the same view, so the view model is initialized and resumed
            // only once.
            if (_view != null)
            {
                return _view;
            }

            _view = CreateDialogView();

            // A null view is not cached, so a later call tries CreateDialogView again.
            if (_view == null)
            {
                return null;
            }

            var viewModel = GetViewModel();
            // The DataContext is set before initialization starts, so bindings see the view model
            // while it is still loading.
            _view.DataContext = viewModel;

            // Without a view model there is nothing to initialize or resume.
            if (viewModel == null)
            {
                return _view;
            }

            // Initialization runs on a thread pool thread and is not awaited, so GetView returns
            // before the view model is ready; ResumeAsync runs only after InitializeViewModelAsync
            // completes.
            Task.Run(async () =>
            {
                // ConfigureAwait(false) means the rest does not return to the UI thread, so view
                // model code after these awaits must marshal UI updates itself.
                await InitializeViewModelAsync(_viewModel).ConfigureAwait(false);
                await _viewModel.ResumeAsync().ConfigureAwait(false);
            }).ContinueWith(task => Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString()),
                TaskContinuationOptions.OnlyOnFaulted);

            return _view;
        }

        /// <summary>
        ///     Gets the view model for this custom dialog. It is only for internal purposes. It has to be public because of the
        ///     implementation using in the tool suite.
        /// </summary>
        /// <returns></returns>
        public IDialogViewModel GetViewModel()
        {
            // The first call wires events, injects needs and services; later calls return the same
            // instance without repeating that.
            if (_viewModel == null)
            {
                _viewModel = CreateDialogViewModel();

                // A null view model is not cached, so the next call retries creation.
                if (_viewModel == null)
                {
                    return null;
                }

                // Attach event handler

                _viewModel.Finished += DialogViewModelBaseOnFinished;
                // Lets the view model close its dialog through the same guarded path as an
                // external close.
                _viewModel.CloseRequest = FireClosingRequired;

                // Inject needs
                ResolveNeeds?.Invoke(_viewModel);

                // inject tool platform services
                _viewModel.Messenger = Messenger;
                // Messenger and IsOnline are copied once at creation; later changes on the
                // container are not pushed to the view model.
                _viewModel.IsOnline = IsOnline;
            }

            return _viewModel;
        }

        private void DialogViewModelBaseOnFinished(object sender, ObjectEventArgs objectEventArgs)
        {
            // Just route finished event if this instance is not already marked as closed. It could be that because of some other process that the dialog was closed.
            if (IsClosed)
            {
                // Prevents a second Finished notification after the dialog has already been closed
                // by another path.
                return;
            }

            Finished?.Invoke(this, objectEventArgs);
        }

        /// <summary>
        ///     Fires the closing required.
        /// </summary>
        public void FireClosingRequired()
        {
            // Do nothing if close was previously triggered
            if (IsClosed)
            {
                // Makes closing idempotent: ClosingRequired fires and disposal starts at most
                // once.
                return;
            }

            // Raise closing event. After this the dialog isn't bound to a view anymore. So the action for special cleanup purposes must be taken on call time (should be async).
            ClosingRequired?.Invoke(this, EventArgs.Empty);

            // not awaited, because the dialog is closed
            DisposeAsync();
            // IsClosed is set only after the ClosingRequired handlers and the start of disposal
            // have run, so handlers still see the dialog as open.
            IsClosed = true;
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            if (_viewModel != null)
            {
                // Unhooks the handlers so the view model no longer holds a reference back to this
                // dialog.
                _viewModel.Finished -= DialogViewModelBaseOnFinished;
                _viewModel.CloseRequest = null;
            }
        }

        #region ICustomDialog2 Implementation

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>
        /// The caption.
        /// </value>
        public string Caption
        {
            // Reading Caption can create the view model if it does not exist yet.
            get => GetViewModel()?.Title;
            // Assignments are ignored; the caption always comes from the view model Title.
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>
        /// The content.
        /// </value>
        public ViewReference Content
        {
            // Assignments are ignored, so the ViewReference and its guid stay fixed for the
            // instance.
            get => _content;
            set
            {
            }
        }

        /// <summary>
        /// Occurs when dialog should be closed.
        /// </summary>
        public event EventHandler ClosingRequired;

        /// <summary>
        /// Gets the dialog style.
        /// </summary>
        /// <value>
        /// The dialog style.
        /// </value>
        public DialogStyle DialogStyle => GetViewModel()?.DialogStyle ?? DialogStyle.Default;

        /// <summary>
        /// Gets the icon.
        /// </summary>
        /// <value>
        /// The icon.
        /// </value>
        public DialogIcon Icon => GetViewModel()?.Icon ?? DialogIcon.None;
        #endregion
    }
}
