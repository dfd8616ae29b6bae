/*
 * Base for wrappers that lazily build one WPF view and one view model for a content entry and
 * connect the two. GetView creates the view on its first call and sets the view's DataContext to
 * the lazily created view model. It then initializes and resumes that view model on a thread-pool
 * task and logs any fault through the messenger's logger. The generic subclass creates both
 * objects with the parameterless constructors of its type arguments.
 */
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ItemDetails;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.SuiteUI.Contract;
using System;
using System.Threading.Tasks;
using System.Windows;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries
{
	public abstract class DefaultContentEntryWrapperBase : ViewContainer
	{
		private FrameworkElement _view;
		private IViewModel _viewModel;

		/// <summary>
		/// Returns the cached view when there is one. If the factory returns null, nothing is
		/// cached and the next call tries again. The background start-up runs only once, when the
		/// view is first built, and GetView does not wait for it.
		/// </summary>
		private FrameworkElement CreateView()
		{
			if (_view != null)
			{
				return _view;
			}

			_view = CreateContentEntryWrapperView();

			if (_view == null)
			{
				return _view;
			}

			var viewModel = GetViewModel();

			if (_view != null)
			{
				_view.DataContext = viewModel;
			}

			if (viewModel == null)
			{
				return _view;
			}

			// Because of ConfigureAwait(false), the view model's initialization continues off the
			// UI thread. The continuation runs only when the task faults.
			Task.Run(async () =>
					{
						await InitializeViewModelAsync(_viewModel).ConfigureAwait(false);
						await _viewModel.ResumeAsync().ConfigureAwait(false);
					})
					.ContinueWith(task => { Messenger?.Logger?.Fatal(task?.Exception?.InnerException?.ToString()); }, TaskContinuationOptions.OnlyOnFaulted);

			return _view;
		}

		/// <summary>
		/// ContentEntry and ContentEntryOld each get their own new Guid. Content and ViewId come
		/// only from ContentEntry.
		/// </summary>
		protected DefaultContentEntryWrapperBase(string title, Action<object> resolveNeeds, bool keepActiveOnSuspended, string automationId)
			: base(keepActiveOnSuspended)
		{
			ResolveNeeds = resolveNeeds;
			ContentEntry = new DefaultContentEntry(title, new ViewReference(Guid.NewGuid(), Guid.Empty), automationId);
			ContentEntryOld = new ContentEntry(title, new ViewReference(Guid.NewGuid(), Guid.Empty));
		}

		public ViewReference Content => ContentEntry.Content;

		public ContentEntry ContentEntryOld { get; }

		public DefaultContentEntry ContentEntry { get; }

		public override IViewModel ViewModel => _viewModel;

		public override Guid ViewId => Content.ViewGuid;

		protected abstract FrameworkElement CreateContentEntryWrapperView();

		protected abstract IViewModel CreateContentEntryWrapperViewModel();

		protected Action<object> ResolveNeeds { get; }

		/// <inheritdoc />
		public override object GetView()
		{
			return CreateView();
		}

		/// <summary>
		/// The first successful call creates the view model, passes it to ResolveNeeds and then
		/// copies Messenger and IsOnline from the wrapper. Later changes to the wrapper are not
		/// copied here. A null result leaves the field empty, so the next call tries to create it
		/// again.
		/// </summary>
		public IViewModel GetViewModel()
		{
			if (_viewModel == null)
			{
				_viewModel = CreateContentEntryWrapperViewModel();
				if (_viewModel == null)
				{
					return null;
				}

				ResolveNeeds?.Invoke(_viewModel);

				_viewModel.Messenger = Messenger;
				_viewModel.IsOnline = IsOnline;
			}

			return _viewModel;
		}
	}

	public class GenericDefaultContentEntryWrapper<TView, TViewModel> : DefaultContentEntryWrapperBase
		where TViewModel : ContentEntryViewModelBase, new()
		where TView : FrameworkElement, new()
	{
		public GenericDefaultContentEntryWrapper(string name, Action<object> resolveNeeds, bool keepActiveOnSuspended = false, string automationId = null)
			: base(name, resolveNeeds, keepActiveOnSuspended, automationId)
		{
		}

		protected override FrameworkElement CreateContentEntryWrapperView()
		{
			return new TView();
		}

		protected override IViewModel CreateContentEntryWrapperViewModel()
		{
			return new TViewModel();
		}
	}
}
