/*
 * Backs a device context menu with seven relay commands: stop, master control, power stage,
 * restart, reinitialisation, store to device and acknowledge all. Each command works through the
 * logic object from LogicRequestDelegate and its connection handler. Switch positions and enabling
 * flags are not cached. They are read live from the connection handler or requested synchronously
 * through the messenger. Messenger notifications only raise property changes and re-query
 * CanExecute. The cached state is connection quality, the current reinit progress dialog, and a
 * reset event that holds a power-stage request back until a reinit finishes.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.Tool.CommonUIComponents.Contract;
using Zallevia.Tool.CommonUIComponents.Enums;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ConnectionHandler;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels
{
	/// <summary>
	/// Abstract base class: a subclass only supplies the method-address arrays. The commands,
	/// switch states, warnings and tooltips are built here on top of the Messenger,
	/// LogicRequestDelegate and HostDialogService it inherits.
	/// </summary>
	public abstract class BaseToolContextMenuViewModel : BasePageViewModel
	{
		#region PrivateMembers
		private RelayCommand _stopCommand;
		private RelayCommand _masterControlCommand;
		private RelayCommand _powerstageCommand;
		private RelayCommand _resetDeviceCommand;
		private RelayCommand _reInitCommand;
		private RelayCommand _storeCommand;
		private RelayCommand _acknowledgeAllCommand;
		private ToolProgressDialog _reInitProgressDialog;
		private int _callingCountReInitRequestedPropertyChanged;
		private bool _writeReinitParametersFinished;
		private int _callingCountReInitInProgressPropertyChanged;
		/// <summary>
		/// Starts unsignaled. ReInitRequestedChanged(true) resets it and
		/// ReInitInProgressChanged(false) sets it, and the power-stage command waits on it after
		/// starting a reinit. Once set, it stays set until the next reinit request resets it, so a
		/// later wait in that gap returns at once.
		/// </summary>
		private readonly ManualResetEvent _reInitRequestResetEvent = new ManualResetEvent(false);
		private bool _canGetMasterControl;
		/// <summary>
		/// Defaults to false. Until a quality report sets it through ResumeAsync or
		/// LogicConnectionQualityChangedMethod, the Store, AcknowledgeAll, ResetDevice and ReInit
		/// commands are disabled and master-control switching is blocked.
		/// </summary>
		private bool _isConnectionQualityOk;
		#endregion

		#region AbstractProperties
		/// <summary>
		/// Each array is referenced by name from a RequiresMethods attribute on the matching
		/// command property below, so each subclass chooses which method addresses each command
		/// depends on.
		/// </summary>
		protected abstract MethodAddress[] StopCommandMethodAddresses { get; }

		protected abstract MethodAddress[] MasterControlCommandMethodAddresses { get; }

		protected abstract MethodAddress[] PowerstageCommandMethodAddresses { get; }

		protected abstract MethodAddress[] ResetDeviceCommandMethodAddresses { get; }

		protected abstract MethodAddress[] ReInitCommandMethodAddresses { get; }

		protected abstract MethodAddress[] StoreCommandMethodAddresses { get; }

		protected abstract MethodAddress[] AcknowledgeAllCommandMethodAddresses { get; }
		#endregion

		#region Constructors
		/// <summary>
		/// All seven commands are created here, and each can-execute predicate reads live state
		/// whenever it is queried. The message handlers later only call InvalidateCanExecute or
		/// OnPropertyChanged so the view asks again. Those handlers dereference the command
		/// properties directly, so the commands must exist before any handler runs.
		/// </summary>
		public BaseToolContextMenuViewModel()
		{
			// Stop is enabled only while this connection holds the power stage. The completion
			// callback is empty, so nothing is refreshed when the stop request finishes.
			StopCommand = new RelayCommand(o => { LogicRequestDelegate?.Invoke()?.RequestStopAsync(x => { }); }, () => HasPowerstage);
			PowerstageCommand = new RelayCommand(o =>
			{
				// The comparison with false is true only when the logic and handler exist and
				// report no power stage. A null logic or handler yields null, which does not equal
				// false, so control goes to the else branch, where the null-conditional chain
				// sends nothing.
				if (LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasPowerstage == false)
				{
					// When a reinit is pending, the user must confirm first, and the power stage
					// is only switched on after the reinit has been run.
					if (IsReInitRequested)
					{
						Messenger?.SendRequest(MessageTypeDefines.ShowMessageBoxDialog, new RequestMessageBoxMessageArgs(Translation.BaseToolContextMenuViewReInitialisationRequiredText,
						                                                                                                 Translation.BaseToolContextMenuViewModelPowerstageRenInitText,
						                                                                                                 DialogIcon.Information,
						                                                                                                 DialogButtons.OkCancel,
						                                                                                                 button =>
						                                                                                                 {
							                                                                                                 // Only the button with Id 3 continues. Any other
							                                                                                                 // answer closes the dialog without a reinit or a
							                                                                                                 // power-stage request.
							                                                                                                 if (button.Id == 3)
							                                                                                                 {
								                                                                                                 // Assigning through the property marks any earlier
								                                                                                                 // reinit dialog completed before this one replaces
								                                                                                                 // it.
								                                                                                                 ReInitProgressDialog = new ToolProgressDialog
								                                                                                                 {
									                                                                                                 Message = Translation.BaseToolContextMenuViewModelWaitText,
									                                                                                                 Caption = Translation.BaseToolContextMenuViewModelReInitDeviceText
								                                                                                                 };
								                                                                                                 // The show call is not awaited. HasCompleted is set
								                                                                                                 // to false afterwards so the dialog stays open until
								                                                                                                 // a reinit message reports false.
								                                                                                                 HostDialogService.ShowProgressDialogAsync(ReInitProgressDialog);
								                                                                                                 ReInitProgressDialog.HasCompleted = false;
								                                                                                                 LogicRequestDelegate?.Invoke().ReInitOnDevice(null, false);
								                                                                                                 // WaitOne has no timeout. It returns only once
								                                                                                                 // ReInitInProgressChanged(false) sets the event, so
								                                                                                                 // the power-stage request below is sent after the
								                                                                                                 // reinit is reported finished, and this dialog
								                                                                                                 // callback's thread is held until then.
								                                                                                                 _reInitRequestResetEvent.WaitOne();
								                                                                                                 // The callback re-queries Stop because Stop's
								                                                                                                 // predicate is HasPowerstage, which this request
								                                                                                                 // changes.
								                                                                                                 LogicRequestDelegate?.Invoke()?.ConnectionHandler?.RequestPowerstageOnAsync(x => StopCommand.InvalidateCanExecute());
							                                                                                                 }
						                                                                                                 },
						                                                                                                 LoggingLevel.Trace,
						                                                                                                 "Powerstage on reinitialisation required"));
					}
					else
					{
						// No reinit is pending, so the power stage is requested without a dialog.
						LogicRequestDelegate?.Invoke()?.ConnectionHandler?.RequestPowerstageOnAsync(x => StopCommand.InvalidateCanExecute());
					}
				}
				else
				{
					// Reached when this connection holds the power stage, and also when the logic
					// or handler is null. In the null case the null-conditional chain makes this
					// do nothing.
					LogicRequestDelegate?.Invoke()?.ConnectionHandler?.RequestPowerstageOffAsync(x => StopCommand.InvalidateCanExecute());
				}
			}, () => CanChangePowerstageSwitchPosition);
			// When not holding control, there are three paths. If another Engp connection holds
			// control, only an info box is shown. If someone else holds it, the user must confirm
			// a takeover. If nobody holds it, control is requested at once. When this connection
			// already holds control, it is returned.
			MasterControlCommand = new RelayCommand(o =>
			{
				if (!HasMasterControl)
				{
					// In the Engp-blocked case no request is sent at all; the user only sees who
					// holds control.
					if (HasAnybodyEngpMasterControl)
					{
						IEngpConnection masterControlEngpConnection = LogicRequestDelegate?.Invoke()?.ConnectionHandler?.MasterControlEngpConnection;
						if (masterControlEngpConnection != null)
						{
							StringBuilder builder = new StringBuilder();
							uint? sourceIpOnlineParameter = masterControlEngpConnection.SourceIpOnlineParameterValue?.GetAs<uint>();
							if (sourceIpOnlineParameter != null)
							{
								byte[] sourceIpBytes = BitConverter.GetBytes(sourceIpOnlineParameter.Value);
								builder.Append("\n");
								builder.Append(sourceIpBytes[3]);
								builder.Append(".");
								builder.Append(sourceIpBytes[2]);
								builder.Append(".");
								builder.Append(sourceIpBytes[1]);
								builder.Append(".");
								builder.Append(sourceIpBytes[0]);
								builder.Append(":");
								uint? sourcePortOnlineParameter = masterControlEngpConnection.SourcePortOnlineParameterValue?.GetAs<uint>();
								if (sourcePortOnlineParameter != null)
								{
									builder.Append(sourcePortOnlineParameter);
								}
							}
						}

						// The placeholder IPADDRESS:PORT in the text is replaced by the holder
						// address from GetMasterConnectionHolderAddressString, which begins with a
						// line break. Without a holder connection it is replaced by an empty
						// string, leaving the bare sentence.
						Messenger.Send(MessageTypeDefines.ShowInfoBox,
						               new InfoBoxMessageArgs(InfoBoxMessageArgs.InfoBoxTypeDefine.NotActive,
						                                      Translation.BaseToolContextMenuViewModelMasterControlWarningTitleText,
						                                      "An other party is blocking master controlIPADDRESS:PORT".Replace("IPADDRESS:PORT", masterControlEngpConnection != null ? GetMasterConnectionHolderAddressString(masterControlEngpConnection) : string.Empty),
						                                      LoggingLevel.Information,
						                                      "An other party is blocking master control"));
					}
					else
					{
						// Control is held by a party that is not reported as an Engp connection,
						// so taking it over needs the user's confirmation.
						if (HasAnybodyMasterControl)
						{
							Messenger.SendRequest(MessageTypeDefines.ShowMessageBoxDialog, new RequestMessageBoxMessageArgs(Translation.BaseToolContextMenuViewModelMasterControlWarningTitleText,
							                                                                                                Translation.BaseToolContextMenuViewModelMasterControlWarningText,
							                                                                                                DialogIcon.Question,
							                                                                                                DialogButtons.OkCancel,
							                                                                                                button =>
							                                                                                                {
								                                                                                                // As in the power-stage dialog, only Id 3 proceeds.
								                                                                                                if (button.Id == 3)
								                                                                                                {
									                                                                                                // Power stage switching and Stop both depend on
									                                                                                                // holding control or power stage, so both commands
									                                                                                                // are re-queried when the request completes.
									                                                                                                LogicRequestDelegate?.Invoke()?.ConnectionHandler?.RequestMasterControlAsync(x =>
									                                                                                                                                                                             {
										                                                                                                                                                                         PowerstageCommand.InvalidateCanExecute();
										                                                                                                                                                                         StopCommand.InvalidateCanExecute();
									                                                                                                                                                                         });
								                                                                                                }
							                                                                                                },
							                                                                                                LoggingLevel.Trace,
							                                                                                                "Master control changed dialogbox shown."));
						}
						else
						{
							LogicRequestDelegate?.Invoke()?.ConnectionHandler?.RequestMasterControlAsync(x =>
							{
								PowerstageCommand.InvalidateCanExecute();
								StopCommand.InvalidateCanExecute();
							});
						}
					}
				}
				else
				{
					// Already holding control, so the command hands it back and refreshes the same
					// two commands.
					LogicRequestDelegate?.Invoke()?.ConnectionHandler?.ReturnMasterControlAsync(x =>
					{
						PowerstageCommand.InvalidateCanExecute();
						StopCommand.InvalidateCanExecute();
					});
				}
			}, () => CanChangeMasterControlSwitchPosition);
			// .Wait() blocks the calling thread until the task from ShowProgressDialogAsync
			// completes. Only then is SaveToDefaultOnDevice started, and its completion callback
			// marks the dialog completed.
			StoreCommand = new RelayCommand(a =>
			{
				ToolProgressDialog StoreOnDeviceProgressDialog = new ToolProgressDialog
				{
					Message = Translation.BaseToolContextMenuViewModelWaitText,
					Caption = Translation.BaseToolContextMenuViewModelStoreOnDeviceText
				};
				HostDialogService.ShowProgressDialogAsync(StoreOnDeviceProgressDialog).Wait();

				LogicRequestDelegate?.Invoke().SaveToDefaultOnDevice(b =>
				{
					StoreOnDeviceProgressDialog.HasCompleted = true;
				});
			},
			                         () => IsFullyConnected && IsConnectionQualityOk);
			// The acknowledge request is not awaited, so AcknowledgeAllExecuted fires as soon as
			// the request is started, not when it finishes.
			AcknowledgeAllCommand = new RelayCommand(a =>
			{
				LogicRequestDelegate?.Invoke()?.AcknowledgeAllDiagnosisMessagesAsync();
				AcknowledgeAllExecuted?.Invoke(this, EventArgs.Empty);
			},
			                                         () => IsFullyConnected && IsConnectionQualityOk);
			// The dialog work runs on a thread-pool thread. The continuation runs only when that
			// task faults and passes the failed task to TaskExceptionHandler; a successful run has
			// no follow-up.
			ResetDeviceCommand = new RelayCommand(o => { Task.Run(ResetDeviceTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted); },
			                                      () => IsFullyConnected && IsConnectionQualityOk);
			// Besides connection and quality, ReInit requires a pending reinit request, and it
			// uses the same fault-only continuation as reset.
			ReInitCommand = new RelayCommand(a => { Task.Run(ReInitTask).ContinueWith(TaskExceptionHandler, TaskContinuationOptions.OnlyOnFaulted); },
			                                 () => IsFullyConnected && IsReInitRequested && IsConnectionQualityOk);
		}
		#endregion

		#region PrivateMethods
		/// <summary>
		/// Only asks and starts the reinit. Unlike the power-stage path it does not wait on the
		/// reset event. The progress dialog is completed later by ReInitRequestedChanged or
		/// ReInitInProgressChanged when either reports false.
		/// </summary>
		private void ReInitTask()
		{
			Messenger.SendRequest(MessageTypeDefines.ShowMessageBoxDialog, new RequestMessageBoxMessageArgs(Translation.BaseToolContextMenuViewModelReInitDeviceText,
			                                                                                                Translation.BaseToolContextMenuViewModelReInitDeviceQuestionText,
			                                                                                                DialogIcon.Information,
			                                                                                                DialogButtons.YesNo,
			                                                                                                button =>
			                                                                                                {
				                                                                                                // This dialog uses YesNo buttons and proceeds only
				                                                                                                // for Id 4, whereas the OkCancel dialogs above
				                                                                                                // proceed for Id 3.
				                                                                                                if (button.Id == 4)
				                                                                                                {
					                                                                                                ReInitProgressDialog = new ToolProgressDialog
					                                                                                                {
						                                                                                                Message = Translation.BaseToolContextMenuViewModelWaitText,
						                                                                                                Caption = Translation.BaseToolContextMenuViewModelReInitDeviceText
					                                                                                                };
					                                                                                                HostDialogService.ShowProgressDialogAsync(ReInitProgressDialog);
					                                                                                                ReInitProgressDialog.HasCompleted = false;
					                                                                                                LogicRequestDelegate?.Invoke().ReInitOnDevice(null, false);
				                                                                                                }
			                                                                                                },
			                                                                                                LoggingLevel.Trace,
			                                                                                                "ReInit Device"));
		}

		/// <summary>
		/// Offers store-and-restart, restart-only or cancel. Answers are matched by comparing Id
		/// values with the three button objects, so the ids 4, 2 and 1 must stay distinct; an
		/// answer matching none of them does nothing.
		/// </summary>
		private void ResetDeviceTask()
		{
			DialogButton StoreAndRestartText = new DialogButton(Translation.BaseToolContextMenuViewModelStoreAndRestartText, 4, true, false);
			DialogButton RestartDeviceOnlyText = new DialogButton(Translation.BaseToolContextMenuViewModelRestartDeviceOnlyText, 2);
			DialogButton CancelText = new DialogButton(Translation.BaseToolContextMenuViewModelCancelText, 1, false, true);
			DialogButton[] dialogButtons =
			{
				StoreAndRestartText,
				RestartDeviceOnlyText,
				CancelText
			};
			string message = Translation.BaseToolContextMenuViewModelRestartDeviceQuestionText;
			Messenger.SendRequest(MessageTypeDefines.ShowMessageBoxDialog, new RequestMessageBoxMessageArgs(Translation.BaseToolContextMenuViewModelRestartDeviceText,
			                                                                                                message,
			                                                                                                DialogIcon.Information,
			                                                                                                dialogButtons,
			                                                                                                button =>
			                                                                                                {
				                                                                                                // The logic is fetched once when the user answers,
				                                                                                                // and that same instance is captured for the
				                                                                                                // read-back and restart calls below.
				                                                                                                ILogic logic = LogicRequestDelegate?.Invoke();
				                                                                                                if (button.Id == CancelText.Id)
				                                                                                                {
					                                                                                                return;
				                                                                                                }

				                                                                                                // Order here: show the progress dialog and wait for
				                                                                                                // the show task, save to default, then read all
				                                                                                                // parameters back, mark the dialog completed and
				                                                                                                // restart the device with a callback that
				                                                                                                // disconnects. Task.Run moves the synchronous read
				                                                                                                // and restart off the thread that runs the save
				                                                                                                // callback.
				                                                                                                if (button.Id == StoreAndRestartText.Id)
				                                                                                                {
					                                                                                                ToolProgressDialog StoreOnDeviceProgressDialog = new ToolProgressDialog
					                                                                                                {
						                                                                                                Message = Translation.BaseToolContextMenuViewModelWaitText,
						                                                                                                Caption = Translation.BaseToolContextMenuViewModelStoreOnDeviceText
					                                                                                                };
					                                                                                                HostDialogService.ShowProgressDialogAsync(StoreOnDeviceProgressDialog).Wait();

					                                                                                                LogicRequestDelegate?.Invoke().SaveToDefaultOnDevice(a =>
					                                                                                                {
						                                                                                                Task.Run(() =>
						                                                                                                {
							                                                                                                // The read-back finishes before HasCompleted is set,
							                                                                                                // so the progress dialog stays up during the read.
							                                                                                                logic?.ReadParametersFromDeviceSync(logic.GetDataList(true), true);
							                                                                                                StoreOnDeviceProgressDialog.HasCompleted = true;
							                                                                                                // When the restart completes, the disconnect goes
							                                                                                                // through a freshly obtained logic, not the captured
							                                                                                                // one.
							                                                                                                logic?.RestartDevice(b => LogicRequestDelegate?.Invoke()?.Disconnect(true, true), true);
						                                                                                                });
					                                                                                                });
				                                                                                                }

				                                                                                                // Restart-only skips saving and the progress dialog.
				                                                                                                // It reads the parameters back synchronously on this
				                                                                                                // callback's thread and then restarts, disconnecting
				                                                                                                // when the restart completes.
				                                                                                                if (button.Id == RestartDeviceOnlyText.Id)
				                                                                                                {
					                                                                                                logic?.ReadParametersFromDeviceSync(logic.GetDataList(true), true);
					                                                                                                LogicRequestDelegate?.Invoke()?.RestartDevice(a => LogicRequestDelegate?.Invoke()?.Disconnect(true, true), true);
				                                                                                                }
			                                                                                                },
			                                                                                                LoggingLevel.Trace,
			                                                                                                "Restart Device"));
		}
		#endregion

		/// <summary>
		/// Requests the logic state through the messenger on every read. Only OnlineAndPowerstageOn
		/// counts as fully connected. Any other state, a null messenger, or a reply that has not
		/// run by the time SendRequest returns leaves the default false. Every command predicate
		/// except Stop's reads this, so each CanExecute query sends at least one request.
		/// </summary>
		public bool IsFullyConnected
		{
			get
			{
				bool isFullyConnected = false;
				Messenger?.SendRequest(MessageTypeDefines.LogicConnectionStateRequest, new RequestMessageArgs<LogicOnlineState>(
					                                                                       onlineState =>
					                                                                       {
						                                                                       isFullyConnected = onlineState == LogicOnlineState.OnlineAndPowerstageOn;
					                                                                       },
					                                                                       LoggingLevel.Trace,
					                                                                       "Logic Connection State Request"));
				return isFullyConnected;
			}
		}

		/// <summary>
		/// Same synchronous request pattern as IsFullyConnected: it is false unless the reply
		/// callback sets it before SendRequest returns.
		/// </summary>
		public bool IsReInitRebootRequested
		{
			get
			{
				bool isReInitRebootRequested = false;
				Messenger?.SendRequest(MessageTypeDefines.ReInitRebootRequestedRequest, new RequestMessageArgs<bool>(b => isReInitRebootRequested = b, LoggingLevel.Trace, "ReInitRebootRequested Request"));
				return isReInitRebootRequested;
			}
		}
		/// <summary>
		/// The setter marks the dialog being replaced as completed, including when the new value is
		/// null. The reinit message handlers therefore only ever act on the newest dialog.
		/// </summary>
		public ToolProgressDialog ReInitProgressDialog
		{
			get => _reInitProgressDialog;
			set
			{
				if (_reInitProgressDialog != null)
				{
					_reInitProgressDialog.HasCompleted = true;
				}

				_reInitProgressDialog = value;
			}
		}

		/// <summary>
		/// This equals: fully connected and quality OK, and either no Engp connection holds control
		/// or this one does. Example: connected with quality OK while another Engp party holds
		/// control gives (true &amp;&amp; false) || (true &amp;&amp; true &amp;&amp; false), which
		/// is false. With no Engp holder the first term is true, so the result is true.
		/// </summary>
		public bool CanChangeMasterControlSwitchPosition
			=> ((IsFullyConnected && !HasAnybodyEngpMasterControl) || (IsFullyConnected && HasAnybodyEngpMasterControl && HasMasterControl)) && IsConnectionQualityOk;

		/// <summary>
		/// True only when connected and an Engp party other than this connection holds control.
		/// Connection quality is not considered.
		/// </summary>
		public bool IsMasterControlSwitchBlockedByOtherConnection => IsFullyConnected && HasAnybodyEngpMasterControl && !HasMasterControl;

		/// <summary>
		/// Each of these helpers reads the connection handler again on every access. A null logic
		/// or handler gives null, and the comparison with true turns that into false.
		/// </summary>
		private bool HasMasterControl => LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasMasterControl == true;

		private bool HasAnybodyEngpMasterControl => LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasAnybodyEngpMasterControl == true;
		private bool HasAnybodyMasterControl => LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasAnybodyMasterControl == true;

		private bool HasPowerstage => LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasPowerstage == true;

		private bool HasAnybodyEngpPowerstage => LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasAnybodyEngpPowerstage == true;

		private bool HasAnybodyPowerstage => LogicRequestDelegate?.Invoke()?.ConnectionHandler?.HasAnybodyPowerstage == true;

		/// <summary>
		/// The getter reports whether any Engp connection holds control, while the setter compares
		/// the requested value with this connection's own control and runs MasterControlCommand
		/// only when they differ. Example: holding control and setting false returns it; not
		/// holding control and setting false does nothing.
		/// </summary>
		public bool MasterControlSwitchPosition
		{
			get => LogicRequestDelegate?.Invoke()?.ConnectionHandler != null && HasAnybodyEngpMasterControl;
			set
			{
				if (HasMasterControl != value)
				{
					MasterControlCommand.Execute(this);
				}
			}
		}

		/// <summary>
		/// Switching the power stage needs a full connection, a true Engp flag and control held by
		/// this connection. Unlike master-control switching, it does not check connection quality.
		/// </summary>
		public bool CanChangePowerstageSwitchPosition => IsFullyConnected && HasAnybodyEngpMasterControl && HasMasterControl;

		public bool IsPowerstageSwitchBlockedByOtherConnection => IsFullyConnected && HasAnybodyEngpMasterControl && !HasMasterControl;

		/// <summary>
		/// Uses the same split as MasterControlSwitchPosition. The getter reports any Engp
		/// power-stage holder. The setter compares with this connection's HasPowerstage and, on a
		/// difference, runs PowerstageCommand, which switches off when the power stage is held and
		/// otherwise on.
		/// </summary>
		public bool PowerstageSwitchPosition
		{
			get => LogicRequestDelegate?.Invoke()?.ConnectionHandler != null && HasAnybodyEngpPowerstage;
			set
			{
				if (HasPowerstage != value)
				{
					PowerstageCommand.Execute(this);
				}
			}
		}

		/// <summary>
		/// Requested synchronously with a default of false. It gates ReInitCommand and selects the
		/// confirmation path inside PowerstageCommand.
		/// </summary>
		public bool IsReInitRequested
		{
			get
			{
				bool isReInitRequested = false;
				Messenger?.SendRequest(MessageTypeDefines.ReInitRequestedRequest, new RequestMessageArgs<bool>(b => isReInitRequested = b, LoggingLevel.Trace, "ReInitRequested Request"));
				return isReInitRequested;
			}
		}

		/// <summary>
		/// The warning shows for a pending reinit, or when the command reports it was disabled by
		/// its RequiresMethods attribute. A null command counts as no warning.
		/// </summary>
		public bool ReInitHasWarning => IsReInitRequested || (ReInitCommand?.DisabledByRequiresMethodsAttribute ?? false);
		/// <summary>
		/// The pending-reinit text takes precedence over the command's own tooltip. With neither
		/// condition the result is an empty string.
		/// </summary>
		public string ReInitStatusToolTipText
		{
			get
			{
				if (IsReInitRequested)
				{
					return Translation.BaseContextMenuViewReInitialisationRequiredText;
				}
				else if (ReInitCommand?.DisabledByRequiresMethodsAttribute == true)
				{
					return ReInitCommand.ToolTipText;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// The attribute names the subclass's address array by property name. The warning and
		/// tooltip properties read DisabledByRequiresMethodsAttribute and ToolTipText from the
		/// command this property holds.
		/// </summary>
		[RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(StopCommandMethodAddresses))]
		public RelayCommand StopCommand
		{
			get => _stopCommand;
			// Raises PropertyChanged so bindings read the new command instance.
			private set
			{
				_stopCommand = value;
				OnPropertyChanged();
			}
		}

		[RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(MasterControlCommandMethodAddresses))]
		public RelayCommand MasterControlCommand
		{
			get => _masterControlCommand;
			// Unlike the Stop, ResetDevice, Store and AcknowledgeAll setters, this setter is
			// public. The message handlers invalidate whatever instance is stored at that moment.
			set
			{
				_masterControlCommand = value;
				OnPropertyChanged();
			}
		}

		[RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(PowerstageCommandMethodAddresses))]
		public RelayCommand PowerstageCommand
		{
			get => _powerstageCommand;
			set
			{
				_powerstageCommand = value;
				OnPropertyChanged();
			}
		}

		[RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(ResetDeviceCommandMethodAddresses))]
		public RelayCommand ResetDeviceCommand
		{
			get => _resetDeviceCommand;
			private set
			{
				_resetDeviceCommand = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Follows the same pattern as ReInitHasWarning, driven by a pending reboot request and the
		/// reset command's attribute state.
		/// </summary>
		public bool RebootHasWarning => IsReInitRebootRequested || (ResetDeviceCommand?.DisabledByRequiresMethodsAttribute ?? false);
		/// <summary>
		/// The restart-required text comes first, then the reset command's tooltip when its
		/// attribute disabled it, otherwise an empty string.
		/// </summary>
		public string RebootStatusToolTipText
		{
			get
			{
				if (IsReInitRebootRequested)
				{
					return Translation.BaseContextMenuViewRestartRequiredText;
				}
				else if (ResetDeviceCommand?.DisabledByRequiresMethodsAttribute == true)
				{
					return ResetDeviceCommand.ToolTipText;
				}

				return string.Empty;
			}
		}

		[RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(ReInitCommandMethodAddresses))]
		public RelayCommand ReInitCommand
		{
			get => _reInitCommand;
			set
			{
				_reInitCommand = value;
				OnPropertyChanged();
			}
		}

		[RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(StoreCommandMethodAddresses))]
		public RelayCommand StoreCommand
		{
			get => _storeCommand;
			private set
			{
				_storeCommand = value;
				OnPropertyChanged();
			}
		}

		[RequiresMethods(RequiresMethodsAttributeType.DisabledControlsPermited, nameof(AcknowledgeAllCommandMethodAddresses))]
		public RelayCommand AcknowledgeAllCommand
		{
			get => _acknowledgeAllCommand;
			private set
			{
				_acknowledgeAllCommand = value;
				OnPropertyChanged();
			}
		}

		/// <summary>
		/// Adds the blocked text and the holder's address only when master control cannot be
		/// changed and an Engp party holds it. Example: connected with OK quality while another
		/// Engp connection holds control gives the base text, a newline, the blocked text, and the
		/// address, which starts on its own line. Otherwise, or without a holder connection, only
		/// the base text is returned.
		/// </summary>
		public string MasterControlButtonToolTipText
		{
			get
			{
				if (!CanChangeMasterControlSwitchPosition && HasAnybodyEngpMasterControl)
				{
					IEngpConnection masterControlEngpConnection = LogicRequestDelegate?.Invoke()?.ConnectionHandler?.MasterControlEngpConnection;

					if (masterControlEngpConnection != null)
					{
						string masterConnectionHolderAddress = GetMasterConnectionHolderAddressString(masterControlEngpConnection);
						return $"{Translation.BaseContextMenuViewControlText}\n{Translation.BaseContextMenuViewControlBlockedText} {masterConnectionHolderAddress}";
					}
				}

				return $"{Translation.BaseContextMenuViewControlText}";
			}
		}

		/// <summary>
		/// Decides with the master-control condition, because switching the power stage also
		/// requires holding master control. It differs from MasterControlButtonToolTipText only in
		/// the base text.
		/// </summary>
		public string PowerstageButtonToolTipText
		{
			get
			{
				if (!CanChangeMasterControlSwitchPosition && HasAnybodyEngpMasterControl)
				{
					IEngpConnection masterControlEngpConnection = LogicRequestDelegate?.Invoke()?.ConnectionHandler?.MasterControlEngpConnection;

					if (masterControlEngpConnection != null)
					{
						string masterConnectionHolderAddress = GetMasterConnectionHolderAddressString(masterControlEngpConnection);
						return $"{Translation.BaseContextMenuViewPowerstageText}\n{Translation.BaseContextMenuViewControlBlockedText} {masterConnectionHolderAddress}";
					}
				}

				return $"{Translation.BaseContextMenuViewPowerstageText}";
			}
		}

		/// <summary>
		/// The equality guard skips notifications and command refreshes when the same quality is
		/// reported again. A real change refreshes CanChangeMasterControlSwitchPosition and the
		/// commands handled by InvalidateCommandsCanExecutes.
		/// </summary>
		public bool IsConnectionQualityOk
		{
			get => _isConnectionQualityOk;
			set
			{
				if (_isConnectionQualityOk == value)
				{
					return;
				}

				_isConnectionQualityOk = value;
				OnPropertyChanged();
				OnPropertyChanged(nameof(CanChangeMasterControlSwitchPosition));
				InvalidateCommandsCanExecutes();
			}
		}

		/// <summary>
		/// Read from the logic on each access; a null logic gives false.
		/// </summary>
		public bool UnsavedChangesToDeviceDetected => LogicRequestDelegate?.Invoke()?.UnsavedChangesToDeviceDetected == true;

		/// <summary>
		/// True for unsaved device changes, or when the Store command reports it was disabled by
		/// its attribute.
		/// </summary>
		public bool StoreHasWarning => UnsavedChangesToDeviceDetected || (StoreCommand?.DisabledByRequiresMethodsAttribute ?? false);
		/// <summary>
		/// The unsaved-changes text takes precedence over the Store command's tooltip, and the
		/// fallback is an empty string.
		/// </summary>
		public string StoreStatusToolTipText
		{
			get
			{
				if (UnsavedChangesToDeviceDetected)
				{
					return Translation.UnsavedChangesToDeviceDetectedToolTipText;
				}
				else if (StoreCommand?.DisabledByRequiresMethodsAttribute == true)
				{
					return StoreCommand.ToolTipText;
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Raised by AcknowledgeAllCommand right after the acknowledge request is started. Being
		/// internal, it can only be subscribed to from within this assembly.
		/// </summary>
		internal event EventHandler AcknowledgeAllExecuted;

		#region Protectedmethods
		/// <summary>
		/// Calls the base first, then registers the handlers, then raises change notifications for
		/// every derived property so the view reads the current state. The quality handler is
		/// registered last here and removed first in DeregisterMessenger.
		/// </summary>
		protected override void RegisterMessenger()
		{
			base.RegisterMessenger();
			Messenger?.Register<BoolMessageArgs> (MessageTypeDefines.HasMasterControlChanged, HasMasterControlChangedMethod);
			Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.HasAnybodyEngpMasterControlChanged, HasAnybodyEngpMasterControlChangedMethod);
			Messenger?.Register<BoolMessageArgs> (MessageTypeDefines.HasPowerstageChanged, HasPowerstageChangedMethod);
			Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.HasAnybodyEngpPowerstageChanged, HasAnybodyEngpPowerstageChangedMethod);
			Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.ReInitRebootRequestedChanged, ReInitRebootRequestedChanged);
			Messenger?.Register<BoolMessageArgs> (MessageTypeDefines.ReInitInProgressChanged, ReInitInProgressChangedMethod);
			Messenger?.Register<BoolMessageArgs> (MessageTypeDefines.ReInitRequestedChanged, ReInitRequestedChanged);
			Messenger?.Register<BoolMessageArgs> (MessageTypeDefines.UnsavedChangesToDeviceDetectedChanged, UnsavedChangesToDeviceDetectedChangedMethod);
			Messenger?.Register<DataMessageArgs<LogicConnectionQuality>>(MessageTypeDefines.LogicConnectionQualityChanged, LogicConnectionQualityChangedMethod);
			OnPropertyChanged(nameof(MasterControlButtonToolTipText));
			OnPropertyChanged(nameof(PowerstageButtonToolTipText));
			OnPropertyChanged(nameof(CanChangeMasterControlSwitchPosition));
			OnPropertyChanged(nameof(IsMasterControlSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(MasterControlSwitchPosition));
			OnPropertyChanged(nameof(CanChangePowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsPowerstageSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(PowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsReInitRebootRequested));
			OnPropertyChanged(nameof(RebootHasWarning));
			OnPropertyChanged(nameof(RebootStatusToolTipText));
			OnPropertyChanged(nameof(IsReInitRequested));
			OnPropertyChanged(nameof(ReInitHasWarning));
			OnPropertyChanged(nameof(ReInitStatusToolTipText));
			OnPropertyChanged(nameof(UnsavedChangesToDeviceDetected));
			OnPropertyChanged(nameof(StoreHasWarning));
			OnPropertyChanged(nameof(StoreStatusToolTipText));
		}

		/// <summary>
		/// Removes each handler registered in RegisterMessenger and calls the base last, the
		/// reverse of registration.
		/// </summary>
		protected override void DeregisterMessenger()
		{
			Messenger?.Deregister<DataMessageArgs<LogicConnectionQuality>>(MessageTypeDefines.LogicConnectionQualityChanged, LogicConnectionQualityChangedMethod);
			Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.HasMasterControlChanged, HasMasterControlChangedMethod);
			Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.HasAnybodyEngpMasterControlChanged, HasAnybodyEngpMasterControlChangedMethod);
			Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.HasPowerstageChanged, HasPowerstageChangedMethod);
			Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.HasAnybodyEngpPowerstageChanged, HasAnybodyEngpPowerstageChangedMethod);
			Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.ReInitRebootRequestedChanged, ReInitRebootRequestedChanged);
			Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.ReInitInProgressChanged, ReInitInProgressChangedMethod);
			Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.ReInitRequestedChanged, ReInitRequestedChanged);
			Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.UnsavedChangesToDeviceDetectedChanged, UnsavedChangesToDeviceDetectedChangedMethod);
			base.DeregisterMessenger();
		}

		/// <summary>
		/// Raises notifications for the switch, reboot, reinit and store properties but re-queries
		/// no command and leaves the button tooltips alone. DeviceDataModelChanged raises exactly
		/// the same list.
		/// </summary>
		protected override void InternalDataModelChanged()
		{
			OnPropertyChanged(nameof(CanChangeMasterControlSwitchPosition));
			OnPropertyChanged(nameof(IsMasterControlSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(MasterControlSwitchPosition));
			OnPropertyChanged(nameof(CanChangePowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsPowerstageSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(PowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsReInitRebootRequested));
			OnPropertyChanged(nameof(RebootHasWarning));
			OnPropertyChanged(nameof(RebootStatusToolTipText));
			OnPropertyChanged(nameof(IsReInitRequested));
			OnPropertyChanged(nameof(ReInitHasWarning));
			OnPropertyChanged(nameof(ReInitStatusToolTipText));
			OnPropertyChanged(nameof(UnsavedChangesToDeviceDetected));
			OnPropertyChanged(nameof(StoreHasWarning));
			OnPropertyChanged(nameof(StoreStatusToolTipText));
		}

		protected override void DeviceDataModelChanged()
		{
			OnPropertyChanged(nameof(CanChangeMasterControlSwitchPosition));
			OnPropertyChanged(nameof(IsMasterControlSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(MasterControlSwitchPosition));
			OnPropertyChanged(nameof(CanChangePowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsPowerstageSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(PowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsReInitRebootRequested));
			OnPropertyChanged(nameof(RebootHasWarning));
			OnPropertyChanged(nameof(RebootStatusToolTipText));
			OnPropertyChanged(nameof(IsReInitRequested));
			OnPropertyChanged(nameof(ReInitHasWarning));
			OnPropertyChanged(nameof(ReInitStatusToolTipText));
			OnPropertyChanged(nameof(UnsavedChangesToDeviceDetected));
			OnPropertyChanged(nameof(StoreHasWarning));
			OnPropertyChanged(nameof(StoreStatusToolTipText));
		}

		/// <summary>
		/// This and the other empty overrides satisfy the base class; this view model does not
		/// react to these hooks.
		/// </summary>
		protected override void ActiveRoleChanged()
		{
		}

		protected override void SuspendAsync()
		{
		}

		/// <summary>
		/// Quality is requested as a bool, and the callback goes through the IsConnectionQualityOk
		/// setter, which already refreshes five commands. The explicit list after it also refreshes
		/// Powerstage and Stop, which the setter leaves out.
		/// </summary>
		protected override void ResumeAsync()
		{
			Messenger?.SendRequest(MessageTypeDefines.LogicConnectionQualityRequest, new RequestMessageArgs<bool>(qualityOk => IsConnectionQualityOk = qualityOk, LoggingLevel.Trace, "LogicConnectionQualityRequest"));

			MasterControlCommand.InvalidateCanExecute();
			PowerstageCommand.InvalidateCanExecute();
			StopCommand.InvalidateCanExecute();
			ResetDeviceCommand.InvalidateCanExecute();
			ReInitCommand.InvalidateCanExecute();
			StoreCommand.InvalidateCanExecute();
			AcknowledgeAllCommand.InvalidateCanExecute();
		}

		/// <summary>
		/// Refreshes the commands whose predicates read IsConnectionQualityOk. Powerstage and Stop
		/// are omitted because their predicates do not read it. It is virtual, so a subclass can
		/// override it to refresh further commands.
		/// </summary>
		protected virtual void InvalidateCommandsCanExecutes()
		{
			MasterControlCommand.InvalidateCanExecute();
			StoreCommand.InvalidateCanExecute();
			ResetDeviceCommand.InvalidateCanExecute();
			AcknowledgeAllCommand.InvalidateCanExecute();
			ReInitCommand.InvalidateCanExecute();
		}
		#endregion

		#region PrivateMethods
		/// <summary>
		/// Refreshes only the reboot display properties. ResetDeviceCommand is not re-queried,
		/// because its predicate does not read the reboot flag.
		/// </summary>
		private void ReInitRebootRequestedChanged(BoolMessageArgs boolMessageArgs)
		{
			OnPropertyChanged(nameof(IsReInitRebootRequested));
			OnPropertyChanged(nameof(RebootHasWarning));
			OnPropertyChanged(nameof(RebootStatusToolTipText));
		}

		/// <summary>
		/// The message payload is not read; the current quality is fetched from the logic instead.
		/// Only a present value equal to Ok gives true, so a null logic or a missing value gives
		/// false.
		/// </summary>
		private void LogicConnectionQualityChangedMethod(DataMessageArgs<LogicConnectionQuality> obj)
		{
			LogicConnectionQuality? logicConnectionQuality = LogicRequestDelegate?.Invoke()?.LogicConnectionQuality;
			if ((logicConnectionQuality.HasValue != false) && (logicConnectionQuality.GetValueOrDefault() == LogicConnectionQuality.Ok))
			{
				IsConnectionQualityOk = true;
			}
			else
			{
				IsConnectionQualityOk = false;
			}
		}

		private void UnsavedChangesToDeviceDetectedChangedMethod(BoolMessageArgs obj)
		{
			OnPropertyChanged(nameof(UnsavedChangesToDeviceDetected));
			OnPropertyChanged(nameof(StoreHasWarning));
			OnPropertyChanged(nameof(StoreStatusToolTipText));
		}

		/// <summary>
		/// Builds a newline followed by dotted bytes and an optional colon and port.
		/// BitConverter.GetBytes uses host byte order, so on a little-endian host index 3 is the
		/// most significant byte and is printed first. Example: 0x04030201 gives bytes [1,2,3,4]
		/// and prints 4.3.2.1. Without an IP value the result is an empty string, and the colon
		/// only appears when a port value exists.
		/// </summary>
		private static string GetMasterConnectionHolderAddressString(IEngpConnection masterControlEngpConnection)
		{
			StringBuilder builder = new StringBuilder();
			uint? sourceIpOnlineParameter = masterControlEngpConnection.SourceIpOnlineParameterValue?.GetAs<uint>();
			if (sourceIpOnlineParameter != null)
			{
				byte[] sourceIpBytes = BitConverter.GetBytes(sourceIpOnlineParameter.Value);
				builder.Append("\n");
				builder.Append(sourceIpBytes[3]);
				builder.Append(".");
				builder.Append(sourceIpBytes[2]);
				builder.Append(".");
				builder.Append(sourceIpBytes[1]);
				builder.Append(".");
				builder.Append(sourceIpBytes[0]);
				uint? sourcePortOnlineParameter = masterControlEngpConnection.SourcePortOnlineParameterValue?.GetAs<uint>();
				if (sourcePortOnlineParameter != null)
				{
					builder.Append(":");
					builder.Append(sourcePortOnlineParameter.Value);
				}
			}

			return builder.ToString();
		}

		/// <summary>
		/// The message handler unwraps the bool and passes it to the bool overload with the same
		/// name.
		/// </summary>
		private void ReInitRequestedChanged(BoolMessageArgs boolMessageArgs)
		{
			ReInitRequestedChanged(boolMessageArgs.Value);
		}

		private void ReInitInProgressChangedMethod(BoolMessageArgs boolMessageArgs)
		{
			ReInitInProgressChanged(boolMessageArgs.Value);
		}

		/// <summary>
		/// A true value resets the event, so a later wait in the power-stage path blocks until this
		/// reinit finishes. A false value marks an open reinit dialog completed. ReInitCommand is
		/// re-queried either way, because its predicate reads IsReInitRequested.
		/// </summary>
		private void ReInitRequestedChanged(bool value)
		{
			if (value)
			{
				_reInitRequestResetEvent.Reset();
			}

			OnPropertyChanged(nameof(IsReInitRequested));
			OnPropertyChanged(nameof(ReInitHasWarning));
			OnPropertyChanged(nameof(ReInitStatusToolTipText));
			if (ReInitProgressDialog != null && !ReInitProgressDialog.HasCompleted && value == false)
			{
				ReInitProgressDialog.HasCompleted = true;
			}

			ReInitCommand.InvalidateCanExecute();
		}

		/// <summary>
		/// Only false releases a power-stage callback waiting on the event and completes the
		/// dialog; true only refreshes the display. Both reinit handlers can complete the dialog,
		/// and the HasCompleted check keeps the second one from setting it again.
		/// </summary>
		private void ReInitInProgressChanged(bool value)
		{
			if (value == false)
			{
				_reInitRequestResetEvent.Set();
			}

			OnPropertyChanged(nameof(IsReInitRequested));
			OnPropertyChanged(nameof(ReInitHasWarning));
			OnPropertyChanged(nameof(ReInitStatusToolTipText));
			if (ReInitProgressDialog != null && !ReInitProgressDialog.HasCompleted && value == false)
			{
				ReInitProgressDialog.HasCompleted = true;
			}

			ReInitCommand.InvalidateCanExecute();
		}

		/// <summary>
		/// Stop is re-queried because its predicate is HasPowerstage. Power-stage switching itself
		/// depends on master control, so it is re-queried as well.
		/// </summary>
		private void HasPowerstageChangedMethod(BoolMessageArgs boolMessageArgs)
		{
			OnPropertyChanged(nameof(CanChangePowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsPowerstageSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(PowerstageSwitchPosition));
			OnPropertyChanged(nameof(HasPowerstage));
			PowerstageCommand.InvalidateCanExecute();
			StopCommand.InvalidateCanExecute();
		}

		/// <summary>
		/// Refreshes exactly the same properties and commands as HasPowerstageChangedMethod.
		/// </summary>
		private void HasAnybodyEngpPowerstageChangedMethod(BoolMessageArgs boolMessageArgs)
		{
			OnPropertyChanged(nameof(CanChangePowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsPowerstageSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(PowerstageSwitchPosition));
			OnPropertyChanged(nameof(HasPowerstage));
			PowerstageCommand.InvalidateCanExecute();
			StopCommand.InvalidateCanExecute();
		}

		/// <summary>
		/// A change in master control also changes whether the power stage can be switched, so the
		/// properties, commands and tooltips of both groups are refreshed. Stop is not re-queried
		/// here.
		/// </summary>
		private void HasMasterControlChangedMethod(BoolMessageArgs boolMessageArgs)
		{
			OnPropertyChanged(nameof(CanChangeMasterControlSwitchPosition));
			OnPropertyChanged(nameof(IsMasterControlSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(MasterControlSwitchPosition));
			OnPropertyChanged(nameof(HasMasterControl));
			OnPropertyChanged(nameof(CanChangePowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsPowerstageSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(PowerstageSwitchPosition));
			OnPropertyChanged(nameof(HasPowerstage));
			MasterControlCommand.InvalidateCanExecute();
			PowerstageCommand.InvalidateCanExecute();
			OnPropertyChanged(nameof(MasterControlButtonToolTipText));
			OnPropertyChanged(nameof(PowerstageButtonToolTipText));
		}

		/// <summary>
		/// Refreshes the same set as HasMasterControlChangedMethod, because every master-control
		/// and power-stage condition also reads the Engp flag.
		/// </summary>
		private void HasAnybodyEngpMasterControlChangedMethod(BoolMessageArgs obj)
		{
			OnPropertyChanged(nameof(CanChangeMasterControlSwitchPosition));
			OnPropertyChanged(nameof(IsMasterControlSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(MasterControlSwitchPosition));
			OnPropertyChanged(nameof(HasMasterControl));
			OnPropertyChanged(nameof(CanChangePowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsPowerstageSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(PowerstageSwitchPosition));
			OnPropertyChanged(nameof(HasPowerstage));
			MasterControlCommand.InvalidateCanExecute();
			PowerstageCommand.InvalidateCanExecute();
			OnPropertyChanged(nameof(MasterControlButtonToolTipText));
			OnPropertyChanged(nameof(PowerstageButtonToolTipText));
		}

		protected override void PreInitialiseViewModel()
		{
		}

		protected override void InitialiseViewModel()
		{
		}

		protected override void OnTranslationContainerChanged()
		{
		}

		protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
		{
		}

		protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
		{
		}

		/// <summary>
		/// When the connection goes offline, both switches are set to false through their setters.
		/// These run the master-control and power-stage commands only if this connection still
		/// reports holding control or power stage, returning control first and then switching the
		/// power stage off. Every command and display property is then refreshed, including
		/// IsFullyConnected.
		/// </summary>
		protected override void OnlineStateChanged(bool onlineState)
		{
			if (onlineState == false)
			{
				MasterControlSwitchPosition = false;
				PowerstageSwitchPosition = false;
			}

			MasterControlCommand.InvalidateCanExecute();
			PowerstageCommand.InvalidateCanExecute();
			StopCommand.InvalidateCanExecute();
			ResetDeviceCommand.InvalidateCanExecute();
			ReInitCommand.InvalidateCanExecute();
			StoreCommand.InvalidateCanExecute();
			AcknowledgeAllCommand.InvalidateCanExecute();

			OnPropertyChanged(nameof(MasterControlButtonToolTipText));
			OnPropertyChanged(nameof(PowerstageButtonToolTipText));
			OnPropertyChanged(nameof(CanChangeMasterControlSwitchPosition));
			OnPropertyChanged(nameof(IsMasterControlSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(MasterControlSwitchPosition));
			OnPropertyChanged(nameof(CanChangePowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsPowerstageSwitchBlockedByOtherConnection));
			OnPropertyChanged(nameof(PowerstageSwitchPosition));
			OnPropertyChanged(nameof(IsReInitRebootRequested));
			OnPropertyChanged(nameof(RebootHasWarning));
			OnPropertyChanged(nameof(RebootStatusToolTipText));
			OnPropertyChanged(nameof(IsReInitRequested));
			OnPropertyChanged(nameof(ReInitHasWarning));
			OnPropertyChanged(nameof(ReInitStatusToolTipText));
			OnPropertyChanged(nameof(IsFullyConnected));
		}

		public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
		{
		}

		protected override void ConfigurationIsValidChanged()
		{
		}
		#endregion
	}
}
