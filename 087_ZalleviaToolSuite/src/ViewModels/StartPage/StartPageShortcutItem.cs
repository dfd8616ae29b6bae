/*
 * Holds one start-page shortcut for data binding: the constructor fixes the caption, icon,
 * commands and automation id, while Description and IsDefault raise PropertyChanged only when
 * their value really changes. The set-as-default command is wrapped so the shared command receives
 * this item as its parameter. A second command opens the URL in the public field through the shell
 * and can run only when the item has no visible description, so callers must assign the field
 * before executing it.
 */
using System.ComponentModel;
using Zallevia.Theme.Icons;
using Zallevia.Theme.Infrastructure;
using System.Diagnostics;

namespace Zallevia.ToolSuite.ViewModels.StartPage
{
    public class StartPageShortcutItem : INotifyPropertyChanged
    {
        public string CodesysDevelopmentSystemUrl;
        private string _description;
        private bool _isDefault;

        /// <summary>
        /// Overload for an item that starts as not default and gets no set-as-default command.
        /// </summary>
        public StartPageShortcutItem(string caption, string description, string iconName, RelayCommand itemSelectedCommand, string automationId)
            : this(caption, description, iconName, false, itemSelectedCommand, null, automationId)
        { }

        public StartPageShortcutItem(string caption, string description, string iconName, bool isDefault, RelayCommand itemSelectedCommand, RelayCommand setAsDefaultCommand, string automationId)
        {
            Caption = caption;
            Description = description;
            Icon = ControlIcons.GetIcon(iconName);
            ItemSelectedCommand = itemSelectedCommand;
            // The wrapper ignores its own parameter and passes this item, so one shared command
            // can tell which shortcut to mark; a null argument leaves SetAsDefaultCommand null.
            SetAsDefaultCommand = setAsDefaultCommand == null ? null : new RelayCommand(_ => setAsDefaultCommand.Execute(this));
            IsDefault = isDefault;
            AutomationId = automationId;

            // Computed once from the constructor argument, so later Description changes neither
            // update it nor change what the open command's CanExecute returns.
            IsDescriptionTextVisible = !string.IsNullOrWhiteSpace(description);

            OpenCodesysDevelopmentCommand = new RelayCommand(
                (obj) => OpenCodesysDevelopmentSystem(obj),
                (obj) => IsDescriptionTextVisible == false);
        }
        public string AutomationId { get; }

        public string Caption { get; }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Description)));
                }
            }
        }

        public string Icon { get; }

        public RelayCommand ItemSelectedCommand { get; }

        /// <summary>
        /// Only IsEnabled is announced, which makes bindings query ItemSelectedCommand.CanExecute
        /// again; call this when that command's conditions change.
        /// </summary>
        public void RefreshCanExecute()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsEnabled)));
        }

        public RelayCommand SetAsDefaultCommand { get; }

        /// <summary>
        /// Evaluated on every read with this item as the parameter; nothing is cached.
        /// </summary>
        public bool IsEnabled => ItemSelectedCommand.CanExecute(this);

        public bool IsDefault
        {
            get { return _isDefault; }
            set
            {
                if (_isDefault != value)
                {
                    _isDefault = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsDefault)));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsDescriptionTextVisible { get; }
        public RelayCommand OpenCodesysDevelopmentCommand { get; }

        private void OpenCodesysDevelopmentSystem(object obj)
        {
            try
            {
                // A null, empty or whitespace URL makes the command do nothing.
                if (!string.IsNullOrWhiteSpace(CodesysDevelopmentSystemUrl))
                {
                    // UseShellExecute lets the operating system open the URL with its default
                    // handler; any exception is caught, so the command returns normally.
                    System.Diagnostics.Process.Start(new ProcessStartInfo
                    {
                        FileName = CodesysDevelopmentSystemUrl,
                        UseShellExecute = true
                    });
                }
            }
            catch
            {
            }
        }
    }
}
