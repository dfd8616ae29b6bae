/*
 * Base for backstage pages that run CODESYS commands. It tracks whether the CODESYS instance is
 * ready and turns command availability on or off when the manager reports init, restart and
 * restarted. Subclasses bind CanExecuteCoDeSysCommands to their commands and call
 * ExecuteCoDeSysCommand. That method shows a progress dialog, runs the command off the UI thread,
 * reports errors in a message dialog, then runs an optional follow-up action.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Command;
using Zallevia.CustomWindow.BackstageViewModels;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Managers.CodeSys;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using LocalizedResources = Zallevia.ToolSuite.Properties.Resources;

namespace Zallevia.ToolSuite.ViewModels.Backstage
{
	public abstract class CoDeSysBackstageViewModel : BackstageItemViewModel
	{
		/// <summary>
		/// Captured at construction, so the flag change and command requery in Refresh run on the
		/// constructing thread whatever thread raises the manager events.
		/// </summary>
		private readonly UIContext _uiContext = UIContext.FromCurrentThread();

		protected readonly SystemInstances _systemInstances;

		private bool _commandsDisabled = false;

		private readonly ICodesysManager _codesysManager;

		protected CoDeSysBackstageViewModel(SystemInstances systemInstances, BackstageViewModel backstageViewModel)
		{
			_systemInstances = systemInstances;
			BackstageViewModel = backstageViewModel;
			Caption = "CODESYS";

			_codesysManager = systemInstances.CodesysManager;
			_codesysManager.InitCompleted += (sender, args) => Refresh();
			// During a restart, commands stay disabled until Restarted or InitCompleted clears the
			// flag.
			_codesysManager.Restarting += (sender, args) => Refresh(commandsDisabled: true);
			_codesysManager.Restarted += (sender, args) => Refresh();

			// If CODESYS is already ready here, no init event is awaited, so availability is
			// refreshed at once.
			var codesys = _codesysManager.GetCoDeSys();
			if (codesys != null &&
				codesys.State == CoDeSysState.Ready)
			{
				Refresh();
			}
		}

		private void Refresh(bool commandsDisabled = false)
		{
			_uiContext.Dispatcher.InvokeAsync(() =>
			{
				_commandsDisabled = commandsDisabled;
				// Makes WPF re-evaluate CanExecute, so bound buttons pick up the new state.
				CommandManager.InvalidateRequerySuggested();
			});
		}

		protected ICoDeSys GetCoDeSys()
		{
			return _codesysManager.GetCoDeSys();
		}

		protected bool CanExecuteCoDeSysCommands(object obj)
		{
			// Any exception from the manager or from reading State counts as not executable.
			try
			{
				ICoDeSys codesys = GetCoDeSys();

				return !_commandsDisabled &&
					   codesys != null &&
					   codesys.State == CoDeSysState.Ready;
			}
			catch { }

			return false;
		}

		protected void ExecuteCoDeSysCommand(Guid commandGuid, string progressCaption, Action postCommandAction = null)
		{
			ExecuteCodesysCommandAsync(commandGuid, progressCaption, postCommandAction).ApplyExceptionHandler();
		}

		private async Task ExecuteCodesysCommandAsync(Guid commandGuid, string progressCaption, Action postCommandAction)
		{
			var progress = new ProgressDialogViewModel { Message = "CODESYS", Caption = progressCaption };

			ICdsCommandManager commandManager = null;
			try
			{
				commandManager = GetCoDeSys()?.CommandManager;
			}
			catch (Exception ex)
			{
				await _systemInstances.DialogService.ShowMessageDialogAsync(ex.Message, LocalizedResources.Suite_Exception, DialogIcon.Error, new DialogButton("OK", 0));
			}

			// With no CODESYS instance or a failed lookup, no progress dialog is shown and
			// postCommandAction is not run.
			if (commandManager == null)
			{
				return;
			}

			await _systemInstances.DialogService.ShowProgressDialogAsync(progress);

			await _uiContext.Dispatcher.InvokeAsync(() =>
			{
			});

			try
			{
				// Runs on a thread-pool thread; whether it succeeds or throws, the progress dialog
				// is completed in finally.
				await Task.Run(() => commandManager.ExecuteCommand(commandGuid));
			}
			catch (Exception ex)
			{
				await _systemInstances.DialogService.ShowMessageDialogAsync(ex.Message, LocalizedResources.Suite_Exception, DialogIcon.Error, new DialogButton("OK", 0));
			}
			finally
			{
				progress.FireCompleted();
			}

			// Runs after the command, including after a failed one whose error was shown.
			postCommandAction?.Invoke();
		}
	}
}
