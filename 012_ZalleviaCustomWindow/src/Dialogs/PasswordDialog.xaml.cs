/*
 * Presents a message, caption, icon, password entry and a caller-supplied set of buttons, and
 * reports the pressed button together with the typed password through a callback. The constructors
 * chain, and each one adds one option: the base one stores the inputs, builds the visual tree,
 * shows the matching icon and binds the XAML to the dialog itself. A click on a button whose
 * DataContext is a DialogButton turns that button's Id into a DialogResult and passes the result
 * tuple to the callback; the dialog does not close itself here. Keyboard focus moves the
 * default-button role to whichever button has focus.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Zallevia.DialogService;

namespace Zallevia.CustomWindow.Dialogs;

/// <summary>
/// Interaction logic for PasswordDialog.xaml
/// </summary>
public partial class PasswordDialog : INotifyPropertyChanged
{
    /// <summary>
    /// Receives the (result, password) tuple on each qualifying button click, so it runs once per
    /// click rather than once per dialog.
    /// </summary>
    private readonly Action<(DialogResult Result, string Password)> _completedCallback;

    /// <summary>
    /// Register dependency property to handle password value binding
    /// </summary>
    public static readonly DependencyProperty PasswordValueProperty =
        DependencyProperty.RegisterAttached("PasswordValue", typeof(string), typeof(PasswordDialog));

    private bool _isCheckBoxChecked;

    public event PropertyChangedEventHandler? PropertyChanged;

    public PasswordDialog(
        string message,
        string caption,
        DialogButton[] buttons,
        DialogIcon icon,
        Action<(DialogResult Result, string Password)> completedCallback)
    {
        // Until a button is clicked, Result holds DialogResult.None and an empty password.
        Result = (DialogResult.None, string.Empty);
        Message = message;
        Caption = caption;
        // Copies the array into a new collection, so later changes to the caller's array do not
        // reach the bound buttons.
        Buttons = new ObservableCollection<DialogButton>(buttons);
        _completedCallback = completedCallback;
        // Must run before SetIconVisibility, which sets the named icon elements this call creates.
        InitializeComponent();

        SetIconVisibility(icon);
        // Default for the shortest constructor; the chained constructors overwrite it after this
        // body returns.
        IsCloseButtonVisible = false;
        // Bindings in the XAML resolve against this dialog's own properties, such as Message,
        // Caption, Buttons and IsCheckboxChecked.
        DataContext = this;
    }

    public PasswordDialog(
        string message,
        string caption,
        DialogButton[] buttons,
        DialogIcon icon,
        Action<(DialogResult Result, string Password)> completedCallback,
        bool isCloseButtonVisible) : this(message, caption, buttons, icon, completedCallback)
    {
        IsCloseButtonVisible = isCloseButtonVisible;
    }

    public PasswordDialog(
        string message,
        string caption,
        DialogButton[] buttons,
        DialogIcon icon,
        Action<(DialogResult Result, string Password)> completedCallback,
        bool isCloseButtonVisible,
        bool isCheckBoxVisible) : this(message, caption, buttons, icon, completedCallback, isCloseButtonVisible)
    {
        IsCheckBoxVisible = isCheckBoxVisible;
    }

    /// <summary>
    /// Returns the password value of the UI element as plain text
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string GetPasswordValue(DependencyObject obj)
    {
        return (string)obj.GetValue(PasswordValueProperty);
    }

    /// <summary>
    /// Sets the given string value as password tagged at the UI element
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="value"></param>
    public static void SetPasswordValue(DependencyObject obj, string value)
    {
        obj.SetValue(PasswordValueProperty, value);
    }

    /// <summary>
    ///     handle change events on the control
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
    {
        // Copies the current PasswordBox text into the attached PasswordValue property on the box
        // itself, because PasswordBox.Password is not a dependency property and cannot be bound
        // directly.
        var box = (PasswordBox)e.Source;
        if (box != null)
        {
            SetPasswordValue(box, box.Password);
        }
    }

    public (DialogResult Result, string Password) Result { get; set; }

    public string Message { get; set; }

    public string Caption { get; set; }

    public bool IsCheckBoxVisible { get; }

    public bool IsCheckboxChecked
    {
        get => _isCheckBoxChecked;
        set
        {
            // Raises PropertyChanged only on an actual change; Message, Caption and Buttons are
            // plain auto-properties and raise no notification at all.
            if (value.Equals(_isCheckBoxChecked)) return;
            _isCheckBoxChecked = value;
            OnPropertyChanged();
        }
    }

    public ObservableCollection<DialogButton> Buttons { get; set; }
    public bool IsCloseButtonVisible { get; }

    /// <summary>
    /// Display the image for the icon
    /// </summary>
    /// <param name="icon"></param>
    private void SetIconVisibility(DialogIcon icon)
    {
        // Only the icon element that matches the value is made visible; any other DialogIcon value
        // leaves all four icon elements unchanged.
        switch (icon)
        {
            case DialogIcon.Error:
                IconError.Visibility = Visibility.Visible;
                break;
            case DialogIcon.Question:
                IconQuestion.Visibility = Visibility.Visible;
                break;
            case DialogIcon.Exclamation:
                IconExclamation.Visibility = Visibility.Visible;
                break;
            case DialogIcon.Information:
                IconInfo.Visibility = Visibility.Visible;
                break;
        }
    }

    /// <summary>
    /// Returns the dialog box result and password
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void Button_OnClick(object sender, RoutedEventArgs e)
    {
        Button? button = sender as Button;
        // Ignores senders that are not Buttons and Buttons whose DataContext is not a
        // DialogButton.
        if (button?.DataContext is not DialogButton DialogButton)
            return;

        // The button's Id is cast straight to DialogResult, so each DialogButton's Id must equal
        // the numeric value of the result it stands for; the password is read from the PasswordBox
        // named Password.
        Result = ((DialogResult)DialogButton.Id, Password.Password);
        _completedCallback.Invoke(Result);
    }

    private void OnGotKeyboardFocus(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { DataContext: DialogButton } button)
            return;

        // Making the focused button the default lets Enter trigger the button the user tabbed to;
        // losing focus takes the role away again.
        SetHeroButton(button, true);
    }

    private void OnLostKeyboardFocus(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { DataContext: DialogButton } button)
            return;

        SetHeroButton(button, false);
    }

    /// <summary>
    /// set the hero button in the dialog box
    /// </summary>
    /// <param name="button"></param>
    /// <param name="isHero"></param>
    private void SetHeroButton(Button button, bool isHero)
    {
        button.IsDefault = isHero;
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
