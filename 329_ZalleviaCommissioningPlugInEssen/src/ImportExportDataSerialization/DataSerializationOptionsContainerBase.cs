using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.SuiteUI.Contract;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ImportExportDataSerialization
{
    /// <summary>
    /// Is a base class for <see cref="IDataSerializationExporter.DataSerializationOptionsContainer"/>.
    /// </summary>
    public abstract class DataSerializationOptionsContainerBase : ViewContainer
    {
        /// <summary />
        protected DataSerializationOptionsContainerBase(Action<object> resolveNeeds, bool keepActiveOnSuspended) : base(keepActiveOnSuspended)
        {
            // Applied to the view model when it is created, so the plug-in can inject its
            // dependencies before the view binds to it.
            ResolveNeeds = resolveNeeds;
            // A fresh view id per container instance; GetDataSerializationOptionsContainer in the
            // service finds the container by this id.
            ViewReference = new ViewReference(Guid.NewGuid(), Guid.Empty);
        }

        private FrameworkElement? _view;

        private IViewModel? _viewModel;

        /// <summary>
        /// Unique container view reference, to resolve view of the container
        /// </summary>
        public ViewReference ViewReference { get; }

        /// <inheritdoc />
        public override IViewModel? ViewModel => _viewModel;

        /// <summary>
        /// View model of the container
        /// </summary>
        public IDataSerializerExporterViewModel? ExporterViewModel => (IDataSerializerExporterViewModel?)ViewModel;

        /// <inheritdoc />
        public override Guid ViewId { get => ViewReference.ViewGuid; }

        /// <summary>
        /// Delegate used to initialize the resolve needs method of the plugin
        /// </summary>
        protected Action<object> ResolveNeeds { get; }

        /// <inheritdoc />
        public override object? GetView()
        {
            // The view is built once and cached; later calls return the same element.
            if (_view != null)
            {
                return _view;
            }

            _view = CreateDataSerializationOptionsView();

            if (_view == null)
            {
                // Returns null when the subclass makes no view; _view stays null, so the next call
                // tries to create it again.
                return _view;
            }

            IViewModel? dataContext = GetViewModel();

            // The view model is created and set as the data context before initialization starts,
            // so the view binds at once and sees later changes.
            _view.DataContext = dataContext;

            if (dataContext == null)
            {
                return _view;
            }

            // Initialization and resume run on a thread-pool thread without being awaited, so
            // GetView returns at once; failures are only logged as fatal.
            Task.Run(async () =>
            {
                // Neither the view nor the view model may be touched on this thread without
                // dispatching, because ConfigureAwait(false) leaves the UI thread.
                await InitializeViewModelAsync(_viewModel!).ConfigureAwait(false);
                await _viewModel!.ResumeAsync().ConfigureAwait(false);
            }).ContinueWith(task =>
            {
                Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString());
            }, TaskContinuationOptions.OnlyOnFaulted);

            return _view;
        }

        /// <summary>
        /// Gets an view model instance to connect to the view
        /// </summary>
        /// <returns></returns>
        public IViewModel? GetViewModel()
        {
            if (_viewModel == null)
            {
                // Built once per container; when creation returns null, nothing is cached and a
                // later call tries again.
                _viewModel = CreateDataSerializationOptionsViewModel();

                if (_viewModel == null)
                {
                    return null;
                }

                // Needs are resolved before Messenger and IsOnline are set, so any values injected
                // for those are overwritten by the container's own.
                ResolveNeeds?.Invoke(_viewModel);

                 _viewModel.Messenger = Messenger;
                 _viewModel.IsOnline = IsOnline;
            }

            return _viewModel;
        }

        /// <summary>
        /// Creates the options view according to <see cref="IDataSerializationExporter.DataSerializationOptionsContainer"/>.
        /// </summary>
        protected abstract FrameworkElement? CreateDataSerializationOptionsView();

        /// <summary>
        /// Creates the options view model according to <see cref="IDataSerializationExporter.DataSerializationOptionsContainer"/>.
        /// </summary>
        protected abstract IDataSerializerExporterViewModel? CreateDataSerializationOptionsViewModel();
    }

    /// <summary>
    /// Default implementation of <see cref="DataSerializationOptionsContainerBase"/>, which creates the view and view model instance
    /// by calling their default constructor.
    /// </summary>
    /// <typeparam name="TView"></typeparam>
    /// <typeparam name="TViewModel"></typeparam>
    public class GenericDataSerializationOptionsContainer<TView, TViewModel> : DataSerializationOptionsContainerBase
        where TView : FrameworkElement, new()
        where TViewModel : IDataSerializerExporterViewModel, new()
    {

        /// <summary />
        public GenericDataSerializationOptionsContainer(Action<object> resolveNeeds, bool keepActiveOnSuspended = false) : base(resolveNeeds, keepActiveOnSuspended)
        {
        }

        /// <inheritdoc />
        protected override FrameworkElement CreateDataSerializationOptionsView() => new TView();

        /// <inheritdoc />
        protected override IDataSerializerExporterViewModel CreateDataSerializationOptionsViewModel() => new TViewModel();
    }
}
