/*
 * Shows WPF message boxes, open and save file dialogs and a folder picker for view models, mapping
 * the service's own button, icon and result enums to and from the platform ones. Views register
 * their containing windows as potential owners. Each Show method asks FindOwner for a registered
 * window whose DataContext is the given view model, or else takes a fallback window, so the dialog
 * opens modal over it. Every dialog runs synchronously on the calling thread, and its result is
 * only then wrapped in a Task. File dialog settings are copied from the caller's object, and the
 * chosen paths are written back to it.
 */
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Threading.Tasks;

namespace Zallevia.DialogService
{
    public partial class WindowsDialogService : IDialogService
    {
        /// <summary>
        /// Stores the windows, not the views passed in, so several views in one window share a
        /// single entry. Unregistering any one of them removes that window for all of them.
        /// </summary>
        readonly HashSet<FrameworkElement> _registeredParents = new HashSet<FrameworkElement>();

        public virtual void RegisterPotentialOwner(object view)
        {
            if (view == null) throw new ArgumentNullException("view");

            // The cast throws InvalidCastException for a view that is not a FrameworkElement. A
            // view not yet placed in a window yields null and is silently not registered.
            var window = Window.GetWindow((FrameworkElement)view);
            if (window != null)
                _registeredParents.Add(window);
        }

        public virtual void UnregisterPotentialOwner(object view)
        {
            if (view == null) throw new ArgumentNullException("view");

            // The window is looked up again here, so this must be called while the view still sits
            // in the window it was registered from.
            _registeredParents.Remove((FrameworkElement)Window.GetWindow((FrameworkElement)view));
        }

        public virtual Task<DialogResult> ShowMessageDialogAsync(string message, string caption, DialogButton button, DialogIcon icon, object ownerViewModel = null)
        {
            var resultMessageBox = DialogResult.Cancel;
            var owner = FindOwner(ownerViewModel);
            // Any DialogButton value not matched below keeps OK, just as unmatched icons keep
            // None.
            var buttons = MessageBoxButton.OK;
            if (button == DialogButton.OK)
                buttons = MessageBoxButton.OK;
            if (button == DialogButton.OkCancel)
                buttons = MessageBoxButton.OKCancel;
            if (button == DialogButton.YesNo)
                buttons = MessageBoxButton.YesNo;
            if (button == DialogButton.YesNoCancel)
                buttons = MessageBoxButton.YesNoCancel;
            var img = MessageBoxImage.None;
            if (icon == DialogIcon.Error)
                img = MessageBoxImage.Error;
            if (icon == DialogIcon.Information)
                img = MessageBoxImage.Information;
            if (icon == DialogIcon.Question)
                img = MessageBoxImage.Question;
            if (icon == DialogIcon.Warning)
                img = MessageBoxImage.Warning;
            if (icon == DialogIcon.None)
                img = MessageBoxImage.None;

            // Blocks until the user closes the box.
            var result = MessageBox.Show(owner, message, caption, buttons, img);

            switch (result)
            {
                case MessageBoxResult.Cancel: resultMessageBox = DialogResult.Cancel; break;
                case MessageBoxResult.No: resultMessageBox = DialogResult.No; break;
                case MessageBoxResult.None: resultMessageBox = DialogResult.None; break;
                case MessageBoxResult.OK: resultMessageBox = DialogResult.Ok; break;
                case MessageBoxResult.Yes: resultMessageBox = DialogResult.Yes; break;
                // Any result not listed above is reported as Cancel.
                default: resultMessageBox = DialogResult.Cancel; break;
            }

            // The box has already closed here. The task only hands back a value that is already
            // known, via the thread pool.
            return Task.Run(() => resultMessageBox);
        }

