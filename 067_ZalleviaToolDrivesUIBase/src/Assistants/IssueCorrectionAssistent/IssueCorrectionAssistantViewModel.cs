/*
 * Shows every device parameter and internal tool value that currently has warnings or errors,
 * fills each row with a proposed replacement value, and writes the checked proposals back when the
 * user applies. InitContent gets the issue lists from the logic object returned by
 * LogicRequestDelegate, wraps each item, and calls ApplyAlternateValueByIssues to pick a solution
 * from the item's error and warning names. The two wrapper collections are shared state. Their
 * setters wire each row's IsCheckedChanged to the handler that derives the tri-state
 * AreAllSelected, and AreAllSelected pushes its value back down to the rows. Update and apply run
 * on a worker task under _updateLock, with _isInUpdate marking the busy phase; apply turns off
 * issue reporting while it writes and then hides the overlay.
 */
using System;

namespace Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent
{
	using Zallevia.Tool.CommonUIComponents.Helpers;
	using Zallevia.Tool.Drives.CommonLibBase;
	using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
	using Zallevia.Tool.Drives.CommonLibBase.ParameterValueBase;
	using Zallevia.Tool.Drives.Interfaces.DataModel;
	using Zallevia.Tool.Drives.Interfaces.Logic;
	using Zallevia.Tool.Drives.Localisation;
	using Zallevia.Tool.Drives.UIBase.Helpers;
	using Zallevia.Tool.Drives.UIBase.UserControls.ParameterListPage;
	using Zallevia.Tool.Drives.UIBase.ViewModels;
	using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
	using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
	using SciChart.Core.Extensions;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Data;
	using System.Windows.Input;

	/// <summary>
	/// Page lifecycle drives the content: PreResumeAsync shows the loading state, ResumeAsync
	/// rebuilds the rows, PostResumeAsync clears the loading state, and SuspendAsync disposes the
	/// rows and drops them. Most other base hooks are overridden as empty, so this page reacts to
	/// none of those changes.
	/// </summary>
	public class IssueCorrectionAssistantViewModel : BasePageViewModel
	{
		#region Private Fields

		/// <summary>
		/// Rows for internal tool values with issues. Assign them only through
		/// InternalParametersWithIssueWrappers so that the IsCheckedChanged handlers follow the
		/// current rows.
		/// </summary>
		private IEnumerable<InternalParameterIssueCorrectionWrapper> _internalParametersWithIssueWrappers;

		/// <summary>
		/// Rows for device parameters with issues, kept under the same rule as the internal rows
		/// through DeviceParametersWithIssueWrappers.
		/// </summary>
		private IEnumerable<DeviceParameterIssueCorrectionWrapper> _deviceParametersWithIssueWrappers;

		/// <summary>
		/// View over one combined list, with device rows first and internal rows after them. It is
		/// rebuilt on each InitContent and set to null by ClearCollections.
		/// </summary>
		private ListCollectionView _itemsListCollectionView;

		private RelayCommand _applyCommand;

		private RelayCommand _cancelCommand;

		/// <summary>
		/// Tri-state header value: true when all enabled rows are checked, false when none are, and
		/// null when they are mixed.
		/// </summary>
		private bool? _areAllSelected;

		/// <summary>
		/// Set while AreAllSelected writes its value into the rows. Each row's IsCheckedChanged
		/// calls back into the setter, and the guard makes those calls return before they can
		/// overwrite the chosen value.
		/// </summary>
		private bool _isInAllSelectedListApply;
		/// <summary>
		/// Marks a running update or apply. Both entry points return early while it is set, so a
		/// second request during work is dropped rather than queued.
		/// </summary>
		private bool _isInUpdate;
		/// <summary>
		/// Lets only one worker task at a time, from update or apply, rebuild or read the wrapper
		/// collections.
		/// </summary>
		private object _updateLock = new object();

		#endregion Private Fields


		#region Constructors

		/// <summary>
		/// The constructor only wires the commands. Rows are built later by ResumeAsync or by the
		/// update command.
		/// </summary>
		public IssueCorrectionAssistantViewModel()
		{
			ApplyCommand = new RelayCommand(OnApplyCommand);
			CancelCommand = new RelayCommand(OnCancelCommand);
			UpdateRelayCommand = new RelayCommand(OnUpdateCommand);
		}

