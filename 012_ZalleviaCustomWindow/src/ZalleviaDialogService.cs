/*
 * Shows modal dialogs on the WPF UI thread: custom and message dialogs, password prompts, progress
 * dialogs, and the standard open, save and folder pickers. GetOwnerWindow decides the
 * presentation. With one application window, custom, message and progress dialogs become overlays
 * inside that window, which must be a ZalleviaMainWindow. With several windows, they open in their
 * own ZalleviaDialogWindow, and every main window is grayed out meanwhile. Most waiting happens on
 * a Task.Run thread blocked on a ManualResetEvent, while the dialog is built through the
 * application dispatcher. A locked dictionary remembers the result of each "don't show again"
 * dialog by Guid; while an id is stored, later calls return that result without showing anything.
 */
using Zallevia.DialogService;
using Zallevia.CustomWindow.Dialogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Dialogs;
using Zallevia.Theme;

namespace Zallevia.CustomWindow
{
    /// <summary>
    /// A class meant to be shared: the counter and the dictionary are only touched through
    /// Interlocked or under a lock, because the methods below run on both the UI thread and
    /// thread-pool threads.
    /// </summary>
    public class ZalleviaDialogService : IDialogService
    {
        /// <summary>
        /// The map from dialog id to remembered result, and also the lock object for every access
        /// to it; Guid.Empty is never stored through the show methods.
        /// </summary>
        private readonly Dictionary<Guid, string> _deactivatedDialogs = new Dictionary<Guid, string>();

        #region Implementation of IDialogService
        /// <summary>
        /// The number of open dialogs, read through Volatile.Read. It goes up in OnDialogOpening
        /// and down in OnDialogClosed, so each opening must be paired with exactly one closing.
        /// </summary>
        private int _openDialogs;

        /// <summary>
        /// Raised when a dialog opens, with <see cref="DialogEventArgs"/>: the custom dialog (null for other dialogs) and
        /// the window it is shown in.
        /// </summary>
        public event EventHandler DialogOpening;

        public event EventHandler DialogClosed;

        /// <summary>
        /// The suite's main window: the owner of dialogs while several windows are open and none of them is active.
        /// </summary>
        public Window MainWindow { get; set; }

        /// <summary>
        /// Whether a dialog of this service is open.
        /// </summary>
        public bool IsDialogOpen => Volatile.Read(ref _openDialogs) > 0;

        /// <summary>
        /// Called on the UI thread just before a dialog is shown. The count goes up before the
        /// handlers run, so a handler that reads IsDialogOpen already sees true.
        /// </summary>
        private void OnDialogOpening(DialogEventArgs args)
        {
            Interlocked.Increment(ref _openDialogs);
            DialogOpening?.Invoke(this, args);
        }

        /// <summary>
        /// Called from finally blocks, so the count also goes down when showing the dialog throws.
        /// </summary>
        private void OnDialogClosed()
        {
            Interlocked.Decrement(ref _openDialogs);
            DialogClosed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Never remembers a result: canDeactivate is false, so the "don't show again" state is
        /// ignored.
        /// </summary>
        public virtual async Task ShowCustomDialogAsync(ICustomDialog customDialog)
        {
            await ShowCustomDialogCoreAsync(customDialog, false);
        }

        /// <summary>
        /// The same as the next overload with no exempt results, so every result can be remembered.
        /// </summary>
        public virtual Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction)
        {
            return ShowCustomDialogAsync(customDialog, dialogId, dialogResultAction, Enumerable.Empty<string>());
        }

        /// <summary>
        /// The flow is: look up a remembered result, show the dialog, read the result through
        /// dialogResultAction, then store it if the user deactivated the dialog. A null
        /// dialogResultAction gives a null result. For example, with nonRememberableResults
        /// {"Cancel"}, a user who ticks "don't show again" and picks "Cancel" gets "Cancel", but
        /// the dialog appears again next time.
        /// </summary>
        public virtual async Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, IEnumerable<string> nonRememberableResults)
        {
            if (TryGetDeactivatedResult(dialogId, out var savedResult))
            {
                return savedResult;
            }

            // An empty id turns off the option to deactivate, since such a dialog could never be
            // looked up again.
            var deactivate = await ShowCustomDialogCoreAsync(customDialog, dialogId != Guid.Empty);
            var result = dialogResultAction?.Invoke();
            // Deactivation is remembered only when the result is not in the exempt list; a null
            // list counts as empty.
            if (deactivate && !(nonRememberableResults ?? Enumerable.Empty<string>()).Contains(result))
            {
                DeactivateDialog(dialogId, result);
            }

            return result;
        }

