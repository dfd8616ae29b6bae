/*
 * Shared base for the export pages of single formats, each bound to one serialization descriptor.
 * On navigation it narrows the project's components to those that support the descriptor and
 * rebuilds the row list, reusing existing rows so their selection survives. Every selection change
 * calls RefreshSelection, which recomputes the selected rows, loads an options view when exactly
 * one component is selected, and updates the info texts. Options views are cached per component,
 * and a component's tool is created and initialized only when its options view is first needed.
 * Subclasses supply Export, which runs only while at least one row is selected and no tool is
 * initializing.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.Suite.Design;
using Zallevia.SuiteFundamentals.Presentation;
using Zallevia.SuiteFundamentals.Presentation.ViewModels;
using Zallevia.SuiteFundamentals.Presentation.ViewProvider;
using Zallevia.Theme.Infrastructure;
using Zallevia.Tool.Contract;
using Zallevia.Tool.ToolToToolContractAgreements;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.SuiteUI.Contract;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ComponentResult = Zallevia.ToolSuite.Core.Managers.Component.ComponentResult;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Export
{
	internal abstract class ExportViewModelBase : BackstageItemViewModel
	{
		/// <summary>
		/// One row of the component list; it pairs a component with a selection flag and reports
		/// every change of that flag to its parent page.
		/// </summary>
		public class ComponentListItemViewModel : BindableBase
		{
			private readonly ExportViewModelBase _parent;

			private bool _isSelected;

			public SuiteComponent Component { get; }

			public bool IsSelected
			{
				get
				{
					return _isSelected;
				}
				set
				{
					if (value == _isSelected)
					{
						return;
					}
					_isSelected = value;
					OnPropertyChanged("IsSelected");
					// Every toggle makes the parent recompute the selection, the options view and
					// the info texts.
					_parent.RefreshSelection();
				}
			}

			public ComponentListItemViewModel(SuiteComponent component, ExportViewModelBase parent)
			{
				Component = component;
				_parent = parent;
			}
		}

		private static readonly ILog _logger = LogManager.GetLogger("ExportViewModelBase");

		/// <summary>
		/// Captured on the thread that builds the page; LoadViewForComponentAsync switches back to
		/// it before touching bound properties.
		/// </summary>
		private readonly UIContext _uiContext = UIContext.FromCurrentThread();

		/// <summary>
		/// Cache of options views keyed by component; entries are added only for non-null views and
		/// are dropped on navigation once their component is no longer listed.
		/// </summary>
		private readonly Dictionary<SuiteComponent, FrameworkElement> _views = new Dictionary<SuiteComponent, FrameworkElement>();

		protected readonly SystemInstances _systemInstances;

		private readonly SerializationDescriptor _serializationDescriptor;

		private FrameworkElement _customCanvas;

		private bool _isToolInitializing;

		private string _progressText;

		public ICommand ExportCommand { get; }

		public string Info { get; }

		public string SelectionInfo { get; private set; }

		public string ComponentInfo { get; private set; }

		public ComponentListItemViewModel[] Components { get; protected set; }

		public ComponentListItemViewModel[] SelectedComponents { get; private set; }

		public FrameworkElement CustomCanvas
		{
			get
			{
				return _customCanvas;
			}
			set
			{
				if (_customCanvas == value)
				{
					return;
				}
				_customCanvas = value;
				OnPropertyChanged("CustomCanvas");
			}
		}

		public bool IsToolInitializing
		{
			get
			{
				return _isToolInitializing;
			}
			set
			{
				if (value == _isToolInitializing)
				{
					return;
				}
				_isToolInitializing = value;
				OnPropertyChanged("IsToolInitializing");
			}
		}

		public string ProgressText
		{
			get
			{
				return _progressText;
			}
			set
			{
				if (value == _progressText)
				{
					return;
				}
				_progressText = value;
				OnPropertyChanged("ProgressText");
			}
		}

		protected ExportViewModelBase(string info, SerializationDescriptor serializationDescriptor, SystemInstances systemInstances, BackstageViewModel backstageViewModel)
		{
			Info = info;
			_serializationDescriptor = serializationDescriptor;
			// The caption is Item2 of the descriptor's extension-and-description pair.
			base.Caption = serializationDescriptor.GetExtensionAndDescription().Item2;
			_systemInstances = systemInstances;
			base.BackstageViewModel = backstageViewModel;
			ExportCommand = new RelayCommand(delegate
			{
				Export();
			}, (object o) => SelectedComponents != null && SelectedComponents.Length != 0 && !IsToolInitializing);
		}

		protected abstract void Export();

		public override void OnNavigateToItem()
		{
			base.OnNavigateToItem();
			// Components whose tool already exists are asked through their IDataSerializer, and a
			// missing serializer counts as unsupported; the others pass if the ExportFormats
			// parameter of the component, its main engineering component or that component's
			// product lists this format.
			SuiteComponent[] supportedComponents = (from c in _systemInstances.ComponentManager.Components
				where _systemInstances.ComponentManager.IsComponentToolCreated(c) ? (c.GetService<IDataSerializer>()?.CanSerialize(_serializationDescriptor) ?? false) : (SupportsExportFormat(c, ParameterName.ExportFormats) || SupportsExportFormat(c.MainEngineeringComponent, ParameterName.ExportFormats) || SupportsExportFormat(c.MainEngineeringComponent?.Product, ParameterName.ExportFormats))
				select c).ToArray();
			// If the same components come back in the same order, nothing is rebuilt, so rows,
			// selection and cached views stay as they are.
			if (Components != null && Components.Select((ComponentListItemViewModel c) => c.Component).SequenceEqual(supportedComponents))
			{
				return;
			}
			// Existing rows are matched by component and reused, keeping their IsSelected state;
			// new components start unselected. Example: old rows A (selected) and B, new supported
			// set A and C, gives rows A (still selected) and a new row C.
			Components = (from c in supportedComponents
				select Components?.FirstOrDefault((ComponentListItemViewModel cvm) => cvm.Component == c) ?? new ComponentListItemViewModel(c, this)).ToArray();
			// The keys are copied first because removing entries while enumerating the dictionary
			// itself would throw.
			foreach (SuiteComponent component in _views.Keys.ToArray())
			{
				if (Components.All((ComponentListItemViewModel x) => x.Component != component))
				{
					_views.Remove(component);
				}
			}
			OnPropertyChanged("Components");
			// This also recomputes SelectedComponents, which the export command and Export depend
			// on.
			RefreshSelection();
		}

		public void RefreshSelection()
		{
			string componentInfo = ComponentInfo;
			string selectionInfo = SelectionInfo;
			SelectedComponents = (from c in Components
				where c.IsSelected
				select c).ToArray();
			LoadViewForComponentAsync().WaitEx();
			// With no rows, both texts show the no-supported-devices message; otherwise
			// ComponentInfo is cleared and SelectionInfo reflects the count, e.g. three selected
			// rows give the formatted text with 3.
			if (Components == null || Components.Length == 0)
			{
				SelectionInfo = (ComponentInfo = Resources.Suite_NoSupportedDevicesFound);
			}
			else
			{
				ComponentInfo = null;
				if (SelectedComponents == null || SelectedComponents.Length == 0)
				{
					SelectionInfo = Resources.Suite_NoDevicesSelected;
				}
				else if (SelectedComponents.Length == 1)
				{
					SelectionInfo = Resources.Suite_OneDeviceSelected;
				}
				else
				{
					SelectionInfo = string.Format(Resources.Suite_XDevicesSelected, SelectedComponents.Length);
				}
			}
			// The texts captured at the start are compared so notifications are raised only for
			// texts that changed.
			if (componentInfo != ComponentInfo)
			{
				OnPropertyChanged("ComponentInfo");
			}
			if (selectionInfo != SelectionInfo)
			{
				OnPropertyChanged("SelectionInfo");
			}
		}

		/// <summary>
		/// An options view is supported when the product order code contains "CMMT", or when the
		/// "HasExportOptions" parameter of the component, its main engineering component or its
		/// product lists this format.
		/// </summary>
		public virtual bool IsOptionsViewSupported(SuiteComponent component)
		{
			if (!((Func<bool>)(() =>
			{
				string orderCode = component?.MainEngineeringComponent?.Product?.OrderCode;
				if (string.IsNullOrEmpty(orderCode))
				{
					return false;
				}
				return orderCode.Contains("CMMT");
			}))() && !SupportsExportFormat(component, "HasExportOptions") && !SupportsExportFormat(component.MainEngineeringComponent, "HasExportOptions"))
			{
				return SupportsExportFormat(component.MainEngineeringComponent?.Product, "HasExportOptions");
			}
			return true;
		}

		private bool SupportsExportFormat(IItemBase item, string parameterName)
		{
			// The parameter holds a semicolon-separated list compared entry by entry with exact
			// string equality; e.g. "A;B" matches the format "B" but not "b". A null item or a
			// missing value gives false.
			string exportFormats = item?.ParameterSet.GetValue<string>(parameterName);
			if (exportFormats == null)
			{
				return false;
			}
			return exportFormats.Split(new char[1] { ';' }).Any((string exportFormat) => exportFormat == _serializationDescriptor.Format);
		}

		private async Task LoadViewForComponentAsync()
		{
			// Moves to the captured UI context because this method sets bound properties and
			// creates a progress dialog.
			await _uiContext.SwitchToAsync(DispatcherPriority.Normal);
			FrameworkElement customCanvas = null;
			try
			{
				// Only a single selection gets an options view; with zero or several selected rows
				// CustomCanvas ends up null.
				if (SelectedComponents.Length == 1)
				{
					using (LazyProgressDialog progressDialog = new LazyProgressDialog(_systemInstances.DialogService))
					{
						SuiteComponent component = SelectedComponents[0].Component;
						// A cached non-null view is taken over through the assignment inside the
						// condition; a missing or null cache entry makes the view be fetched
						// instead.
						if (component != null && IsOptionsViewSupported(component) && (!_views.TryGetValue(component, out FrameworkElement cachedView) || (customCanvas = cachedView) == null))
						{
							customCanvas = await GetOptionsViewAsync(component, progressDialog);
						}
					}
				}
			}
			finally
			{
				// Runs on every outcome: the initializing state is cleared, the chosen view (or
				// null) is published, and commands are re-queried so ExportCommand re-evaluates
				// its can-execute.
				IsToolInitializing = false;
				CustomCanvas = customCanvas;
				CommandManager.InvalidateRequerySuggested();
			}
		}

		private async Task<FrameworkElement> GetOptionsViewAsync(SuiteComponent component, LazyProgressDialog progressDialog)
		{
			FrameworkElement view = null;
			// Without a tool there is no view, and null is returned.
			ITool tool = await GetToolAsync(component, progressDialog);
			if (tool != null)
			{
				view = await GetViewAsync(component, tool);
			}
			return view;
		}

		private async Task<FrameworkElement> GetViewAsync(SuiteComponent component, ITool tool)
		{
			FrameworkElement view = null;
			// Service lookup and view creation continue on the thread pool after this switch.
			await TaskContext.ToThreadPool();
			if (await tool.GetServiceAsync<IDataSerializerOptions>() is IDataSerializerOptions dataSerializerOptions)
			{
				ViewReference viewReference;
				// The descriptor-specific view of IDataSerializerOptions2 is preferred; with the
				// older interface, CanSerialize is called with the descriptor, its result is
				// discarded, and the view is requested without a descriptor.
				if (dataSerializerOptions is IDataSerializerOptions2 dataSerializerOptions2)
				{
					viewReference = dataSerializerOptions2.GetOptionsView(_serializationDescriptor);
				}
				else
				{
					component.GetService<IDataSerializer>().CanSerialize(_serializationDescriptor);
					viewReference = dataSerializerOptions.GetOptionsView();
				}
				// Without a SuiteViewProvider in the component's tool objects the method returns
				// null and nothing is cached.
				SuiteViewProvider suiteViewProvider = component.MetaData.GetValue<ToolObjects>()?.SuiteViewProvider;
				if (suiteViewProvider != null)
				{
					try
					{
						view = await suiteViewProvider.GetViewAsync(viewReference, 0u);
						if (view != null)
						{
							// Dictionary.Add throws if the component already has an entry; that is
							// caught below and logged, while the fetched view is still returned.
							_views.Add(component, view);
						}
					}
					catch (Exception ex)
					{
						// Failures are only logged; the view stays null, so no options canvas is
						// shown.
						_logger.Error("Failed to get options view for " + component.Name + ". Exception message: " + ex.Message);
					}
				}
			}
			return view;
		}

		private async Task<ITool> GetToolAsync(SuiteComponent component, LazyProgressDialog progressDialog)
		{
			// A ToolViewModel already in the metadata means the tool was set up earlier, so
			// creation is skipped and the tool is looked up directly.
			component.MetaData.TryGetValue<ToolViewModel>(out var toolViewModel);
			if (toolViewModel == null)
			{
				await progressDialog.UpdateAsync(delegate(IProgressDialog u)
				{
					u.Caption = Resources.Suite_RetrievingExportOptionsCaption;
					u.Message = string.Format(Resources.Suite_PluginInitialization, component.Name);
				});
				// While the tool starts, Export is disabled through its can-execute, the old
				// canvas is cleared, and a progress text is shown.
				IsToolInitializing = true;
				CustomCanvas = null;
				ProgressText = string.Format(Resources.Suite_PluginInitialization, component.Name);
				if (_systemInstances.ComponentManager.GetComponentTool(component) == null)
				{
					ComponentResult componentResult = await _systemInstances.ComponentManager.CreateComponentToolAsync(component);
					// Any result other than zero counts as failure; it is logged and no tool is
					// returned.
					if (componentResult != 0)
					{
						_logger.Error($"Failed to create component tool for {component.Name}. Result: {componentResult}");
						return null;
					}
				}
				// Tool objects are read from the metadata after creation; without them no
				// ToolViewModel is initialized, but the tool lookup below still runs.
				component.MetaData.TryGetValue<ToolObjects>(out var toolObjects);
				if (toolObjects != null)
				{
					toolViewModel = new ToolViewModel(toolObjects, _systemInstances);
					await toolViewModel.InitializeAsync();
				}
			}
			// May return null when no tool is registered for the component.
			return _systemInstances.ComponentManager.GetComponentTool(component);
		}
	}
}