		/// <summary>
		/// Rebuilds the rows from the current issue state on a worker task. Loading is set before
		/// the busy check, so a dropped call still shows loading, and the task already running
		/// resets it when it finishes.
		/// </summary>
		private void OnUpdateCommand(object obj)
		{
			SetIsLoadingAsync();
			if (_isInUpdate) return;

			Task.Run(() =>
			{
				// Checked again inside the task because another task may have set the flag between
				// the first check and the moment this task runs.
				if (_isInUpdate) return;

				lock (_updateLock)
				{
					_isInUpdate = true;
					// Old rows are disposed before InitContent replaces them. The setters then
					// detach the handlers from the disposed rows.
					DisposeContent();
					InitContent();
					_isInUpdate = false;
					ResetIsLoadingAsync();
				}
			});
		}

		#endregion Constructors

		#region Public Methods
		/// <summary>
		/// applys new values to all parameters.
		/// </summary>
		/// <param name="dataContext"></param>
		protected virtual void OnApplyCommand(object dataContext)
		{
			// A row is written only if it is checked and has both a target and a proposed value
			// container. Unchecked rows keep their current value.
			SetIsLoadingAsync();

			if (_isInUpdate) return;

			Task.Run(() =>
			{
				if (_isInUpdate) return;

				lock (_updateLock)
				{
					_isInUpdate = true;

					// One token is created and given to both DisableIssueReporting and
					// EnableIssueReporting, so reporting stays off while the loops write values.
					var disableDataIssueReportingToken = new DisableStateToken();
					LogicRequestDelegate?.Invoke()?.DataIssueManager.DisableIssueReporting(disableDataIssueReportingToken);

					if (DeviceParametersWithIssueWrappers != null)
					{
						foreach (var issueCorrectionWrapper in DeviceParametersWithIssueWrappers)
						{
							if (issueCorrectionWrapper?.IsChecked == true &&
							    issueCorrectionWrapper.ToolParameter != null &&
							    issueCorrectionWrapper.ConfigValueContainer != null)
							{
								// SetValueOf takes the proposed value. The display text is then
								// copied separately, so the parameter's bound text matches the
								// proposal's text.
								issueCorrectionWrapper.ToolParameter.SetValueOf(issueCorrectionWrapper.ConfigValueContainer);
								issueCorrectionWrapper.ToolParameter.BindableValueText =
									issueCorrectionWrapper.ConfigValueContainer.BindableValueText;
							}
						}
					}

					if (InternalParametersWithIssueWrappers != null)
					{
						foreach (var issueCorrectionWrapper in InternalParametersWithIssueWrappers)
						{
							if (issueCorrectionWrapper?.IsChecked == true &&
							    issueCorrectionWrapper.ToolValue != null &&
							    issueCorrectionWrapper.InternalConfigValueContainer != null)
							{
								((ICalculatable) issueCorrectionWrapper.ToolValue)?.SetValueOf(issueCorrectionWrapper.InternalConfigValueContainer);
								// ToolValue is cast to ICalculatable to reach SetValueOf, and its
								// text is then copied in the same way as for device rows.
								issueCorrectionWrapper.ToolValue.BindableValueText =
									issueCorrectionWrapper.InternalConfigValueContainer.BindableValueText;
							}
						}
					}

					// Reporting resumes only after every checked value in both loops has been
					// written.
					LogicRequestDelegate?.Invoke()?.DataIssueManager.EnableIssueReporting(disableDataIssueReportingToken);
					_isInUpdate = false;
					ResetIsLoadingAsync();
					Task.Delay(100);

					// The overlay is hidden and the page suspended from the worker task once the
					// writes are done. Cancel takes these two steps without writing anything.
					HostDialogService?.HideOverlayPageAsync();
					SuspendBase();
				}
			});
		}

		/// <summary>
		/// closes the IssueCorrectionAssistant view.
		/// </summary>
		/// <param name="dataContext"></param>
		protected virtual void OnCancelCommand(object dataContext)
		{
			// Nothing is written back. Only the overlay is hidden and the page suspended, as at
			// the end of apply.
			HostDialogService?.HideOverlayPageAsync();
			SuspendBase();
		}