        /// <summary>
        /// When the id is already deactivated, isReturningSavedResult chooses between the stored
        /// result and null, and the dialog is not shown either way.
        /// </summary>
        public virtual async Task<string> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<string> dialogResultAction, bool isReturningSavedResult)
        {
            if (TryGetDeactivatedResult(dialogId, out var savedResult))
            {
                return isReturningSavedResult ? savedResult : null;
            }

            // The remembered result is checked again there, which has no effect because this call
            // just found none.
            return await ShowCustomDialogAsync(customDialog, dialogId, dialogResultAction, Enumerable.Empty<string>());
        }

        /// <summary>
        /// Shows the custom dialog; gives whether the user asked not to show it again.
        /// </summary>
        private async Task<bool> ShowCustomDialogCoreAsync(ICustomDialog customDialog, bool canDeactivate)
        {
            Window activeWindow = null;
            bool isMultiWindow = false;

            // Awaiting the DispatcherOperation waits until the owner lookup has run on the UI
            // thread, because Application.Current.Windows may only be read there.
            await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                activeWindow = GetOwnerWindow(out isMultiWindow);
            }));

            try
            {
                // The helpers raise DialogOpening themselves, once the dialog object exists, so
                // this method only has to raise the matching DialogClosed.
                if (isMultiWindow)
                {
                    return (await ShowCustomDialogAsDialog(customDialog, activeWindow, canDeactivate)).IsDeactivated;
                }
                else
                {
                    return (await ShowCustomDialogAsFullScreen(customDialog, activeWindow, canDeactivate)).IsDeactivated;
                }
            }
            finally
            {
                OnDialogClosed();
            }
        }

        /// <summary>
        /// Runs entirely on the UI thread through InvokeAsync and copies the IFileDialog settings
        /// onto a Win32 OpenFileDialog owned by the current owner window.
        /// </summary>
        public virtual async Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog fileDialog)
        {
            return await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Window activeWindow = GetOwnerWindow(out _);

                // Create the dialog
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.FileName = fileDialog.FileName;
                dialog.DefaultExt = fileDialog.DefaultExt;
                dialog.Filter = fileDialog.Filter;
                dialog.AddExtension = fileDialog.AddExtension;
                dialog.CheckFileExists = fileDialog.CheckFileExists;
                dialog.CheckPathExists = fileDialog.CheckPathExists;
                dialog.DefaultExt = fileDialog.DefaultExt;
                dialog.InitialDirectory = fileDialog.InitialDirectory;
                dialog.Multiselect = fileDialog.Multiselect;
                dialog.Title = fileDialog.Title;

                DialogResult dialogResult;

                // Open the dialog
                if (dialog.ShowDialog(activeWindow) == true)
                {
                    // The chosen paths are written back onto the caller's object; on cancel both
                    // properties are cleared to null, so stale paths from an earlier call never
                    // survive.
                    fileDialog.FileName = dialog.FileName;
                    fileDialog.FileNames = dialog.FileNames;

                    dialogResult = DialogResult.Ok;
                }
                else
                {
                    fileDialog.FileName = null;
                    fileDialog.FileNames = null;

                    dialogResult = DialogResult.Cancel;
                }

                return dialogResult;
            });
        }

        /// <summary>
        /// Works the same way as the open dialog, except that Multiselect is not copied and
        /// OverwritePrompt is.
        /// </summary>
        public virtual async Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog fileDialog)
        {
            return await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Window activeWindow = GetOwnerWindow(out _);

                // Create the dialog
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = fileDialog.FileName;
                dialog.DefaultExt = fileDialog.DefaultExt;
                dialog.Filter = fileDialog.Filter;
                dialog.AddExtension = fileDialog.AddExtension;
                dialog.CheckFileExists = fileDialog.CheckFileExists;
                dialog.CheckPathExists = fileDialog.CheckPathExists;
                dialog.DefaultExt = fileDialog.DefaultExt;
                dialog.InitialDirectory = fileDialog.InitialDirectory;
                dialog.Title = fileDialog.Title;
                dialog.OverwritePrompt = fileDialog.OverwritePrompt;

                DialogResult dialogResult;

                // Open the dialog
                if (dialog.ShowDialog(activeWindow) == true)
                {
                    fileDialog.FileName = dialog.FileName;
                    fileDialog.FileNames = dialog.FileNames;

                    dialogResult = DialogResult.Ok;
                }
                else
                {
                    fileDialog.FileName = null;
                    fileDialog.FileNames = null;

                    dialogResult = DialogResult.Cancel;
                }

                return dialogResult;
            });
        }

        public virtual async Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog)
        {
            return await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                // Cancel is the starting value, so any CommonFileDialogResult outside the three
                // cases below maps to Cancel.
                DialogResult dialogResult = DialogResult.Cancel;
                Window activeWindow = GetOwnerWindow(out _);

                // Create the dialog
                using (CommonOpenFileDialog dialog = new CommonOpenFileDialog())
                {
                    dialog.IsFolderPicker = true;
                    dialog.Title = folderBrowserDialog.Title;
                    dialog.InitialDirectory = folderBrowserDialog.InitialDirectory;

                    // Open the dialog
                    switch (dialog.ShowDialog(activeWindow))
                    {
                        case CommonFileDialogResult.Cancel:
                            dialogResult = DialogResult.Cancel;
                            break;

                        case CommonFileDialogResult.None:
                            dialogResult = DialogResult.None;
                            break;

                        case CommonFileDialogResult.Ok:
                            // The picked folder comes back through FileName, because
                            // IsFolderPicker makes the common dialog return folders.
                            folderBrowserDialog.SelectedPath = dialog.FileName;
                            dialogResult = DialogResult.Ok;
                            break;
                    }
                }

                return dialogResult;
            });
        }

        /// <summary>
        /// Unlike the other show methods, this one changes neither the open-dialog count nor the
        /// events.
        /// </summary>
        public virtual async Task ShowProgressDialogAsync(IProgressDialog progressDialog)
        {
            Window activeWindow = null;
            bool isMultiWindow = false;

            await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                activeWindow = GetOwnerWindow(out isMultiWindow);
            }));

            // The returned task finishes when the helper's task does, which happens once the
            // dialog has been queued for display or skipped, not when the progress completes.
            if (isMultiWindow)
            {
                await ShowProgressDialogAsDialog(progressDialog, activeWindow);
            }
            else
            {
                await ShowProgressDialogAsFullScreen(progressDialog, activeWindow);
            }
        }

        /// <summary>
        /// Ignores "don't show again": the remembered state is not read, and canDeactivate is
        /// false.
        /// </summary>
        public virtual async Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, params DialogButton[] buttons)
        {
            return (await ShowMessageDialogCoreAsync(message, caption, icon, buttons, false)).Result;
        }

        /// <summary>
        /// Every button may have its result remembered, because the exempt list is empty.
        /// </summary>
        public virtual Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, params DialogButton[] buttons)
        {
            return ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, new DialogButton[0]);
        }

        /// <summary>
        /// Returns the pressed button's Id. A remembered result is used only if it parses as an
        /// int; otherwise the dialog is shown again. Example: with buttons Yes(1) and No(2) and
        /// exempt button Cancel(3), all three are shown, but only 1 or 2 are stored when the user
        /// ticks "don't show again".
        /// </summary>
        public virtual async Task<int> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons, DialogButton[] nonRememberableButtons)
        {
            if (TryGetDeactivatedResult(dialogId, out var savedResult) && int.TryParse(savedResult, out var savedId))
            {
                return savedId;
            }

            // Null button arrays are treated as empty, so the Concat and Any calls below never see
            // null.
            buttons = buttons ?? new DialogButton[0];
            var allButtons = buttons.Concat(nonRememberableButtons ?? new DialogButton[0]).ToArray();
            var dialog = await ShowMessageDialogCoreAsync(message, caption, icon, allButtons, dialogId != Guid.Empty);
            // Only ids of the rememberable buttons are stored, as decimal strings that the
            // TryParse above reads back.
            if (dialog.IsDeactivated && buttons.Any(button => button.Id == dialog.Result))
            {
                DeactivateDialog(dialogId, dialog.Result.ToString());
            }

            return dialog.Result;
        }

        /// <summary>
        /// If the id is deactivated, the dialog is not shown; the result is the stored id when
        /// isReturningSavedResult is true and the stored string parses, otherwise null.
        /// </summary>
        public virtual async Task<int?> ShowMessageDialogAsync(string message, string caption, DialogIcon icon, Guid dialogId, bool isReturningSavedResult, params DialogButton[] buttons)
        {
            if (TryGetDeactivatedResult(dialogId, out var savedResult))
            {
                return isReturningSavedResult && int.TryParse(savedResult, out var savedId) ? savedId : (int?)null;
            }

            return await ShowMessageDialogAsync(message, caption, icon, dialogId, buttons, new DialogButton[0]);
        }

        /// <summary>
        /// Shows the message dialog; the returned dialog holds the pressed button's id and whether the user asked not to
        /// show it again.
        /// </summary>
        private async Task<MessageDialog> ShowMessageDialogCoreAsync(string message, string caption, DialogIcon icon, DialogButton[] buttons, bool canDeactivate)
        {
            Window activeWindow = null;
            bool isMultiWindow = false;

            await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                activeWindow = GetOwnerWindow(out isMultiWindow);
            }));

            // Unlike the custom dialog path, the event is raised here, after the owner lookup,
            // with no dialog object and with the owner window as the window.
            OnDialogOpening(new DialogEventArgs(null, activeWindow));
            try
            {
                if (isMultiWindow)
                {
                    return await ShowMessageDialogAsDialog(message, caption, buttons, icon, activeWindow, canDeactivate);
                }
                else
                {
                    return await ShowMessageDialogAsFullScreen(message, caption, buttons, icon, activeWindow, canDeactivate);
                }
            }
            finally
            {
                OnDialogClosed();
            }
        }

        // The device login dialog (IDialogService.ShowExtendedPasswordDialogAsync), shown in a dialog window as a message
        // dialog is; the entered values are written back onto the caller's object.
        public virtual Task<(DialogResult dialogResult, string username, string password)> ShowExtendedPasswordDialogAsync(IExtendedPasswordDialog extendedPasswordDialog)
        {
            // The whole wait runs on a thread-pool thread. The ManualResetEvent is set by the
            // window's Closed event, and it is also handed to ExtendedPasswordDialog, which can
            // set it itself. Unlike the other custom dialogs, this path does not raise
            // DialogOpening or DialogClosed.
            return Task.Run(() =>
            {
                ExtendedPasswordDialog dlg = null;
                ZalleviaDialogWindow dialogWindow = null;

                ManualResetEvent mre = new ManualResetEvent(false);

                EventHandler eventHandler = (sender, args) => { mre?.Set(); };

                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    dialogWindow = new ZalleviaDialogWindow(extendedPasswordDialog.IsCloseButtonVisible)
                    {
                        Owner = GetOwnerWindow(out _)
                    };

                    dlg = new ExtendedPasswordDialog(extendedPasswordDialog, mre);

                    // The gray overlay goes on before ShowDialog, because ShowDialog blocks this
                    // dispatcher callback until the window closes.
                    this.ShowGrayScreenOverlay();

                    dialogWindow.Content = dlg;
                    dialogWindow.Closed += eventHandler;

                    dialogWindow.ShowDialog();
                }));

                // After the wait, the handle is disposed and the captured variable is set to null,
                // so a Closed event that fires later hits the null check in the handler instead of
                // a disposed handle.
                mre.WaitOne();
                mre.Dispose();
                mre = null;

                // The handler is removed before Close, so closing here does not run it again.
                // Close also covers the case where the dialog only set the event and left the
                // window open.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    dialogWindow.Closed -= eventHandler;
                    dialogWindow.Close();
                    this.HideGrayScreenOverlay();
                }));

                // The entered values are copied back onto the caller's object as well as returned
                // in the tuple.
                extendedPasswordDialog.Username = dlg.Username;
                extendedPasswordDialog.Password = dlg.Password;
                return ((DialogResult)dlg.Result, dlg.Username, dlg.Password);
            });
        }

        public virtual async Task<(DialogResult dialogResult, string password)> ShowPasswordDialogAsync(string message, string caption, DialogIcon icon)
        {
            // A completion source makes sure only the first outcome counts. A button gives its
            // result through TrySetResult, and the Closed handler later adds Cancel with an empty
            // password, which is then ignored.
            var completed = new TaskCompletionSource<(DialogResult dialogResult, string password)>();

            await Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                var dialogWindow = new ZalleviaDialogWindow(false)
                {
                    Owner = GetOwnerWindow(out _)
                };
                // The event is raised with the new dialog window as the window.
                OnDialogOpening(new DialogEventArgs(null, dialogWindow));

                // A button sets the result and closes the window; closing it otherwise counts as Cancel.
                dialogWindow.Content = new PasswordDialog(message, caption, DialogButtons.OkCancel, icon, result =>
                {
                    completed.TrySetResult(result);
                    dialogWindow.Close();
                });
                // The overlay is removed in Closed, so it goes away whether a button or the window
                // frame closed the window.
                dialogWindow.Closed += (sender, args) =>
                {
                    this.HideGrayScreenOverlay();
                    completed.TrySetResult((DialogResult.Cancel, string.Empty));
                };

                this.ShowGrayScreenOverlay();
                // This call blocks until the window closes. By then completed already holds a
                // result, so the await below finishes at once.
                dialogWindow.ShowDialog();
            }));

            try
            {
                return await completed.Task;
            }
            finally
            {
                OnDialogClosed();
            }
        }
        #endregion

        #region Deactivated dialogs
        /// <summary>
        /// Raised when the user deactivated a dialog ("don't show again"), so that the owner can store
        /// <see cref="DeactivatedDialogs"/>.
        /// </summary>
        public event EventHandler DeactivatedDialogsChanged;

        /// <summary>
        /// The deactivated dialogs by their id, with the result each gives while deactivated.
        /// </summary>
        public Dictionary<Guid, string> DeactivatedDialogs
        {
            get
            {
                lock (_deactivatedDialogs)
                {
                    // Returns a copy made under the lock, so callers can enumerate or change it
                    // while other threads update the real map.
                    return new Dictionary<Guid, string>(_deactivatedDialogs);
                }
            }
        }

        /// <summary>
        /// Takes over the deactivated dialogs stored before (null: none).
        /// </summary>
        public void InitializeDeactivatedDialogs(Dictionary<Guid, string> deactivatedDialogs)
        {
            // Replaces the whole map; null empties it. DeactivatedDialogsChanged is not raised,
            // because the data comes from the owner itself.
            lock (_deactivatedDialogs)
            {
                _deactivatedDialogs.Clear();
                foreach (var deactivatedDialog in deactivatedDialogs ?? new Dictionary<Guid, string>())
                {
                    _deactivatedDialogs[deactivatedDialog.Key] = deactivatedDialog.Value;
                }
            }
        }

        /// <summary>
        /// Deactivates the dialog with the id: while deactivated it gives the result instead of showing.
        /// </summary>
        public void AddDeactivatedDialog(Guid dialogId, string result)
        {
            DeactivateDialog(dialogId, result);
        }

        /// <summary>
        /// Shows all deactivated dialogs again (the suite's options page).
        /// </summary>
        public void RestoreDeactivatedDialogs()
        {
            bool removed;
            lock (_deactivatedDialogs)
            {
                // The event fires only if there was something to clear, so a repeated restore
                // stays silent.
                removed = _deactivatedDialogs.Count > 0;
                _deactivatedDialogs.Clear();
            }

            if (removed)
            {
                // Raised after the lock is released, so handlers run without the dictionary
                // locked.
                DeactivatedDialogsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shows the dialog with the id again.
        /// </summary>
        public void RemoveDeactivatedDialog(Guid dialogId)
        {
            bool removed;
            lock (_deactivatedDialogs)
            {
                // Remove returns false for an unknown id, and then no event is raised.
                removed = _deactivatedDialogs.Remove(dialogId);
            }

            if (removed)
            {
                DeactivatedDialogsChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private bool TryGetDeactivatedResult(Guid dialogId, out string result)
        {
            result = null;
            // An empty id never matches, so dialogs without an id are always shown.
            if (dialogId == Guid.Empty)
            {
                return false;
            }

            lock (_deactivatedDialogs)
            {
                return _deactivatedDialogs.TryGetValue(dialogId, out result);
            }
        }

        private void DeactivateDialog(Guid dialogId, string result)
        {
            lock (_deactivatedDialogs)
            {
                // The indexer overwrites, so deactivating an id again replaces its earlier result.
                _deactivatedDialogs[dialogId] = result;
            }

            // Raised outside the lock on every call, even when the stored value did not change.
            DeactivatedDialogsChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// The task ends once the window has been queued for display, or at once if the work is
        /// already done. Closing is left to the Completed handler.
        /// </summary>
        private Task ShowProgressDialogAsDialog(IProgressDialog progressDialog, Window activeWindow)
        {
            ZalleviaDialogWindow dialogWindow = null;
            ProgressDialog dlg = null;

            // Create thread safe locking mechanisme, since the access is from multiple threads 
            bool isCompleted = false;
            // This lock makes "queue the show" and "mark as completed" exclusive. The handler then
            // either runs first, which makes the worker skip showing, or runs afterwards, and its
            // close is queued behind the show.
            object flagLock = new object();

            // Subscribe completed event
            EventHandler eventHandler = null;
            eventHandler = (sender, args) =>
            {
                // Thread safe locking mechanisme
                lock (flagLock)
                {
                    isCompleted = true;

                    // Both dispatcher calls use the same priority and run in order, so this close
                    // runs after the show callback has set dlg and dialogWindow. It runs from
                    // inside that callback's ShowDialog loop.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (dlg != null)
                        {
                            if (dialogWindow != null)
                            {
                                // Close current dialog
                                dialogWindow.Close();
                                HideGrayScreenOverlay();
                            }
                        }
                    }));

                    // Unsubscribe completed event
                    progressDialog.Completed -= eventHandler;
                }
            };
            // Subscribing before the HasCompleted checks below means a completion between the
            // check and the subscription is not missed.
            progressDialog.Completed += eventHandler;

            return Task.Run(() =>
            {
                // Check if the procedure is cpmpleted, can be completed within the running window
                if (progressDialog.HasCompleted)
                {
                    // Unsubscribe completed event
                    progressDialog.Completed -= eventHandler;
                    return;
                }

                // Thread safe locking mechanisme
                lock (flagLock)
                {
                    // Check if the procedure is cpmpleted, can be completed within the running window
                    if (isCompleted || progressDialog.HasCompleted)
                    {
                        // Unsubscribe completed event
                        progressDialog.Completed -= eventHandler;
                        return;
                    }

                    // Everything the UI needs is created on the dispatcher. The worker thread only
                    // queues the work and returns, without waiting for ShowDialog.
                    Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Create dialog window
                        dialogWindow = new ZalleviaDialogWindow(false)
                        {
                            Owner = activeWindow,
                            DataContext = progressDialog
                        };

                        // Create progress bar user control
                        dlg = new ProgressDialog();

                        // Gray screen overlay
                        this.ShowGrayScreenOverlay();

                        // Show message dialog
                        dialogWindow.Content = dlg;

                        dialogWindow.ShowDialog();
                    }));
                }
            });
        }

        private Task ShowProgressDialogAsFullScreen(IProgressDialog progressDialog, Window activeWindow)
        {
            // The full-screen form needs a ZalleviaMainWindow to host the overlay. Any other
            // window, including null, throws here before anything is subscribed.
            if (!(activeWindow is ZalleviaMainWindow window))
            {
                throw new Exception("Cannot find the main window instance");
            }

            ProgressDialog dlg = null;

            // Create thread safe locking mechanisme, since the access is from multiple threads 
            bool isCompleted = false;
            object flagLock = new object();

            // Subscribe completed event
            EventHandler eventHandler = null;
            eventHandler = (sender, args) =>
            {
                // Thread safe locking mechanisme
                lock (flagLock)
                {
                    isCompleted = true;

                    window.Dispatcher.BeginInvoke(new Action(() =>
                      {
                          // Only the overlay bound to this progress dialog is removed, judged by
                          // comparing its DataContext with the object that raised Completed.
                          if (dlg != null && dlg.DataContext.Equals(sender))
                          {
                              // Renove dialog from main window
                              window.RemoveFullScreenOverlay(dlg);
                          }
                      }));

                    // Unsubscribe completed event
                    progressDialog.Completed -= eventHandler;
                }
            };
            // Subscribed before the checks, for the same reason as in the dialog-window variant.
            progressDialog.Completed += eventHandler;

            return Task.Run(() =>
            {
                // Check if the procedure is cpmpleted, can be completed within the running window
                if (progressDialog.HasCompleted)
                {
                    // Unsubscribe completed event
                    progressDialog.Completed -= eventHandler;
                    return;
                }

                // Thread safe locking mechanisme
                lock (flagLock)
                {
                    // Check if the procedure is cpmpleted, can be completed within the running window
                    if (isCompleted || progressDialog.HasCompleted)
                    {
                        // Unsubscribe completed event
                        progressDialog.Completed -= eventHandler;
                        return;
                    }

                     // The overlay is created and added on the main window's dispatcher. Any later
                     // completion is queued after it, so dlg is set before the removal check runs.
                     window.Dispatcher.BeginInvoke(new Action(
                        () =>
                        {
                            // Create progress bar user control
                            dlg = new ProgressDialog()
                            {
                                DataContext = progressDialog
                            };

                            // Show dialog in main window
                            window.AddFullScreenOverlay(dlg);
                        }));
                }
            });
        }

        private Task<CustomDialog> ShowCustomDialogAsFullScreen(ICustomDialog customDialog, Window activeWindow, bool canDeactivate)
        {
            // A direct cast: a single window that is not ZalleviaMainWindow throws
            // InvalidCastException.
            ZalleviaMainWindow window = (ZalleviaMainWindow)activeWindow;

            // The worker thread blocks on the event, which CustomDialog receives. The overlay has
            // no Closed event, so only the dialog can set the event and end the wait.
            return Task.Run(() =>
            {
                ManualResetEvent mre = new ManualResetEvent(false);
                CustomDialog dlg = null;

                // Create the dialog user control in the main window
                activeWindow.Dispatcher.BeginInvoke(new Action(() =>
                {
                    dlg = new CustomDialog(customDialog, true, mre, canDeactivate);
                    // DialogOpening is raised on the UI thread, with the main window as the
                    // window.
                    OnDialogOpening(new DialogEventArgs(customDialog, window));
                    window.AddFullScreenOverlay(dlg);
                }));

                // Wait until the dialog is closed
                mre.WaitOne();
                // The overlay is removed only after the wait, from the UI thread; the returned dlg
                // then supplies IsDeactivated to the caller.
                mre.Dispose();

                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    window.RemoveFullScreenOverlay(dlg);
                }));

                return dlg;
            });
        }

        /// <summary>
        /// Opens the custom dialog in its own ZalleviaDialogWindow, with the close button shown,
        /// owned by the active window. The wait ends when the window closes or when the dialog sets
        /// the event.
        /// </summary>
        private Task<CustomDialog> ShowCustomDialogAsDialog(ICustomDialog customDialog, Window activeWindow, bool canDeactivate)
        {
            return Task.Run(() =>
            {
                CustomDialog dlg = null;
                ZalleviaDialogWindow dialogWindow = null;

                ManualResetEvent mre = new ManualResetEvent(false);

                EventHandler eventHandler = (sender, args) => { mre?.Set(); };

                // Show the custom dialog
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    dialogWindow = new ZalleviaDialogWindow(true)
                    {
                        Owner = activeWindow
                    };

                    // The second argument is false here and true in the full-screen variant, which
                    // tells the dialog that it is not an overlay.
                    dlg = new CustomDialog(customDialog, false, mre, canDeactivate); ;
                    OnDialogOpening(new DialogEventArgs(customDialog, dialogWindow));

                    this.ShowGrayScreenOverlay();

                    dialogWindow.Content = dlg;
                    dialogWindow.Closed += eventHandler;

                    dialogWindow.ShowDialog();
                }));

                // Wait until the dialog is closed
                mre.WaitOne();
                mre.Dispose();
                // After the wait, the event is disposed and the variable set to null, so a later
                // Closed event finds null through the null check.
                mre = null;

                // The handler is removed before Close, so closing here does not touch the disposed
                // event. HideGrayScreenOverlay then runs after this window is gone.
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    dialogWindow.Closed -= eventHandler;
                    dialogWindow.Close();
                    this.HideGrayScreenOverlay();
                }));

                return dlg;
            });
        }

        /// <summary>
        /// The same overlay-and-wait scheme as the custom full-screen dialog, but DialogOpening is
        /// not raised here because the caller has raised it already.
        /// </summary>
        private Task<MessageDialog> ShowMessageDialogAsFullScreen(string message, string caption, DialogButton[] buttons, DialogIcon icon, Window activeWindow, bool canDeactivate)
        {
            // A direct cast, like the custom dialog path. The worker thread can then use the typed
            // window in both dispatcher callbacks.
            ZalleviaMainWindow window = (ZalleviaMainWindow)activeWindow;

            return Task.Run(() =>
            {
                ManualResetEvent mre = new ManualResetEvent(false);
                MessageDialog dlg = null;

                activeWindow.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Create message dialog
                    dlg = new MessageDialog(message, caption, buttons, icon, mre, canDeactivate);
                    window.AddFullScreenOverlay(dlg);
                }));

                // Wait until the dialog is closed
                mre.WaitOne();
                mre.Dispose();

                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    window.RemoveFullScreenOverlay(dlg);
                }));

                return dlg;
            });
        }

        /// <summary>
        /// The same window scheme as the custom dialog, with the close button hidden (false). The
        /// only way out is a button that closes the window or sets the event.
        /// </summary>
        private Task<MessageDialog> ShowMessageDialogAsDialog(string message, string caption, DialogButton[] buttons, DialogIcon icon, Window activeWindow, bool canDeactivate)
        {
            return Task.Run(() =>
            {
                MessageDialog dlg = null;
                ZalleviaDialogWindow dialogWindow = null;

                ManualResetEvent mre = new ManualResetEvent(false);

                EventHandler eventHandler = (sender, args) => { mre?.Set(); };

                // Show the message dialog
                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    dialogWindow = new ZalleviaDialogWindow(false)
                    {
                        Owner = activeWindow
                    };

                    dlg = new MessageDialog(message, caption, buttons, icon, mre, canDeactivate);

                    this.ShowGrayScreenOverlay();

                    dialogWindow.Content = dlg;
                    dialogWindow.Closed += eventHandler;

                    dialogWindow.ShowDialog();
                }));

                // Wait until the dialog is closed
                mre.WaitOne();
                mre.Dispose();
                mre = null;

                Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    dialogWindow.Closed -= eventHandler;
                    dialogWindow.Close();
                    this.HideGrayScreenOverlay();
                }));

                return dlg;
            });
        }

        /// <summary>
        /// Must run on the UI thread, because it walks Application.Current.Windows and sets
        /// dependency properties on them.
        /// </summary>
        public void ShowGrayScreenOverlay()
        {
            foreach (Window window in Application.Current.Windows)
            {
                if (window is ZalleviaMainWindow grayScreenOverlayWindow && grayScreenOverlayWindow.GetType() != typeof(ZalleviaDialogWindow))
                {
                    // A local value hides the hosted content; HideGrayScreenOverlay later clears
                    // it instead of forcing Visible.
                    grayScreenOverlayWindow.SetValue(ZalleviaProperties.HostedContentVisibilityProperty, Visibility.Hidden);

                    grayScreenOverlayWindow.ShowFullScreenOverlay = true;
                }
            }
        }

        public void HideGrayScreenOverlay()
        {
            // Another dialog window is still open
            if (Application.Current?.Windows.OfType<ZalleviaDialogWindow>().FirstOrDefault() != null)
            {
                return;
            }

            if (Application.Current?.Windows != null)
            {
                foreach (Window window in Application.Current.Windows)
                {
                    if (window is ZalleviaMainWindow grayScreenOverlayWindow && grayScreenOverlayWindow.GetType() != typeof(ZalleviaDialogWindow))
                    {
                        // ClearValue removes only the local value set above, so the visibility
                        // goes back to whatever the style or a binding gives.
                        grayScreenOverlayWindow.ClearValue(ZalleviaProperties.HostedContentVisibilityProperty);

                        grayScreenOverlayWindow.ShowFullScreenOverlay = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns current owner window.
        /// </summary>
        /// <returns>Current owner window.</returns>
        private Window GetOwnerWindow(out bool isMultiWindow)
        {
            // More than one window counts as multi-window even when none is active; the code then
            // returns the first window.
            if (Application.Current.Windows.Count > 1)
            {
                // With more than one window the owner is the active one, or else MainWindow. For
                // example, with three windows and none active, MainWindow is returned if it is
                // set.
                isMultiWindow = true;
                Window window = Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive) ?? MainWindow;
                if (window != null)
                {
                    return window;
                }

                // The first listed window is the last fallback, used when nothing is active and
                // MainWindow is null.
                return Application.Current.Windows[0];
            }

            // Exactly one window: it is the owner, and the caller uses full-screen overlays on it.
            if (Application.Current.Windows.Count > 0)
            {
                isMultiWindow = false;
                return Application.Current.Windows[0];
            }

            // With no windows, the owner is null and the caller takes the dialog-window path,
            // which creates a window with no owner.
            isMultiWindow = true;
            return null;
        }
        #endregion
    }
}