        public virtual Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog fileDialog, object ownerViewModel = null)
        {
            var owner = FindOwner(ownerViewModel);
            var dialog = new OpenFileDialog()
            {
                FileName = fileDialog.FileName,
                DefaultExt = fileDialog.DefaultExt,
                Filter = fileDialog.Filter,
                AddExtension = fileDialog.AddExtension,
                CheckFileExists = fileDialog.CheckFileExists,
                CheckPathExists = fileDialog.CheckPathExists,
                InitialDirectory = fileDialog.InitialDirectory,
                Multiselect = fileDialog.Multiselect,
                Title = fileDialog.Title,
            };

            //show w/ owner
            var result = dialog.ShowDialog(owner);
            var resultDialog = DialogResult.Cancel;
            // ShowDialog returns a nullable bool, so both null and false count as cancel.
            if (result == true)
            {
                fileDialog.FileName = dialog.FileName;
                fileDialog.FileNames = dialog.FileNames;
                resultDialog = DialogResult.Ok;
            }
            else
            {
                // On cancel the caller's FileName and FileNames are cleared, so a preset name
                // passed in is lost.
                fileDialog.FileName = null;
                fileDialog.FileNames = null;
            }

            return Task.Run(() => resultDialog);
        }
        public virtual Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog fileDialog, object ownerViewModel = null)
        {
            var owner = FindOwner(ownerViewModel);
            // Multiselect is not copied here, unlike the open dialog.
            var dialog = new SaveFileDialog()
            {
                FileName = fileDialog.FileName,
                DefaultExt = fileDialog.DefaultExt,
                Filter = fileDialog.Filter,
                AddExtension = fileDialog.AddExtension,
                CheckFileExists = fileDialog.CheckFileExists,
                CheckPathExists = fileDialog.CheckPathExists,
                InitialDirectory = fileDialog.InitialDirectory,
                Title = fileDialog.Title,
            };

            var result = dialog.ShowDialog(owner);
            var resultDialog = DialogResult.Cancel;
            if (result == true)
            {
                fileDialog.FileName = dialog.FileName;
                fileDialog.FileNames = dialog.FileNames;
                resultDialog = DialogResult.Ok;
            }
            else
            {
                fileDialog.FileName = null;
                fileDialog.FileNames = null;
            }

            return Task.Run(() => resultDialog);
        }
        public virtual Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog, object ownerViewModel = null)
        {
            var owner = FindOwner(ownerViewModel);
            // IsFolderPicker makes FileName hold the chosen directory path.
            var dialog = new CommonOpenFileDialog("Select folder")
            {
                IsFolderPicker = true,
                Title = folderBrowserDialog.Title,
                InitialDirectory = folderBrowserDialog.InitialDirectory,
            };

            var result = dialog.ShowDialog(owner);
            var resultDialog = DialogResult.Cancel;
            // Any result outside these cases stays Cancel. SelectedPath is written only on Ok and
            // is otherwise left as it was, unlike the file dialogs, which clear their paths.
            switch (result)
            {
                case CommonFileDialogResult.Cancel: resultDialog = DialogResult.Cancel; break;
                case CommonFileDialogResult.None: resultDialog = DialogResult.None; break;
                case CommonFileDialogResult.Ok:
                    folderBrowserDialog.SelectedPath = dialog.FileName;
                    resultDialog = DialogResult.Ok;
                    break;
            }
            // Disposed only after FileName has been read in the switch.
            dialog.Dispose();

            return Task.Run(() => resultDialog);
        }

        //##############
        //### helper ###
        //##############
        protected Window FindOwner(object viewModel)
        {
            // A null view model skips matching and goes straight to the fallback.
            if(viewModel != null)
            {
                //try to find parent by viewmodel
                foreach (var parent in _registeredParents)
                {
                    // Compares by reference. When several windows match, the first one in set
                    // enumeration order wins.
                    if (parent.DataContext == viewModel)
                    {
                        return Window.GetWindow(parent);
                    }
                }
            }

            //none found by viewmodel
            //return owner by type = window
            return (Window)_registeredParents.FirstOrDefault(parent => parent is Window);

        }
    }
}