		#endregion Public Methods

		#region Protected Methods

		/// <summary>
		/// Empty base hooks follow. This page rebuilds its content only on resume and on update.
		/// </summary>
		protected override void HandlePropertyChanges(string propertyName)
		{
			// not used
		}

		protected override void PreInitialiseViewModel()
		{
			// not used
		}

		protected override void InitialiseViewModel()
		{
			// not used
		}

		protected override void OnTranslationContainerChanged()
		{
			// not used
		}

		protected override void ConfigurationIsValidChanged()
		{
			// not used
		}

		protected override void DeviceDataModelChanged()
		{
			// not used
		}

		protected override void InternalDataModelChanged()
		{
			// not used
		}

		protected override void ActiveRoleChanged()
		{
			// not used
		}

		protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
		{
			// not used
			return null;
		}

		protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
		{
			// not used
			return null;
		}

		/// <summary>
		/// Disposal must come before clearing, because once the properties are null the rows can no
		/// longer be reached to dispose them. Clearing also detaches the IsCheckedChanged handlers
		/// through the setters.
		/// </summary>
		protected override void SuspendAsync()
		{
			DisposeContent();
			ClearCollections();
		}

		private void ClearCollections()
		{
			DeviceParametersWithIssueWrappers = null;
			InternalParametersWithIssueWrappers = null;
			ItemsListCollectionView = null;
		}

		private void DisposeContent()
		{
			// The null-conditional calls skip a collection that is already null, for example after
			// ClearCollections.
			DeviceParametersWithIssueWrappers?.ForEachDo(x => x.Dispose());
			InternalParametersWithIssueWrappers?.ForEachDo(x => x.Dispose());
		}

		/// <summary>
		/// Loading is shown before the base resume runs. PostResumeAsync hides it after ResumeAsync
		/// has built the rows.
		/// </summary>
		protected override void PreResumeAsync()
		{
			SetIsLoadingAsync();
			base.PreResumeAsync();
		}

		protected override void ResumeAsync()
		{
			// Rows left from a previous resume are disposed before new ones replace them.
			DisposeContent();
			InitContent();
		}

		protected override void PostResumeAsync()
		{
			base.PostResumeAsync();
			ResetIsLoadingAsync();
		}

		/// <summary>
		/// If there is no logic object or it returns a null list, that collection becomes null
		/// rather than empty. An empty list gives an empty collection, so the view can hold zero
		/// rows.
		/// </summary>
		private void InitContent()
		{
			// Device parameters are kept if they have warnings or are not valid. Internal values
			// are kept if they have warnings or errors. The delegate is invoked once for each
			// list.
			IEnumerable<IToolParameter> collectionIssueParameters = LogicRequestDelegate?.Invoke()?.GetDataList(true)
				?.Where(x => x.HasWarnings || !x.IsValid);
			IEnumerable<IToolValue> collectionIssueInternals =
				LogicRequestDelegate?.Invoke()?.GetToolValueList()?.Where(x => x.HasWarnings || x.HasErrors);
			var issueCorrectionList = new List<IParameterIssueCorrectionWrapper>();

			if (collectionIssueParameters != null)
			{
				DeviceParametersWithIssueWrappers = new ObservableCollection<DeviceParameterIssueCorrectionWrapper>(
					collectionIssueParameters.Select(x =>
					{
						// A row starts checked only when its current value equals its default; see
						// GetCheckedState.
						return new DeviceParameterIssueCorrectionWrapper(TranslationContainer, x) { IsChecked = GetCheckedState(x) };
					}));
				// Proposals are computed after the collection is assigned, so they change the same
				// row objects the setter subscribed to.
				ApplyNewAlternateValues(DeviceParametersWithIssueWrappers);
				issueCorrectionList.AddRange(DeviceParametersWithIssueWrappers);
			}
			else
			{
				DeviceParametersWithIssueWrappers = null;
			}

			if (collectionIssueInternals != null)
			{
				InternalParametersWithIssueWrappers = new ObservableCollection<InternalParameterIssueCorrectionWrapper>(
					collectionIssueInternals?.Select(x =>
						new InternalParameterIssueCorrectionWrapper(TranslationContainer, x) { IsChecked = GetCheckedState(x) }));
				ApplyNewAlternateValues(InternalParametersWithIssueWrappers);
				issueCorrectionList.AddRange(InternalParametersWithIssueWrappers);
			}
			else
			{
				InternalParametersWithIssueWrappers = null;
			}

			// Called by hand because the IsChecked values in the initializers were set before the
			// setters attached the handler. Without this call, AreAllSelected would not reflect
			// the starting states.
			ParameterIssueCorrectionWrapperOnIsCheckedChanged(this, EventArgs.Empty);

			// The view wraps this plain list, so later changes to the two collections do not
			// appear in it.
			ItemsListCollectionView = new ListCollectionView(issueCorrectionList);
		}

