// The tool's dialog views, which the tool user interfaces (DrivesUserInterface of this part, CmmtAsUserInterface of 055)
// create through GenericDialogLazyLoadingWrapper; the wrapper of the message box with additional text fills its dialog
// with InitialiseData. Each builds its layout in code and binds it to its view model's values and commands.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.Drives.UIBase.Dialogs.ViewModels;

namespace Zallevia.Tool.Drives.UIBase.Dialogs.Views
{
    /// <summary>Builds the plain layouts of the dialog views.</summary>
    internal static class DialogLayout
    {
        public static TextBlock Text(string path, bool wrap = true)
        {
            var textBlock = new TextBlock { Margin = new Thickness(4), TextWrapping = wrap ? TextWrapping.Wrap : TextWrapping.NoWrap };
            textBlock.SetBinding(TextBlock.TextProperty, new Binding(path));
            return textBlock;
        }

        public static Button Button(string caption, string commandPath, string isEnabledPath = null)
        {
            var button = new Button { Content = caption, Margin = new Thickness(4), MinWidth = 80 };
            button.SetBinding(System.Windows.Controls.Button.CommandProperty, new Binding(commandPath));
            if (isEnabledPath != null)
            {
                button.SetBinding(UIElement.IsEnabledProperty, new Binding(isEnabledPath));
            }

            return button;
        }

        public static StackPanel Buttons(params Button[] buttons)
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            foreach (var button in buttons)
            {
                panel.Children.Add(button);
            }

            DockPanel.SetDock(panel, System.Windows.Controls.Dock.Bottom);
            return panel;
        }

        public static DockPanel Stack(params UIElement[] children)
        {
            var panel = new DockPanel { Margin = new Thickness(8) };
            foreach (var child in children)
            {
                if (!(child is StackPanel buttons && DockPanel.GetDock(buttons) == System.Windows.Controls.Dock.Bottom))
                {
                    DockPanel.SetDock(child, System.Windows.Controls.Dock.Top);
                }

                panel.Children.Add(child);
            }

            panel.LastChildFill = false;
            return panel;
        }

