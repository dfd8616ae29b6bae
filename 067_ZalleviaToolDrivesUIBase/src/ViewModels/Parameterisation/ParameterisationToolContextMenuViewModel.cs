namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
	using System.Windows;
	using System.Collections.Generic;
	using Zallevia.Tool.Drives.Interfaces.Messenger;
	using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
	using Zallevia.Tool.Drives.Interfaces.DataModel;
	using Zallevia.Tool.Sdk.Messenger.Interfaces;
	using Zallevia.Tool.Drives.Interfaces.Communication;
	using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
	using Zallevia.Tool.Drives.Localisation;
	using Zallevia.SuiteUI.PlugInSide.Dialog;
	using Zallevia.Tool.Drives.UIBase.Attributes;
	using Zallevia.Tool.Drives.Interfaces.UserInterface;
	using Zallevia.Tool.Drives.Interfaces.Logic;
	using Zallevia.Tool.CommonUIComponents.Helpers;
	using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
	using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
	using System.Linq;
	using SuiteUI = Zallevia.SuiteUI.Contract;
	using Zallevia.Tool.Drives.UIBase.Helpers;
	using System.Threading;

	/// <summary>
	/// View-model of the parameterisation tool context menu.
	/// </summary>
	public abstract class ParameterisationToolContextMenuViewModel : BaseToolContextMenuViewModel
	{
		#region Fields
		private RelayCommand _showFirstSetupWizardCommand;
		private RelayCommand _loadDefaultParameterSet;
		private List<MethodReturnCode> _removeParameterSetCallbackReturnCodes;
		private List<MethodReturnCode> _removeApplicationInformationCallbackReturnCodes;
		private int _numberOfParameterSetSlotsCount;
		private ManualResetEvent _factorySettingsResetEvent;
		private RelayCommand _showIssueCorrectionAssistantCommand;
		private readonly object _factorySettingsLock = new object();
		#endregion

		#region Constructors

		/// <summary>
		/// Creates an instance of this class.
		/// </summary>
		public ParameterisationToolContextMenuViewModel()
		{
			ShowFirstSetupWizardCommand = new RelayCommand(a => {
				// The overlay page is shown before the lazy-loading wrapper is resumed.
				this.HostDialogService.ShowOverlayPageAsync(this.UserInterface.FirstSetupPageLazyLoadingWrapper.Content);
				this.UserInterface?.FirstSetupPageLazyLoadingWrapper?.Resume();
			}, CanExecuteIfOffline);

			ShowIssueCorrectionAssistantCommand = new RelayCommand(a => {
				this.HostDialogService.ShowOverlayPageAsync(this.UserInterface.IssueCorrectionAssistantLazyLoadingWrapper.Content);
				this.UserInterface?.IssueCorrectionAssistantLazyLoadingWrapper?.Resume();
			}, () => { return CanExecuteIfOfflineAndIssuesExist; });

			LoadDefaultParameterSetCommand = new RelayCommand(OnLoadDefaultParameterSetCommand, CanExecuteIfOnline);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the number of parameter sets address of the device, which depends on the
		/// device classification.
		/// </summary>
		public abstract ParameterAddress NumberOfParameterSetSlotsParameterAddress { get; }

		/// <summary>
		/// Gets the method which resets the DS by firmware to factory settings.
		/// Sets startup-ds-and-loading-of-startup-ds-at-reset-detection on.
		/// </summary>
		protected abstract MethodAddress[] LoadDefaultParameterSetCommandMethodAddresses { get; }

		/// <summary>
		/// The showIssueCorrectionAssistant control status for drawing
		/// </summary>
		public ToolBarControlStatusEnum ShowIssueCorrectionAssistantStatus
		{
			get
			{
				// Errors take precedence over warnings, so the status shows Error whenever both
				// exist.
				if (this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.HasAnyParameterErrors == true)
				{
					return ToolBarControlStatusEnum.Error;
				}
				else if (this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.HasAnyParameterWarnings == true)
				{
					return ToolBarControlStatusEnum.Warning;
				}
				else
				{
					return ToolBarControlStatusEnum.None;
				}
			}
		}
		#endregion

		#region RequestMessage
		/// <summary>
		/// Left empty on purpose; a callback is still needed for the request delegate.
		/// </summary>
		private void SetStartupParameterSetCallback(bool obj)
		{
			// nothing to do on answer, but necessary for delegate handling.
		}

		private void ShowFirstSetup(RequestMessageArgs<bool> obj)
		{
			// use application dispatcher. see matching method description.
			ApplicationDispatcher.Current?.Invoke(() => 
			{
				this.ShowFirstSetupWizardCommand.Execute(null);
			});
			obj.AnswerMethod(true);
		}
		#endregion RequestMessage

		/// <summary>
		/// Gets a value indicating whether the "show issue correction" command can be executed.
		/// </summary>
		public bool CanExecuteIfOfflineAndIssuesExist
		{
			get
			{
				// Issues alone are not enough; the assistant is only offered while offline and
				// with no drive configuration change in progress.
				if (!IsOnline && !IsDriveConfigurationChanging)
				{
					if (this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.HasAnyParameterErrors == true)
					{
						return true;
					}
					else if (this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.HasAnyParameterWarnings == true)
					{
						return true;
					}
					return false;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Evaluates if the "show FSW" command can be executed.
		/// </summary>
		/// <returns>
		/// true if the device is offline and no drive configuration is changing; otherwise false.
		/// </returns>
		private bool CanExecuteIfOffline()
		{
			return !IsOnline && !IsDriveConfigurationChanging;
		}

		/// <summary>
		/// Evaluates if the "DLLPS" command can be executed.
		/// </summary>
		/// <returns>
		/// true if the device is online and the connection quality is ok; otherwise false.
		/// </returns>
		private bool CanExecuteIfOnline()
		{
			return IsOnline && IsConnectionQualityOk;
		}

		/// <summary>
		/// Gets/sets the "Show FSW" command object.
		/// </summary>
		public RelayCommand ShowFirstSetupWizardCommand
		{
			get { return _showFirstSetupWizardCommand; }
			set
			{
				_showFirstSetupWizardCommand = value;
				OnPropertyChanged("ShowFirstSetupWizardCommand");
			}
		}

		/// <summary>
		/// Gets/sets the "Show Issue correction assistance" command object.
		/// </summary>
		public RelayCommand ShowIssueCorrectionAssistantCommand
		{
			get { return _showIssueCorrectionAssistantCommand; }
			set
			{
				_showIssueCorrectionAssistantCommand = value;
				OnPropertyChanged("ShowIssueCorrectionAssistantCommand");
			}
		}

		/// <summary>
		/// Gets/sets the "Load Default Parameter Set" command object.
		/// </summary>
		[RequiresMethods(RequiresMethodsAttributeType.WriteValuePayload, new[] {"LoadDefaultParameterSetCommandMethodAddresses"})]
		public RelayCommand LoadDefaultParameterSetCommand
		{
			get { return _loadDefaultParameterSet; }
			set
			{
				_loadDefaultParameterSet = value;
				OnPropertyChanged("LoadDefaultParameterSetCommand");
			}
		}
		#region IDevicePropertiesControlViewModel
		/// <summary>
		/// This method is the callback for data tool property changed
		/// </summary>
		/// <param name="propertyName">The name of the data tool property that has changed.</param>
		protected override void HandlePropertyChanges(string propertyName)
		{
		}
		#endregion

		#region BaseToolContextMenuViewModel methods
		/// <summary>
		/// Method handles actions at changing of online state
		/// </summary>
		/// <param name="onlineState">The online state.</param>
		protected override void OnlineStateChanged(bool onlineState)
		{
			base.OnlineStateChanged(onlineState);
			
			// reevaluate command state for update of possible changed access permission
			ShowFirstSetupWizardCommand.InvalidateCanExecute();
			LoadDefaultParameterSetCommand.InvalidateCanExecute();
			ShowIssueCorrectionAssistantCommand.InvalidateCanExecute();
			OnPropertyChanged("ShowIssueCorrectionAssistantToolTipText");
			OnPropertyChanged("ShowIssueCorrectionAssistantIssueCount");
			OnPropertyChanged("ShowIssueCorrectionAssistantStatus");
			OnPropertyChanged("ErrorCount");
			OnPropertyChanged("HasErrors"); 
			OnPropertyChanged("WarningCount");
			OnPropertyChanged("HasWarnings");
			OnPropertyChanged("CanExecuteIfOfflineAndIssuesExist");
		}

		/// <summary>
		/// Force the ICommand Instances to re-evaluate their CanExecute state
		/// </summary>
		protected override void InvalidateCommandsCanExecutes()
		{
			base.InvalidateCommandsCanExecutes();

			// reevaluate command state for update of possible changed access permission
			ShowFirstSetupWizardCommand.InvalidateCanExecute();
			LoadDefaultParameterSetCommand.InvalidateCanExecute();
			ShowIssueCorrectionAssistantCommand.InvalidateCanExecute();
			OnPropertyChanged("ShowIssueCorrectionAssistantToolTipText");
			OnPropertyChanged("ShowIssueCorrectionAssistantIssueCount");
			OnPropertyChanged("ShowIssueCorrectionAssistantStatus");
			OnPropertyChanged("ErrorCount");
			OnPropertyChanged("HasErrors");
			OnPropertyChanged("WarningCount");
			OnPropertyChanged("HasWarnings");
			OnPropertyChanged("CanExecuteIfOfflineAndIssuesExist");
		}

		#endregion

		#region Drive configuration changing methods
		private void OnDriveConfigurationChangingMethod(BoolMessageArgs obj)
		{
			// IsDriveConfigurationChanging always returns false here, yet the change notification
			// and the command refresh still run for bindings that depend on it.
			OnPropertyChanged("IsDriveConfigurationChanging");

			// reevaluate command state for update of possible changed access permission
			ShowFirstSetupWizardCommand.InvalidateCanExecute();
			LoadDefaultParameterSetCommand.InvalidateCanExecute();
			ShowIssueCorrectionAssistantCommand.InvalidateCanExecute();
			OnPropertyChanged("ShowIssueCorrectionAssistantToolTipText");
			OnPropertyChanged("ShowIssueCorrectionAssistantIssueCount");
			OnPropertyChanged("ShowIssueCorrectionAssistantStatus");
			OnPropertyChanged("ErrorCount");
			OnPropertyChanged("HasErrors");
			OnPropertyChanged("WarningCount");
			OnPropertyChanged("HasWarnings");
			OnPropertyChanged("CanExecuteIfOfflineAndIssuesExist");
		}

		private void OnLoadDefaultParameterSetCommand(object obj)
		{
			Messenger.SendRequest<SuiteUI.Dialog.DialogButton>(MessageTypeDefines.ShowMessageBoxDialog, new RequestMessageBoxMessageArgs(
				Translation.ParameterisationLoadDefaultParameterSetTitleText,
				Translation.ParameterisationLoadDefaultParameterSetMessageText,
				Zallevia.SuiteUI.Contract.Dialog.DialogIcon.Question,
				DialogButtons.YesNo,
				AnswerMethodOnLoadDefaultParameterSet,
				LoggingLevel.Info,
				"OnLoadDefaultParameterSet"));
		}

		private void AnswerMethodOnLoadDefaultParameterSet(Zallevia.SuiteUI.Contract.Dialog.DialogButton obj)
		{
			// Only dialog button id 4 goes on with the reset; any other answer, such as closing
			// the dialog, leaves the device untouched.
			if (obj.Id != 4)
			{
				return;
			}
			if (this.LogicRequestDelegate == null)
			{
				return;
			}

			// Fresh result lists and a zero slot count for every run, so codes from an earlier
			// reset are never counted toward this one.
			this._removeParameterSetCallbackReturnCodes = new List<MethodReturnCode>();
			this._removeApplicationInformationCallbackReturnCodes = new List<MethodReturnCode>();
			this._numberOfParameterSetSlotsCount = 0;

            // A missing tool parameter or a missing logic leaves the slot count at zero, which
            // then ends the run with the "no slots found" error box.
            var toolValue = this.LogicRequestDelegate?.Invoke()?.GetToolParameter(NumberOfParameterSetSlotsParameterAddress, true);
            if (toolValue is object)
            {
                this._numberOfParameterSetSlotsCount = ((ICalculatable)toolValue).GetAs<ushort>();
            }

            // With zero slots no request would be sent and no callback would ever set the event,
            // so the wait below would block for good; returning here avoids that.
            if (this._numberOfParameterSetSlotsCount == 0)
			{
				Messenger?.Send<InfoBoxMessageArgs>(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Error, Translation.ParameterisationLoadDefaultParameterSetNoSlotsFoundErrorTitleText, Translation.ParameterisationLoadDefaultParameterSetNoSlotsFoundErrorText, LoggingLevel.Error, "ShowInfoBox"));
				return;
			}

			// Reset Event
			this._factorySettingsResetEvent?.Dispose();
			this._factorySettingsResetEvent = new ManualResetEvent(false);

			// Each slot gets two requests, removal of its parameter set and of its application
			// information. With 3 slots, 6 callbacks are expected, 3 into each list.
			for (ushort i = 0; i < this._numberOfParameterSetSlotsCount; i++)
			{
				Messenger?.Logger?.Debug(string.Format("Firmware reset parameter set of slot {0} initiated.", i));
				this.LogicRequestDelegate?.Invoke()?.RemoveParameterSet(i, RemoveParameterSetCallback);
				Messenger?.Logger?.Debug(string.Format("Firmware reset tool data set of slot {0} initiated.", i));
				this.LogicRequestDelegate?.Invoke()?.RemoveApplicationInformation(i, RemoveApplicationInformationCallback);
			}

			// Blocks the calling thread, with no timeout, until every callback has arrived. If a
			// callback never comes, or if the callbacks need this same thread to run, the wait
			// does not return.
			this._factorySettingsResetEvent.WaitOne();

			// The restart is only requested after all removals reported success or
			// parameterSetMissing; on any other code the device is left running and a warning is
			// shown.
			if (WasFactorySettingsResetValid())
			{
				Messenger?.Send<InfoBoxMessageArgs>(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Confirmation, 
					Translation.ParameterisationLoadDefaultParameterSetSuccessTitleText,
					Translation.ParameterisationLoadDefaultParameterSetSuccessText, LoggingLevel.Warning, "Load default parameter set success"));

				// The restart result is ignored by the empty callback.
				this.LogicRequestDelegate?.Invoke()?.RestartDevice((a)=> { }, true);
			}
			else
			{
				Messenger?.Send<InfoBoxMessageArgs>(MessageTypeDefines.ShowInfoBox, new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.Warning, 
					Translation.ParameterisationLoadDefaultParameterSetFailTitleText,
					Translation.ParameterisationLoadDefaultParameterSetFailText, LoggingLevel.Warning, "Load default parameter set failure"));
			}
		}

		/// <summary>
		/// Callback of <see cref="ILogic.RemoveParameterSet(ushort, System.Action{MethodReturnCode})"/> call of
		/// <see cref="AnswerMethodOnLoadDefaultParameterSet"/>.
		/// </summary>
		/// <param name="obj">The obj.</param>
		private void RemoveParameterSetCallback(MethodReturnCode obj)
		{
			Messenger?.Logger?.Debug(string.Format("Firmware reset parameter set of result {0}.", obj));
			// Callbacks may come in on other threads, so the Add is done under the lock;
			// the count check right after it is what decides completion.
			lock (this._factorySettingsLock)
			{
				this._removeParameterSetCallbackReturnCodes.Add(obj);
			}
			CheckFactorySettingsFinished();
		}

		/// <summary>
		/// Checks if the firmware has resetted the factory settings
		/// </summary>
		private void CheckFactorySettingsFinished()
		{
			// because of async callbacks we have to lock here to prevent
			// problems with .Set() and/or miss checking a value (count check
			// has to be thread safe!
			lock (this._factorySettingsLock)
			{
				// Both lists must reach the slot count. For example, 2 slots with 2 parameter-set
				// codes but only 1 application-information code does not yet finish.
				if (this._removeParameterSetCallbackReturnCodes.Count == this._numberOfParameterSetSlotsCount &&
					this._removeApplicationInformationCallbackReturnCodes.Count == this._numberOfParameterSetSlotsCount)
				{
					this._factorySettingsResetEvent.Set();
				}
			}
		}

		/// <summary>
		/// Checks if the factory settings reset is valid (no invalid results).
		/// </summary>
		/// <returns></returns>
		private bool WasFactorySettingsResetValid()
		{
			// A slot with no parameter set (parameterSetMissing) counts as already cleared and
			// does not fail the reset.
			if (this._removeParameterSetCallbackReturnCodes.All(x => x == MethodReturnCode.success || x == MethodReturnCode.parameterSetMissing))
			{
				if (this._removeApplicationInformationCallbackReturnCodes.All(x => x == MethodReturnCode.success || x == MethodReturnCode.parameterSetMissing))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Callback of <see cref="ILogic.RemoveApplicationInformation(ushort, System.Action{MethodReturnCode})"/> call of
		/// <see cref="AnswerMethodOnLoadDefaultParameterSet"/>.
		/// </summary>
		/// <param name="obj">The obj.</param>
		private void RemoveApplicationInformationCallback(MethodReturnCode obj)
		{
			Messenger?.Logger?.Debug(string.Format("Firmware reset tool data set result {0}.", obj));
			lock (this._factorySettingsLock)
			{
				this._removeApplicationInformationCallbackReturnCodes.Add(obj);
			}
			CheckFactorySettingsFinished();
		}

		#endregion

		/// <summary>
		/// Gets a value whether a drive configuration is currently changing
		/// </summary>
		public bool IsDriveConfigurationChanging { get { return false; } }

		#region Messenger methods
		/// <summary>
		/// Registers all messenger messages of this ViewModel class
		/// </summary>
		protected override void RegisterMessenger()
		{
			Messenger?.Register<DataMessageArgs<System.Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(MessageTypeDefines.DataErrorStateChanged, DataErrorStateChangedMethod);
			Messenger?.Register<DataMessageArgs<System.Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(MessageTypeDefines.DataWarningStateChanged, DataWarningStateChangedMethod);

			// request messages:
			Messenger?.RegisterRequest<bool>(MessageTypeDefines.ShowFirstSetup, ShowFirstSetup);

			// register messages of base classes
			base.RegisterMessenger();

			OnPropertyChanged("ShowIssueCorrectionAssistantToolTipText");
			OnPropertyChanged("ShowIssueCorrectionAssistantIssueCount");
			OnPropertyChanged("ShowIssueCorrectionAssistantStatus");
			OnPropertyChanged("ErrorCount");
			OnPropertyChanged("HasErrors");
			OnPropertyChanged("WarningCount");
			OnPropertyChanged("HasWarnings");
			OnPropertyChanged("CanExecuteIfOfflineAndIssuesExist");
		}

		/// <summary>
		/// Deregisters all messenger messages of this ViewModel class
		/// </summary>
		protected override void DeregisterMessenger()
		{
			Messenger?.Deregister<DataMessageArgs<System.Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(MessageTypeDefines.DataErrorStateChanged, DataErrorStateChangedMethod);
			Messenger?.Deregister<DataMessageArgs<System.Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>>>(MessageTypeDefines.DataWarningStateChanged, DataWarningStateChangedMethod);

			// request messages:
			Messenger?.DeregisterRequest<bool>(MessageTypeDefines.ShowFirstSetup, ShowFirstSetup);

			base.DeregisterMessenger();
		}

		/// <summary>
		/// Callback for changed warning states of data tools
		/// </summary>
		/// <param name="obj">the changed data tools</param>
		private void DataWarningStateChangedMethod(DataMessageArgs<System.Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>> obj)
		{
			// Only the warning-related bindings are raised here; error counts are left to the
			// error handler.
			ShowIssueCorrectionAssistantCommand?.InvalidateCanExecute();
			OnPropertyChanged("ShowIssueCorrectionAssistantToolTipText");
			OnPropertyChanged("ShowIssueCorrectionAssistantIssueCount");
			OnPropertyChanged("ShowIssueCorrectionAssistantStatus");
			OnPropertyChanged("WarningCount");
			OnPropertyChanged("HasWarnings");
			OnPropertyChanged("CanExecuteIfOfflineAndIssuesExist");
		}

		/// <summary>
		/// Callback for changed error states of data tools
		/// </summary>
		/// <param name="obj">the changed data tools</param>
		private void DataErrorStateChangedMethod(DataMessageArgs<System.Tuple<IEnumerable<IToolParameter>, IEnumerable<IToolValue>>> obj)
		{
			ShowIssueCorrectionAssistantCommand?.InvalidateCanExecute();
			OnPropertyChanged("ShowIssueCorrectionAssistantToolTipText");
			OnPropertyChanged("ShowIssueCorrectionAssistantIssueCount");
			OnPropertyChanged("ShowIssueCorrectionAssistantStatus");
			OnPropertyChanged("ErrorCount");
			OnPropertyChanged("HasErrors");
			OnPropertyChanged("CanExecuteIfOfflineAndIssuesExist");
		}
		#endregion

		#region Issue correction assistant properties

		/// <summary>
		/// Gets the number of errors.
		/// </summary>
		public uint ErrorCount
		{
			get { return (this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.ErrorCount) ?? 0; }
		}

		/// <summary>
		/// Gets the number of warnings.
		/// </summary>
		public uint WarningCount
		{
			get { return (this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.WarningCount) ?? 0 ; }
		}

		/// <summary>
		/// Indicates whether the device has one or more parameter or parameterset errors.
		/// </summary>
		/// <value>
		/// <c>true</c> if the device has at least one error; otherwise, <c>false</c>.
		/// </value>
		public bool HasErrors
		{
			get
			{
				return (this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.HasAnyParameterErrors) ?? false;
			}
		}
		
		/// <summary>
		/// Indicates whether the device has one or more parameter or parameterset warnings.
		/// </summary>
		/// <value>
		/// <c>true</c> if the device has at least one warning; otherwise, <c>false</c>.
		/// </value>
		public bool HasWarnings
		{
			get
			{
				return (this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.HasAnyParameterWarnings) ?? false;
			}
		}

		/// <summary>
		/// Gets the 'Show Issue Correction...' text to be displayed, when hovering with the mouse over the correspondent page icon.
		/// </summary>
		/// <value>The text to be displayed when hovering over the correspondent page icon.</value>
		public string ShowIssueCorrectionAssistantToolTipText
		{
			get
			{
				uint? promarErrors = this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.ErrorCount;
				uint? promarWarnings = this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.WarningCount;

				// Comparing a null count with 0 gives false, so a missing issue manager falls
				// through to a null tooltip.
				if (promarErrors > 0
					&& promarWarnings > 0)
				{
					return string.Format(Translation.IssueCorrectionAssistentViewErrorAndWarningToolTipText, promarErrors, promarWarnings);
				}
				else if (promarErrors > 0)
				{
					return string.Format(Translation.IssueCorrectionAssistentViewErrorToolTipText, promarErrors);
				}
				else if (promarWarnings > 0)
				{
					return string.Format(Translation.IssueCorrectionAssistentViewWarningToolTipText, promarWarnings);
				}

                return null;
			}
		}

		/// <summary>
		/// Gets the number of problems to be corrected.
		/// </summary>
		/// <value>
		/// The issue count.
		/// </value>
		public uint? ShowIssueCorrectionAssistantIssueCount
		{
			get
			{
				uint? promarErrors = this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.ErrorCount;
				uint? promarWarnings = this.LogicRequestDelegate?.Invoke()?.DataIssueManager?.WarningCount;

				// Errors take priority; the warning count is shown only when there are no errors.
				// Null means nothing to show.
				if (promarErrors > 0)
				{
					return promarErrors;
				}
				else if (promarWarnings > 0)
				{
					return promarWarnings;
				}
				
				return null;
			}
		}
		#endregion
		#region Protected

		/// <summary>
		/// Gets the additional parameter addresses which are additionally fast updated in this view.
		/// </summary>
		/// <returns>Additional to fast addresses. Null and empty enumeration are acceptable.</returns>
		protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
		{
			// No extra fast-update addresses; null is allowed by the base contract.
			return null;
		}

		/// <summary>
		/// Gets the additional parameter addresses which are additionally urgent updated in this view.
		/// </summary>
		/// <returns>Additional to urgent addresses. Null and empty enumeration are acceptable.</returns>
		protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
		{
			return null;
		}
		#endregion
	}
}