		/// <summary>
		/// Uses object Equals, so a null value matches a null default and boxed numbers compare by
		/// value. Example: value 5 with default 5 gives true, value 5 with default 0 gives false,
		/// and a null argument gives false.
		/// </summary>
		private bool GetCheckedState(ICalculatable calculatable)
		{
			return calculatable != null &&
			       Equals(calculatable.ObjectValue, calculatable.ObjectDefault);
		}

		// ReSharper disable once SuggestBaseTypeForParameter
		private void ApplyNewAlternateValues(IEnumerable<DeviceParameterIssueCorrectionWrapper> deviceParametersWithIssueWrappers)
		{
			// Merges each row's Errors and then its Warnings into one object list and passes it to
			// ApplyAlternateValueByIssues. List order does not matter there, because that method
			// tests conditions in its own fixed order.
			foreach (var singleParameterIssueCorrectionWrapper in deviceParametersWithIssueWrappers)
			{
				var listWarningsAndErrors = new List<object>();

				List<object> warningList = singleParameterIssueCorrectionWrapper?.ToolParameter?.Errors?.Cast<object>().ToList();
				if (warningList != null)
				{
					listWarningsAndErrors.AddRange(warningList);
				}

				List<object> boolList = singleParameterIssueCorrectionWrapper?.ToolParameter?.Warnings?.Cast<object>().ToList();
				if (boolList != null)
				{
					listWarningsAndErrors.AddRange(boolList);
				}

				ApplyAlternateValueByIssues(listWarningsAndErrors, singleParameterIssueCorrectionWrapper);
			}
		}

		// ReSharper disable once SuggestBaseTypeForParameter
		private void ApplyNewAlternateValues(IEnumerable<InternalParameterIssueCorrectionWrapper> internalParametersWithIssueWrappers)
		{
			// Same merge as for device rows, reading the Errors and Warnings of the row's
			// ToolValue.
			foreach (var singleInternalParameterIssueCorrectionWrapper in internalParametersWithIssueWrappers)
			{
				var listWarningsAndErrors = new List<object>();

				List<object> warningList = singleInternalParameterIssueCorrectionWrapper?.ToolValue?.Errors?.Cast<object>().ToList();
				if (warningList != null)
				{
					listWarningsAndErrors.AddRange(warningList);
				}

				List<object> boolList = singleInternalParameterIssueCorrectionWrapper?.ToolValue?.Warnings?.Cast<object>().ToList();
				if (boolList != null)
				{
					listWarningsAndErrors.AddRange(boolList);
				}

				ApplyAlternateValueByIssues(listWarningsAndErrors, singleInternalParameterIssueCorrectionWrapper);
			}
		}