        public static Visibility Visible(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Asks for user name and password (<see cref="PasswordDialogPageViewModel"/>).</summary>
    public class PasswordDialogPage : BaseDialog
    {
        private readonly PasswordBox _passwordBox = new PasswordBox { Margin = new Thickness(4) };

        public PasswordDialogPage()
        {
            DataContext = new PasswordDialogPageViewModel();
            var userName = new TextBox { Margin = new Thickness(4) };
            userName.SetBinding(TextBox.TextProperty, new Binding(nameof(PasswordDialogPageViewModel.UserName)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            userName.SetBinding(UIElement.IsEnabledProperty, new Binding(nameof(PasswordDialogPageViewModel.IsUserNameEditable)));
            // A PasswordBox has no bindable password: it is handed to the view model as typed.
            _passwordBox.PasswordChanged += (sender, args) =>
            {
                if (DataContext is PasswordDialogPageViewModel viewModel)
                {
                    viewModel.Password = _passwordBox.Password;
                }
            };
            Content = DialogLayout.Stack(
                DialogLayout.Text(nameof(PasswordDialogPageViewModel.InfoText)),
                userName,
                _passwordBox,
                DialogLayout.Buttons(
                    DialogLayout.Button("OK", nameof(PasswordDialogPageViewModel.OkCommand)),
                    DialogLayout.Button("Cancel", nameof(PasswordDialogPageViewModel.CancelCommand))));
        }
    }

    /// <summary>A message whose additional text can be shown (<see cref="AdditionalInformationMessageBoxDialogPageViewModel"/>).</summary>
    public class AdditionalInformationMessageBoxDialogPage : BaseDialog
    {
        private readonly TextBlock _additionalText;

        public AdditionalInformationMessageBoxDialogPage()
        {
            var viewModel = new AdditionalInformationMessageBoxDialogPageViewModel();
            DataContext = viewModel;
            _additionalText = DialogLayout.Text(nameof(AdditionalInformationMessageBoxDialogPageViewModel.AdditionalText));
            _additionalText.Visibility = Visibility.Collapsed;
            viewModel.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(AdditionalInformationMessageBoxDialogPageViewModel.IsAdditionalTextVisible))
                {
                    Dispatcher.Invoke(() => _additionalText.Visibility = DialogLayout.Visible(viewModel.IsAdditionalTextVisible));
                }
            };
            Content = DialogLayout.Stack(
                DialogLayout.Text(nameof(AdditionalInformationMessageBoxDialogPageViewModel.Header)),
                DialogLayout.Text(nameof(AdditionalInformationMessageBoxDialogPageViewModel.Message)),
                _additionalText,
                DialogLayout.Buttons(
                    DialogLayout.Button("Details", nameof(AdditionalInformationMessageBoxDialogPageViewModel.ToggleAdditionalTextCommand),
                                        nameof(AdditionalInformationMessageBoxDialogPageViewModel.HasAdditionalText)),
                    DialogLayout.Button("OK", nameof(AdditionalInformationMessageBoxDialogPageViewModel.OkCommand))));
        }

        public void InitialiseData(string message, string header, DialogIcon icon, string additionalText)
        {
            ((AdditionalInformationMessageBoxDialogPageViewModel)DataContext).InitialiseData(message, header, icon, additionalText);
        }
    }

    /// <summary>The parameters in which project and device differ (a <see cref="CompareDialogPageViewModel"/>).</summary>
    public class CompareDialogPage : BaseDialog
    {
        public CompareDialogPage()
        {
            var differences = new DataGrid { IsReadOnly = true, AutoGenerateColumns = true, Margin = new Thickness(4), MaxHeight = 400 };
            differences.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(CompareDialogPageViewModel.ParameterItems)));
            var notInFirmware = new DataGrid { IsReadOnly = true, AutoGenerateColumns = true, Margin = new Thickness(4), MaxHeight = 200 };
            notInFirmware.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(CompareDialogPageViewModel.ToolParameterThatAreNotPartOfFirmwareItems)));
            Content = DialogLayout.Stack(
                DialogLayout.Text(nameof(CompareDialogPageViewModel.ComparingDialogTitle)),
                differences,
                notInFirmware,
                DialogLayout.Buttons(
                    DialogLayout.Button("Read from device", nameof(CompareDialogPageViewModel.ReadCommand)),
                    DialogLayout.Button("Write to device", nameof(CompareDialogPageViewModel.WriteCommand)),
                    DialogLayout.Button("Stay offline", nameof(CompareDialogPageViewModel.StayOfflineCommand))));
        }
    }

    /// <summary>The project's controller next to the one in the device's memory chip (<see cref="EepromMainDeviceCompareDialogPageViewModel"/>).</summary>
    public class EepromMainDeviceCompareDialogPage : BaseDialog
    {
        public EepromMainDeviceCompareDialogPage()
        {
            var sides = new UniformGrid2();
            sides.Add(DialogLayout.Text("Online.NocCode"), DialogLayout.Text("Eeprom.NocCode"));
            sides.Add(DialogLayout.Text("Online.PartNumber"), DialogLayout.Text("Eeprom.PartNumber"));
            Content = DialogLayout.Stack(
                sides.Grid,
                DialogLayout.Buttons(
                    DialogLayout.Button("Read from device", nameof(EepromMainDeviceCompareDialogPageViewModel.DeviceToProjectCommand)),
                    DialogLayout.Button("Write to device", nameof(EepromMainDeviceCompareDialogPageViewModel.ProjectToDeviceCommand)),
                    DialogLayout.Button("Cancel", nameof(EepromMainDeviceCompareDialogPageViewModel.CancelCommand))));
        }
    }

    /// <summary>The project's sub devices next to those in the device's memory chips (<see cref="EepromSubDevicesCompareDialogPageViewModel"/>).</summary>
    public class EepromSubDevicesCompareDialogPage : BaseDialog
    {
        public EepromSubDevicesCompareDialogPage()
        {
            var rows = new DataGrid { IsReadOnly = true, AutoGenerateColumns = false, Margin = new Thickness(4) };
            foreach (var path in new[] { "UserProject.DisplayName", "UserProject.NocCode", "UserProject.PartNumber", "Eeprom.NocCode", "Eeprom.PartNumber" })
            {
                rows.Columns.Add(new DataGridTextColumn { Header = path, Binding = new Binding(path) });
            }

            rows.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(EepromSubDevicesCompareDialogPageViewModel.Rows)));
            Content = DialogLayout.Stack(
                DialogLayout.Text(nameof(EepromSubDevicesCompareDialogPageViewModel.WarningMessage)),
                rows,
                DialogLayout.Buttons(
                    DialogLayout.Button("Write to device", nameof(EepromSubDevicesCompareDialogPageViewModel.WriteToDeviceCommand),
                                        nameof(EepromSubDevicesCompareDialogPageViewModel.IsWriteToDeviceAllowed)),
                    DialogLayout.Button("Read from device", nameof(EepromSubDevicesCompareDialogPageViewModel.ReadFromDeviceCommand)),
                    DialogLayout.Button("Stay offline", nameof(EepromSubDevicesCompareDialogPageViewModel.OfflineCommand),
                                        nameof(EepromSubDevicesCompareDialogPageViewModel.IsOfflineAllowed))));
        }
    }

    /// <summary>Two columns, one row per added pair.</summary>
    internal class UniformGrid2
    {
        public Grid Grid { get; } = new Grid();

        public UniformGrid2()
        {
            Grid.ColumnDefinitions.Add(new ColumnDefinition());
            Grid.ColumnDefinitions.Add(new ColumnDefinition());
        }

        public void Add(UIElement left, UIElement right)
        {
            Grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var row = Grid.RowDefinitions.Count - 1;
            Grid.SetRow(left, row);
            Grid.SetRow(right, row);
            Grid.SetColumn(right, 1);
            Grid.Children.Add(left);
            Grid.Children.Add(right);
        }
    }
}
