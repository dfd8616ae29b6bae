/*
 * Lists the methods that the page's data models expose, runs a chosen method through a derived
 * class and shows what it returns. LoadingAsync gathers method definitions from every non-null
 * data model on a background task, wraps each one in a MethodWrapper whose command calls Execute
 * and CanExecute, and passes the finished view to the UI dispatcher. A one-slot semaphore allows
 * one load at a time, and StopLoadingTask uses a shared flag to make the running load give up
 * before the next one starts. Data model changes, active role changes and resume start a reload;
 * suspend, online state changes and disposal release wrappers. Execute turns each response into
 * parameter wrappers held in LastResponse.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.Common.UI.WPF;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Parameters.TransientMethodParameter;
using Zallevia.Commissioning.DataModel.UI.WPF.Controls.MethodListControl.ViewModels;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls.FilterControls.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Data;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ToolSuite.SDK.Threading;

// ReSharper disable ForCanBeConvertedToForeach

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.MethodListPage
{
	/// <inheritdoc />
	public abstract class MethodListPageViewModel : DataPageViewModelBase
	{
		/// <summary>
		/// Wrappers built from the most recent method response. DisposeLastResponse replaces them
		/// and disposes the old ones.
		/// </summary>
		private ObservableCollection<TransientMethodParameterWrapper> _lastResponse;
		/// <summary>
		/// The background load that was started last. StopLoadingTask awaits it and then resets it
		/// to null.
		/// </summary>
		private Task _loadingTask;
		/// <summary>
		/// One slot, so only one LoadingAsync call at a time can stop the previous load and store a
		/// new _loadingTask.
		/// </summary>
		private readonly System.Threading.SemaphoreSlim _loadingLock = new System.Threading.SemaphoreSlim(1, 1);
		private ListCollectionView _methodItems;
		private string _searchText;
		private bool _showHeaders;
		/// <summary>
		/// Set only while StopLoadingTask awaits the running load. The load body checks it to give
		/// up, and disposes any wrappers it has already made.
		/// </summary>
		private bool _stopLoadingTask;
		private string _textualInformation;

		/// <inheritdoc />
		public MethodListPageViewModel()
		{
			// Headers are shown by default. Setting this also raises a change for MethodItems.
			ShowHeaders = true;
			IdFilterViewModel = new IdFilterViewModel();
			NameFilterViewModel = new NameFilterViewModel();
			MethodParametersFilterViewModel = new MethodParametersFilterViewModel();
		}

		/// <inheritdoc />
		public ListCollectionView MethodItems
		{
            get => _methodItems;
            private set
            {
                _methodItems = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<TransientMethodParameterWrapper> LastResponse
        {
            get => _lastResponse;
            private set
            {
                _lastResponse = value;
                OnPropertyChanged();
            }
        }

		/// <inheritdoc />
		public string SearchText
		{
            get => _searchText;
            set
			{
				_searchText = value;
				OnPropertyChanged();
			}
		}

		/// <inheritdoc />
		public bool ShowHeaders
		{
            get => _showHeaders;
            set
            {
                _showHeaders = value;
                OnPropertyChanged();
                // Raising MethodItems as well makes bindings on the list read the view again when
                // header visibility changes.
                OnPropertyChanged(nameof(MethodItems));
            }
        }

		/// <inheritdoc />
		public string TextualInformation
		{
            get => _textualInformation;
            private set
            {
                _textualInformation = value;
                OnPropertyChanged();
            }
        }

		/// <inheritdoc />
		public bool DoCleanupOnSuspend => true;

		/// <inheritdoc />
		public IdFilterViewModel IdFilterViewModel { get; private set; }

		/// <inheritdoc />
		public NameFilterViewModel NameFilterViewModel { get; private set; }

		/// <inheritdoc />
		public MethodParametersFilterViewModel MethodParametersFilterViewModel { get; private set; }

		/// <inheritdoc />
		protected override void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
		{
			base.DataModelChanged(dataModel, args);

            // Reacts only to models that this page shows. The "!= true" check also treats a null
            // delegate or a null list as "not contained".
            if (DataModels?.Invoke()?.Contains(dataModel) != true)
            {
                return;
            }

            // Not awaited, so the caller goes on while the load runs on its own.
            _ = LoadingAsync();
        }

		/// <inheritdoc />
		protected override void Suspend()
		{
			base.Suspend();

            // DoCleanupOnSuspend is always true here. Suspend therefore always releases the
            // wrappers, and Resume always reloads.
            if (DoCleanupOnSuspend)
			{
				DisposeMethodItems();
			}
		}

		/// <inheritdoc />
		protected override void Resume()
		{
			base.Resume();

			if (MethodItems == null || DoCleanupOnSuspend)
			{
				_ = Task.Run(LoadingAsync);
			}
		}

		/// <inheritdoc />
		protected override void RegisterMessenger(IMessenger messenger)
		{
            base.RegisterMessenger(messenger);

            Messenger?.Register<DataMessageArgs<IRoleDefinition>>
                (DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChanged);
        }

		/// <inheritdoc />
		protected override void DeregisterMessenger(IMessenger messenger)
		{
            base.DeregisterMessenger(messenger);

            Messenger?.Deregister<DataMessageArgs<IRoleDefinition>>
                (DataModelMessageTypeDefines.ActiveRoleChanged, ActiveRoleChanged);
        }

		/// <inheritdoc />
		protected override void OnlineStateChanged(bool onlineState)
        {
            // CanExecute depends on IsOnline, so every command's state is checked again. WaitEx
            // blocks until each check completes. The old response and return-code text are cleared
            // when the state changes.
            MethodItems?.SourceCollection?.Cast<MethodWrapper>().ToList().ForEach(x => x?.ExecuteRelayCommand?.InvalidateCanExecuteAsync()?.WaitEx());
            DisposeLastResponse();
            TextualInformation = null;
        }

		/// <summary>
		/// Method commands are enabled only while the page reports being online.
		/// </summary>
		private bool CanExecute()
		{
			return IsOnline;
		}

		/// <summary>
		/// Executes the method asynchronous.
		/// </summary>
		/// <param name="methodWrapper">The method wrapper.</param>
		/// <param name="responseCallback">The response callback, which provides the C# method invocation response byte and outputs values.</param>
		/// <returns><value>true</value> if execution of method succeeded</returns>
		protected abstract bool ExecuteMethodAsync(MethodWrapper methodWrapper, Action<(byte returnCode, IEnumerable<object> outputs)> responseCallback);

		private void ActiveRoleChanged(object sender, DataMessageArgs<IRoleDefinition> arg)
		{
            // A role change is handled only when the sender is one of the page's data models.
            if (DataModels?.Invoke()?.Contains(sender) != true)
            {
                return;
            }

            _ = Task.Run(LoadingAsync);
        }

		/// <summary>
		/// The lock is held only while the previous load is stopped and the new one is started. It
		/// is released before the new task is awaited, so a later call can take the lock and signal
		/// this load to stop.
		/// </summary>
		private async Task LoadingAsync()
		{
			await _loadingLock.WaitAsync();
			Task loadingTask;
			try
			{
				await StopLoadingTask();
				_loadingTask = Task.Run(() =>
			{
				// The delegate is read again on the background task, so each load sees the model
				// list as it is at that time.
				IEnumerable<IDataModel> localDataModels = DataModels?.Invoke();
				List<(IDataModel dataModel, IMethodDefinition methodDefinition)> dataModelMethodInformation =
					new List<(IDataModel dataModel, IMethodDefinition methodDefinition)>();

				if (localDataModels == null)
				{
					return;
				}

				foreach (IDataModel dataModel in localDataModels)
				{
					IEnumerable<(IDataModel dataModel, IMethodDefinition methodDefinition)> dataModelsAndMethodInfos =
						dataModel?.GetMethodDefinitions(true)?.Select(y => (dataModel, y));

					if (dataModelsAndMethodInfos != null)
					{
						dataModelMethodInformation.AddRange(dataModelsAndMethodInfos);
					}
				}

                // The old list is released even when nothing new is found. A stopped load or a
                // result with no methods therefore leaves MethodItems null.
                DisposeMethodItems();

				if (_stopLoadingTask || !dataModelMethodInformation.Any())
				{
					return;
				}

                ObservableCollection<MethodWrapper> methodWrappers = new ObservableCollection<MethodWrapper>();
				foreach ((IDataModel, IMethodDefinition) methodAndData in dataModelMethodInformation)
				{
					// Checked before each wrapper is created. When a stop is requested, the
					// wrappers made so far, and their parameters, are disposed, because they will
					// never reach MethodItems.
					if (_stopLoadingTask)
					{
						foreach (MethodWrapper createdWrapper in methodWrappers)
						{
							foreach (TransientMethodParameterWrapper parameterWrapper in createdWrapper.Parameters)
							{
								parameterWrapper.Dispose();
							}
							createdWrapper.Dispose();
						}
						return;
					}

					// Each wrapper gets its own command. Execute expects the command parameter to
					// be a MethodWrapper and logs an error otherwise.
					MethodWrapper methodWrapper = new MethodWrapper(methodAndData.Item1, methodAndData.Item2,
						new RelayCommand(Execute, CanExecute));

					methodWrappers.Add(methodWrapper);
				}

				ListCollectionView view = new ListCollectionView(methodWrappers);
				// MethodItems is set on the UI dispatcher because it is bound to the view.
				// InvokeAsync is not awaited, so LoadingFinished may run before the view has been
				// assigned.
				ApplicationDispatcher.Current?.InvokeAsync(() => MethodItems = view);

				LoadingFinished(methodWrappers);
				});
				// Copied inside the lock, because another call may replace or clear _loadingTask
				// once the lock is released.
				loadingTask = _loadingTask;
			}
			finally
			{
				_loadingLock.Release();
			}

			await loadingTask;
		}

		/// <summary>
		/// Called when loading of MethodListplease was finished.
		/// </summary>
		protected virtual void LoadingFinished(IEnumerable<MethodWrapper> methodWrappers)
        {
            // The default only sets up the id filter from the loaded wrappers. Overrides can add
            // further setup.
            IdFilterViewModel?.ConfigureFilterSetup(methodWrappers);
        }

		private void DisposeMethodItems()
		{
            // Takes a snapshot of the current wrappers before MethodItems is cleared, so they can
            // still be disposed afterwards. Each wrapper's parameters are disposed before the
            // wrapper itself.
            List<MethodWrapper> methodWrappers =
                MethodItems?.SourceCollection?.Cast<MethodWrapper>().ToList();

            // The bound property is cleared on the dispatcher. The disposal below does not wait
            // for this to happen.
            ApplicationDispatcher.Current?.InvokeAsync(() =>
                {
                    ListCollectionView view = null;
                    MethodItems = null;

                    return view;
                }
            );

            if (methodWrappers != null)
            {
                foreach (MethodWrapper methodWrapper in methodWrappers)
                {
                    foreach (TransientMethodParameterWrapper transientMethodParameterWrapper in methodWrapper.Parameters)
                    {
                        transientMethodParameterWrapper.Dispose();
                    }
                    methodWrapper.Dispose();
                }
            }
		}

		/// <summary>
		/// LastResponse is set to null first, so bindings drop the wrappers before they are
		/// disposed from the copy.
		/// </summary>
		private void DisposeLastResponse()
		{
			List<TransientMethodParameterWrapper> transientMethodParameterWrappers =
				LastResponse?.ToList();

			LastResponse = null;

			if (transientMethodParameterWrappers != null)
			{
				foreach (TransientMethodParameterWrapper transientMethodParameterWrapper in transientMethodParameterWrappers)
				{
					transientMethodParameterWrapper.Dispose();
				}
			}
		}

		/// <summary>
		/// Must run with _loadingLock held, which LoadingAsync ensures. The flag is set before the
		/// await so the running body sees it at its checks. It is reset afterwards so the next load
		/// is not stopped.
		/// </summary>
		private async Task StopLoadingTask()
		{
			if (_loadingTask != null)
			{
				_stopLoadingTask = true;
				await _loadingTask;
				_stopLoadingTask = false;
				_loadingTask = null;
			}
		}

		private void Execute(object sender)
		{
			if (!(sender is MethodWrapper methodWrapper))
			{
                Messenger?.Logger?.Error($"Error in {MethodBase.GetCurrentMethod().Name}: sender is not of type MethodDefinitionWithCommandAndParameters.");
                return;
            }

			// The bool that ExecuteMethodAsync returns is ignored. All results arrive through the
			// callback as a return code and a list of output values.
			ExecuteMethodAsync(methodWrapper, answer =>
			{
				ObservableCollection<TransientMethodParameterWrapper> transientMethodParameterWrapperList =
                    new ObservableCollection<TransientMethodParameterWrapper>();

				List<IMethodParameterDefinition> returnValues = methodWrapper.MethodDefinition.ReturnValues.ToList();
				List<object> outputs = answer.outputs?.ToList();
				// The return-code text is always set. It is replaced by the mismatch text when
				// there are too few outputs.
				TextualInformation = string.Format(LocalizedTexts.MethodListViewModelReturnCodeText, answer.returnCode);
				// This counts the minimum number of outputs: one per scalar and size per fixed-size
				// array. If there are fewer outputs than that, only the mismatch text is shown and
				// LastResponse stays empty.
				int amountReturnValues = returnValues.Sum(x => x.GetArraySize() is uint arraySize ? (int)arraySize : (x.GetArrayBindingDataName() != null ? 0 : 1)); // Variable Anzahl von Werten der OutputParameter (z.B. Formatted Current Task Error)

				// When outputs is null, neither branch runs, and LastResponse becomes an empty
				// list.
				if (outputs != null && amountReturnValues > outputs.Count)
				{
					TextualInformation = string.Format(LocalizedTexts.MethodListViewModelReturnCodeText, answer.returnCode) + " : " +
						string.Format(LocalizedTexts.MethodListViewModelAnswerElementCountNotCorrectText, amountReturnValues, outputs.Count);
				}
				else if (outputs != null)
				{
					// i is the next unread index in outputs. outputPositions[j] records where the
					// outputs of return value j start. For example, return values [A scalar, B
					// fixed size 3, C scalar] give positions [0, 1, 4] and use five outputs.
					int i = 0;
					IUnitConverter unitConverter = methodWrapper.DataModel.CreateUnitConverter();
					List<int> outputPositions = new List<int>();
					for (int j = 0; j < methodWrapper.MethodDefinition.ReturnValues.Count(); j++)
					{
						outputPositions.Add(i);
						// Fixed-size array: one wrapper per element, all built from the same
						// definition and taking consecutive outputs.
						if (returnValues[j]?.GetArraySize() is uint size)
						{
							for (int k = 0; k < size; k++)
							{
                                TransientMethodParameterWrapper tmp = new TransientMethodParameterWrapper(TransientMethodParameterFactory.Create(
                                    methodWrapper.DataModel.DataModelId, methodWrapper.ComponentAddress, returnValues[j], unitConverter,
                                    methodWrapper.DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(returnValues[j].GetPhysicalQuantityDefinition())));
                                tmp.SetAs<object>(outputs[i]);
                                transientMethodParameterWrapperList.Add(tmp);
                                i++;
							}
						}
						else if (returnValues[j]?.GetArrayBindingDataName() is string name)
						{
							// For an array bound to another return value, this walks back from the
							// current definition to the one whose name matches the binding. Its
							// output value, read where that definition's outputs start, is parsed as
							// the element count. For example, with return values [Count, Items bound
							// to Count] and outputs [2, a, b], two Items entries are created from
							// a and b.
							for (int k = returnValues.ToList().IndexOf(returnValues[j]); k >= 0; k--)
							{
								// Names are compared with invariant-culture equality. Only
								// definitions at or before the current one are searched.
								if (returnValues.ToList()[k].Name.Equals(name, StringComparison.InvariantCulture))
								{
									// The count is parsed from the bound value's text using
									// invariant number formatting. The bound value is read at
									// outputPositions[k], where that definition's outputs begin.
									for (int l = 0; l < int.Parse(outputs[outputPositions[k]].ToString(), NumberFormatInfo.InvariantInfo); l++)
									{
                                        TransientMethodParameterWrapper tmp = new TransientMethodParameterWrapper(TransientMethodParameterFactory.Create(
                                            methodWrapper.DataModel.DataModelId, methodWrapper.ComponentAddress, returnValues[j], unitConverter,
                                            methodWrapper.DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(returnValues[j].GetPhysicalQuantityDefinition())));
                                        tmp.SetAs<object>(outputs[i]);
                                        transientMethodParameterWrapperList.Add(tmp);
                                        i++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A scalar takes its physical quantity from its link attribute.
                            // SingleOrDefault throws if more than one such attribute is present.
                            // The array branches use GetPhysicalQuantityDefinition instead.
                            IPhysicalQuantityDefinition physicalQuantityDefinition =
                                returnValues[j].AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>()
                                    .SingleOrDefault()?.PhysicalQuantityDefinition;
                            TransientMethodParameterWrapper tmp = new TransientMethodParameterWrapper(TransientMethodParameterFactory.Create(
                                methodWrapper.DataModel.DataModelId, methodWrapper.ComponentAddress, returnValues[j], unitConverter,
                                methodWrapper.DataModel.GetCurrentPhysicalUnitDefinitionForPhysicalQuantity(physicalQuantityDefinition)));
                            tmp.SetAs<object>(outputs[i]);
                            transientMethodParameterWrapperList.Add(tmp);
                            i++;
                        }
                    }
                }

				// The previous response is disposed only after the new list is complete, and is
				// then replaced in a single assignment.
				DisposeLastResponse();
				LastResponse = transientMethodParameterWrapperList;
			});
        }

        /// <inheritdoc />
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // The filter view models are dropped before the method wrappers and the last response
            // are released.
            IdFilterViewModel = null;
            NameFilterViewModel = null;
            MethodParametersFilterViewModel = null;

            DisposeMethodItems();
            DisposeLastResponse();
        }
    }
}