		/// <summary>
		/// Picks one solution per row in a fixed priority: unreadable, not writeable, empty string,
		/// illegal characters, too small, too big, too-small warning, too-big warning, then the two
		/// possibility warnings. Contains compares entries with the member names as strings, so
		/// only entries equal to those strings match. Example: a row with both ValueTooSmall and
		/// ValueTooSmallWarning gets MinimumValue because the error is tested first. A row that
		/// matches nothing keeps its earlier solution.
		/// </summary>
		private static void ApplyAlternateValueByIssues(IEnumerable<object> issues,
			IParameterIssueCorrectionWrapper parameterIssueCorrectionWrapper)
		{
			if (issues == null || parameterIssueCorrectionWrapper == null)
			{
				return;
			}

			// An unreadable row gets its current value and text copied into the proposal and is
			// marked NoSolution. The == false test means a null OriginalParameterWrapper does not
			// take this branch.
			if (parameterIssueCorrectionWrapper.OriginalParameterWrapper?.IsUserReadable == false)
			{
				(parameterIssueCorrectionWrapper.ConfigValueContainerWrapper as ConfigValueContainerWrapper)?.SetValueOf(
					parameterIssueCorrectionWrapper.OriginalParameterWrapper as ICalculatable);

				if (parameterIssueCorrectionWrapper.ConfigValueContainerWrapper is ConfigValueContainerWrapper configValueContainerWrapper)
				{
					configValueContainerWrapper.BindableValueText = parameterIssueCorrectionWrapper.OriginalParameterWrapper.BindableValueText;
				}

				parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.NoSolution);
			}
			else if (parameterIssueCorrectionWrapper.OriginalParameterWrapper?.IsWriteable == false)
			{
				// A readable but not writeable row is marked NoSolution, and its proposal is left
				// untouched.
				parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.NoSolution);
			}
			else if (issues.Contains(nameof(ParameterValueErrors.ParameterValueBaseStringEmpty)))
			{
				(parameterIssueCorrectionWrapper.ConfigValueContainerWrapper as ConfigValueContainerWrapper)?.SetValueOf(
					parameterIssueCorrectionWrapper.OriginalParameterWrapper as ICalculatable);

				if (parameterIssueCorrectionWrapper.ConfigValueContainerWrapper is ConfigValueContainerWrapper
					 configValueContainerWrapperStringEmpty)
				{
					// The proposal is reset to the current value, and its text is rebuilt from the
					// proposal's own ObjectValue instead of being copied from the original's text
					// as in the unreadable branch.
					configValueContainerWrapperStringEmpty.BindableValueText =
						configValueContainerWrapperStringEmpty.Container.ObjectValueToString(
							configValueContainerWrapperStringEmpty.ObjectValue, false);
				}

				parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.LastValidValue);
			}
			else if (issues.Contains(nameof(ParameterValueErrors.ParameterValueBaseStringHasIllegalCharacters)))
			{
				(parameterIssueCorrectionWrapper.ConfigValueContainerWrapper as ConfigValueContainerWrapper)?.SetValueOf(
					parameterIssueCorrectionWrapper.OriginalParameterWrapper as ICalculatable);
				if (parameterIssueCorrectionWrapper.ConfigValueContainerWrapper is ConfigValueContainerWrapper
					 configValueContainerWrapperStringIllegalCharacters)
				{
					// Handled the same way as the empty string case, and also marked
					// LastValidValue.
					configValueContainerWrapperStringIllegalCharacters.BindableValueText =
						configValueContainerWrapperStringIllegalCharacters.Container.ObjectValueToString(
							configValueContainerWrapperStringIllegalCharacters.ObjectValue, false);
				}

				parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.LastValidValue);
			}
			else if (issues.Contains(nameof(ParameterValueErrors.ParameterValueBaseValueTooSmall)))
			{
				// set minimum value
				if (parameterIssueCorrectionWrapper.ConfigValueContainerWrapper is ConfigValueContainerWrapper configValueContainerWrapper &&
				    configValueContainerWrapper.Container != null)
				{
					// A minimum that implements IToolCloneable is passed through CloneObject
					// before it is assigned. Any other value, including null, is assigned as it
					// is.
					if ((parameterIssueCorrectionWrapper.OriginalParameterWrapper as ICalculatable)?.ObjectMinimum is IToolCloneable)
					{
						((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
							((IToolCloneable) ((ICalculatable) parameterIssueCorrectionWrapper.OriginalParameterWrapper).ObjectMinimum)
							.CloneObject();
					}
					else
					{
						((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
							(parameterIssueCorrectionWrapper.OriginalParameterWrapper as ICalculatable)?.ObjectMinimum;
					}
				}

				// MinimumValue is set even when the container check failed and no value was
				// written.
				parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.MinimumValue);
			}
			else if (issues.Contains(nameof(ParameterValueErrors.ParameterValueBaseValueTooBig)))
			{
				// set maximum value
				if (parameterIssueCorrectionWrapper?.ConfigValueContainerWrapper is ConfigValueContainerWrapper
						configValueContainerWrapper &&
				    configValueContainerWrapper.Container != null)
				{
					// Mirrors the too-small branch using ObjectMaximum, and MaximumValue is
					// likewise set even if nothing was written.
					if ((parameterIssueCorrectionWrapper.OriginalParameterWrapper as ICalculatable)?.ObjectMaximum is IToolCloneable)
					{
						((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
							((IToolCloneable) ((ICalculatable) parameterIssueCorrectionWrapper.OriginalParameterWrapper).ObjectMaximum)
							.CloneObject();
					}
					else
					{
						((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
							(parameterIssueCorrectionWrapper.OriginalParameterWrapper as ICalculatable)?.ObjectMaximum;
					}
				}

				parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.MaximumValue);
			}
			else if (issues.Contains(nameof(ParameterValueWarnings.ParameterValueBaseValueTooSmallWarning)))
			{
				// set minimum additional value
				if (parameterIssueCorrectionWrapper.ConfigValueContainerWrapper is ConfigValueContainerWrapper configValueContainerWrapper &&
				    configValueContainerWrapper.Container != null)
				{
					// The warning branches read the additional limits directly from
					// OriginalParameterWrapper, without the ICalculatable cast used for the hard
					// limits.
					if (parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectAdditionalMinimum is IToolCloneable)
					{
						((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
							((IToolCloneable) parameterIssueCorrectionWrapper.OriginalParameterWrapper.ObjectAdditionalMinimum)
							.CloneObject();
					}
					else
					{
						((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
							parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectAdditionalMinimum;
					}
				}

				// As with the hard limits, the solution is set whether or not a value was written.
				parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.AdditionalMinimumValue);
			}
			else if (issues.Contains(nameof(ParameterValueWarnings.ParameterValueBaseValueTooBigWarning)))
			{
				// set maximum additional value
				if (parameterIssueCorrectionWrapper.ConfigValueContainerWrapper is ConfigValueContainerWrapper configValueContainerWrapper &&
				    configValueContainerWrapper.Container != null)
				{
					if (parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectAdditionalMaximum is IToolCloneable)
					{
						((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
							((IToolCloneable) parameterIssueCorrectionWrapper.OriginalParameterWrapper.ObjectAdditionalMaximum)
							.CloneObject();
					}
					else
					{
						((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
							parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectAdditionalMaximum;
					}
				}

				parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.AdditionalMaximumValue);
			}
			else if (issues.Any(x => x.ToString().StartsWith(nameof(ParameterValueWarnings.ParameterValueBasePossibilityWarning))))
			{
				// Possibility warnings match by prefix on ToString, so any entry whose text starts
				// with the warning name counts. The proposal becomes the additional default if one
				// exists, and otherwise the default.
				if (parameterIssueCorrectionWrapper.ConfigValueContainerWrapper is ConfigValueContainerWrapper configValueContainerWrapper &&
				    configValueContainerWrapper.Container != null)
				{
					// Here the solution is set only inside the container check, unlike in the
					// limit branches. A row without a usable container keeps its earlier solution.
					if (parameterIssueCorrectionWrapper.OriginalParameterWrapper?.AdditionalDefaultExists == true)
					{
						if (parameterIssueCorrectionWrapper.OriginalParameterWrapper.ObjectAdditionalDefault is IToolCloneable)
						{
							((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
								((IToolCloneable) parameterIssueCorrectionWrapper.OriginalParameterWrapper.ObjectAdditionalDefault).CloneObject();
						}
						else
						{
							((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
								parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectAdditionalDefault;
						}

						parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.AdditionalDefaultValue);
					}
					else
					{
						if (parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectDefault is IToolCloneable)
						{
							((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
								((IToolCloneable) parameterIssueCorrectionWrapper.OriginalParameterWrapper.ObjectDefault).CloneObject();
						}
						else
						{
							((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
								parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectDefault;
						}

						parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.DefaultValue);
					}
				}
			}
			else if (issues.Any(x => x.ToString().StartsWith(nameof(ParameterValueWarnings.ParameterValueBaseNoTextPossibilityWarning))))
			{
				// Uses the same choice between additional default and default as the possibility
				// warning branch, here for the no-text variant.
				if (parameterIssueCorrectionWrapper.ConfigValueContainerWrapper is ConfigValueContainerWrapper configValueContainerWrapper &&
				    configValueContainerWrapper.Container != null)
				{
					if (parameterIssueCorrectionWrapper.OriginalParameterWrapper?.AdditionalDefaultExists == true)
					{
						if (parameterIssueCorrectionWrapper.OriginalParameterWrapper.ObjectAdditionalDefault is IToolCloneable)
						{
							((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
								((IToolCloneable) parameterIssueCorrectionWrapper.OriginalParameterWrapper.ObjectAdditionalDefault).CloneObject();
						}
						else
						{
							((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
								parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectAdditionalDefault;
						}

						parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.AdditionalDefaultValue);
					}
					else
					{
						if (parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectDefault is IToolCloneable)
						{
							((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
								((IToolCloneable) parameterIssueCorrectionWrapper.OriginalParameterWrapper.ObjectDefault).CloneObject();
						}
						else
						{
							((ICalculatable) configValueContainerWrapper.Container).ObjectValue =
								parameterIssueCorrectionWrapper.OriginalParameterWrapper?.ObjectDefault;
						}

						parameterIssueCorrectionWrapper.SetSolution(IssueCorrectionSolution.DefaultValue);
					}
				}
			}
		}

		/// <summary>
		/// The remaining overrides are empty hooks for essential attributes, online state and key
		/// input.
		/// </summary>
		protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
		{
			// not used
		}

		protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
		{
			// not used
		}

		protected override void OnlineStateChanged(bool onlineState)
		{
			// not used
		}

		public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
		{
			// not used
		}

		#endregion Protected Methods

		#region Public Properties

		public RelayCommand ApplyCommand
		{
			get => _applyCommand;
			set => _applyCommand = value;
		}

		public RelayCommand CancelCommand
		{
			get => _cancelCommand;
			set => _cancelCommand = value;
		}

		/// <summary>
		/// Raises a notification on every set, including the null assigned in ClearCollections.
		/// </summary>
		public ListCollectionView ItemsListCollectionView
		{
			get => _itemsListCollectionView;
			set
			{
				_itemsListCollectionView = value;
				OnPropertyChanged(nameof(ItemsListCollectionView));
			}
		}

		/// <summary>
		/// Detaches the handler from every row of the old collection before attaching it to the new
		/// one. Replaced or cleared rows then stop updating AreAllSelected, and reassigning the
		/// same collection does not attach the handler twice.
		/// </summary>
		public IEnumerable<InternalParameterIssueCorrectionWrapper> InternalParametersWithIssueWrappers
		{
			get => _internalParametersWithIssueWrappers;
			set
			{
				if (_internalParametersWithIssueWrappers != null)
				{
					foreach (var internalParameterWrapper in _internalParametersWithIssueWrappers)
					{
						if (internalParameterWrapper != null)
						{
							internalParameterWrapper.IsCheckedChanged -= ParameterIssueCorrectionWrapperOnIsCheckedChanged;
						}
					}
				}

				_internalParametersWithIssueWrappers = value;

				if (_internalParametersWithIssueWrappers != null)
				{
					foreach (var internalParameterWrapper in _internalParametersWithIssueWrappers)
					{
						if (internalParameterWrapper != null)
						{
							internalParameterWrapper.IsCheckedChanged += ParameterIssueCorrectionWrapperOnIsCheckedChanged;
						}
					}
				}

				OnPropertyChanged(nameof(InternalParametersWithIssueWrappers));
			}
		}

		/// <summary>
		/// Uses the same detach-then-attach pattern as the internal collection.
		/// </summary>
		public IEnumerable<DeviceParameterIssueCorrectionWrapper> DeviceParametersWithIssueWrappers
		{
			get => _deviceParametersWithIssueWrappers;
			set
			{
				if (_deviceParametersWithIssueWrappers != null)
				{
					foreach (var deviceParameterWrapper in _deviceParametersWithIssueWrappers)
					{
						if (deviceParameterWrapper != null)
						{
							deviceParameterWrapper.IsCheckedChanged -= ParameterIssueCorrectionWrapperOnIsCheckedChanged;
						}
					}
				}

				_deviceParametersWithIssueWrappers = value;

				if (_deviceParametersWithIssueWrappers != null)
				{
					foreach (var deviceParameterWrapper in _deviceParametersWithIssueWrappers)
					{
						if (deviceParameterWrapper != null)
						{
							deviceParameterWrapper.IsCheckedChanged += ParameterIssueCorrectionWrapperOnIsCheckedChanged;
						}
					}
				}

				OnPropertyChanged(nameof(DeviceParametersWithIssueWrappers));
			}
		}

		/// <summary>
		/// Setting true or false writes that state into every enabled row and forces disabled rows
		/// to unchecked. Null is only stored and leaves the rows as they are. Example: choosing
		/// true with one disabled and two enabled rows checks the two enabled rows and unchecks the
		/// disabled one.
		/// </summary>
		public bool? AreAllSelected
		{
			get => _areAllSelected;
			set
			{
				if (_isInAllSelectedListApply)
				{
					return;
				}

				_areAllSelected = value;
				if (value != null)
				{
					// While this is set, each row's IsCheckedChanged call sets AreAllSelected
					// again and returns at once, so the stored value does not change in the middle
					// of the loop.
					_isInAllSelectedListApply = true;

					foreach (var deviceParameterWrapper in DeviceParametersWithIssueWrappers ?? Enumerable.Empty<DeviceParameterIssueCorrectionWrapper>())
					{
						if (deviceParameterWrapper != null)
						{
							if (deviceParameterWrapper.IsDisabled)
							{
								deviceParameterWrapper.IsChecked = false;
							}
							else
							{
								deviceParameterWrapper.IsChecked = value.Value;
							}
						}
					}

					foreach (var internalParameterWrapper in InternalParametersWithIssueWrappers ?? Enumerable.Empty<InternalParameterIssueCorrectionWrapper>())
					{
						if (internalParameterWrapper != null)
						{
							if (internalParameterWrapper.IsDisabled)
							{
								internalParameterWrapper.IsChecked = false;
							}
							else
							{
								internalParameterWrapper.IsChecked = value.Value;
							}
						}
					}

					_isInAllSelectedListApply = false;
				}

				// A notification is raised for null as well as for applied values. It is skipped
				// only when the guard returned early.
				OnPropertyChanged(nameof(AreAllSelected));
			}
		}

		#endregion Public Properies

		#region Commands

		/// <summary>
		/// Bound command that reloads the rows through OnUpdateCommand.
		/// </summary>
		public RelayCommand UpdateRelayCommand { get; }

		#endregion Commands

		#region EventHandler

		private void ParameterIssueCorrectionWrapperOnIsCheckedChanged(object sender, EventArgs e)
		{
			// Disabled rows are ignored. A null collection counts as fully selected for the true
			// case, and as fully unselected for the false case. Example: two enabled device rows,
			// one checked and one not, gives null.
			if (DeviceParametersWithIssueWrappers == null || DeviceParametersWithIssueWrappers.All(x => x.IsDisabled || x.IsChecked))
			{
				// True is reached only when both collections pass this test. Otherwise the code
				// falls through to check whether all rows are unchecked.
				if (InternalParametersWithIssueWrappers == null || InternalParametersWithIssueWrappers.All(x => x.IsDisabled || x.IsChecked))
				{
					// If this runs inside the AreAllSelected loop, the guard drops the assignment.
					AreAllSelected = true;
					return;
				}
			}

			if ((DeviceParametersWithIssueWrappers == null ||
			     DeviceParametersWithIssueWrappers.All(x => x.IsDisabled || !x.IsChecked)) &&
			    (InternalParametersWithIssueWrappers == null ||
			     InternalParametersWithIssueWrappers.All(x => x.IsDisabled || !x.IsChecked)))
			{
				AreAllSelected = false;
				return;
			}

			// Mixed state: across the two collections, at least one enabled row is checked and at
			// least one is unchecked.
			AreAllSelected = null;
		}

		#endregion
	}
}
