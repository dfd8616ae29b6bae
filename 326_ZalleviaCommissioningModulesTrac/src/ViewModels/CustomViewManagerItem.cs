/*
 * Backs one entry in a list of custom views and lets the user rename or delete it. RenameCommand
 * turns on IsEditable, and each name typed into ViewName is checked for length, emptiness, path
 * characters and duplicates. FinishEditsCommand commits the name through ICustomViewManager only
 * when no error is set. The name the view had before the first edit is kept in _nameBackup until
 * the rename is committed, and the duplicate check compares against it.
 */
using System;
using System.IO;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.UI.WPF.Localization;

namespace Zallevia.Commissioning.Modules.Trace.UI.WPF.ViewModels
{
    public class CustomViewManagerItem : ViewModelBase
    {
        /// <summary>
        ///     # of characters
        /// </summary>
        private const int MaxAllowedLength = 255;

        private readonly ICustomViewManager _customViewManager;
        private readonly ITraceRecordCustomView _view;
        private bool _isEditable;
        /// <summary>
        /// Name the view had before the current edit began, or null while no edit is pending. It is
        /// set on the first ViewName change and cleared after a successful rename.
        /// </summary>
        private string? _nameBackup;
        private bool _nameError;
        private string _nameErrorMessage;
        private string _nameDescription;
        private string _viewName;

        /// <summary>
        /// parentName is inserted into the localized description text. The initial name and Id are
        /// copied from the view, and the name here changes only through the ViewName setter.
        /// </summary>
        public CustomViewManagerItem(
            string parentName,
            ICustomViewManager customViewManager,
            ITraceRecordCustomView view)
        {
            _customViewManager = customViewManager;
            _view = view;
            _viewName = view.Name;
            Id = view.Id;

            RenameCommand = new RelayCommand(parameter => { OnRename(); });

            DeleteCommand = new RelayCommand(parameter => { OnDelete(); });

            FinishEditsCommand = new RelayCommand(parameter => { OnEditFinished(); });

            NameDescription = string.Format(LocalizedTexts.ViewNameTextDescription, parentName) ?? "";
        }

        /// <summary>
        /// Invoked after the view has been removed through the manager; if it is left unset,
        /// deleting only removes the view.
        /// </summary>
        public Action DeleteCustomViewCallBack { get; set; }

        /// <summary>
        ///     UniqueId for this View (created when creating the view)
        /// </summary>
        public Guid Id { get; private set; }

        /// <summary>
        ///     True when user can edit name of view
        /// </summary>
        public bool IsEditable
        {
            get => _isEditable;
            set
            {
                _isEditable = value;
                OnPropertyChanged(nameof(IsEditable));
            }
        }

        /// <summary>
        ///     Name of view
        /// </summary>
        public string ViewName
        {
            get => _viewName;
            // Validation runs before the backup is taken, so on the first change it compares
            // against _viewName, which at that point equals the backup anyway. The new value is
            // stored even when it is invalid; only NameError keeps it from being committed.
            set
            {
                // Validate file name
                ValidateViewName(value);

                // Assure name_backup is set to 
                // initialized ViewWindowName 
                // only! if there are not changes
                // to the name and
                // this text is null
                if (_nameBackup == null)
                {
                    _nameBackup = _viewName;
                }

                _viewName = value;

                OnPropertyChanged(nameof(ViewName));
            }
        }

        public string NameErrorMessage
        {
            get => _nameErrorMessage;
            set
            {
                _nameErrorMessage = value;
                OnPropertyChanged(nameof(NameErrorMessage));
            }
        }

        public string NameDescription
        {
            get => _nameDescription;
            set
            {
                _nameDescription = value;
                OnPropertyChanged(nameof(NameDescription));
            }
        }

        public bool NameError
        {
            get => _nameError;
            set
            {
                _nameError = value;
                OnPropertyChanged(nameof(NameError));
            }
        }

        /// <summary>
        ///     Property RenameCommand
        /// </summary>
        public ICommand RenameCommand { get; }

        /// <summary>
        ///     Property DeleteCommand
        /// </summary>
        public ICommand DeleteCommand { get; }

        /// <summary>
        ///     Property FinishEditsCommand
        /// </summary>
        public ICommand FinishEditsCommand { get; }

        private void OnEditFinished()
        {
            // An invalid name keeps the item in edit mode and leaves the manager untouched.
            if (NameError)
            {
                return;
            }

            IsEditable = false;
            _customViewManager.RenameCustomView(_view, ViewName);
            // Clearing the backup makes the committed name the baseline for the next rename's
            // duplicate check.
            _nameBackup = null;
        }

        private void OnRename()
        {
            IsEditable = true;
        }


        private void OnDelete()
        {
            _customViewManager?.RemoveCustomView(_view);
            DeleteCustomViewCallBack?.Invoke();
        }

        /// <summary>
        ///     Validates file name
        /// </summary>
        /// <param name="value"></param>
        private void ValidateViewName(string? value)
        {
            // Set viewname error message is empty by default
            NameError = false;
            NameErrorMessage = String.Empty;

            // The comparison uses the name held before editing, so typing over a name and then
            // back to it is not reported as a duplicate of itself.
            string nameBackupCurrentlyUsed = _nameBackup != null ? _nameBackup : _viewName;

            // The checks run in order and only the first one that fails sets the message: too
            // long, then empty, then invalid path characters, then duplicate. Null is treated like
            // empty.
            if (value != null && value.Length > MaxAllowedLength)
            {
                NameError = true;
                NameErrorMessage = Common.UI.WPF.Localization.LocalizedTexts.EnteredTextIsTooLongText;
            }

            else if (string.IsNullOrEmpty(value))
            {
                NameError = true;
                NameErrorMessage = LocalizedTexts.StringEmpty;
            }
            else if (!IsValidFileName(value))
            {
                NameError = true;
                NameErrorMessage = Common.UI.WPF.Localization.LocalizedTexts.EnteredTextContainsIllegalCharactersText;
            }
            else if (!string.Equals(value, nameBackupCurrentlyUsed,
                         StringComparison.OrdinalIgnoreCase) &&
                     _customViewManager.IsSameViewNameAlreadyUsed(value, nameBackupCurrentlyUsed))

            {
                // Example: renaming 'Speed' to 'SPEED' matches the backup when case is ignored, so
                // the manager is not asked. Renaming it to 'Torque' asks the manager whether that
                // name is taken, passing 'Speed' as the name being replaced.
                NameError = true;
                NameErrorMessage = LocalizedTexts.EnterViewDuplicateErrorText;
            }
        }

        /// <summary>
        ///     Internal validation for file name using FileInfo
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private static bool IsValidFileName(string? name)
        {
            // Empty input counts as valid here because ValidateViewName has already rejected it
            // before this point is reached.
            if (string.IsNullOrEmpty(name))
            {
                return true;
            }

            // Any exception from the FileInfo constructor, such as one for characters not allowed
            // in a path, marks the name invalid; nothing is created on disk.
            try
            {
                _ = new FileInfo(name);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
