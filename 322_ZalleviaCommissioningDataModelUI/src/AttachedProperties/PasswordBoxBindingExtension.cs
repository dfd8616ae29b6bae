using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.AttachedProperties
{
    /// <summary>
    /// Extension methods for data binding passwords
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class PasswordBoxBindingExtension
    {
        /// <summary>
        /// Initialize Attach Property
        /// </summary>
        public static readonly DependencyProperty InitializeProperty =
            DependencyProperty.RegisterAttached("Initialize",
                typeof(bool), typeof(PasswordBoxBindingExtension),
                new PropertyMetadata(false, Initialize));

        /// <summary>
        /// Password Attached Property
        /// </summary>
        public static readonly DependencyProperty PasswordProperty =
            DependencyProperty.RegisterAttached("Password",
                typeof(string), typeof(PasswordBoxBindingExtension),
                new FrameworkPropertyMetadata(string.Empty, OnPasswordPropertyChanged));

        /// <summary>
        /// Whether a change is currently taking place
        /// </summary>
        public static readonly DependencyProperty PasswordChangingProperty =
            DependencyProperty.RegisterAttached("PasswordChanging", typeof(bool), typeof(PasswordBoxBindingExtension));

        /// <summary>
        /// Sets the initialize.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public static void SetInitialize(DependencyObject dependencyObject, bool value)
        {
            dependencyObject?.SetValue(InitializeProperty, value);
        }

        /// <summary>
        /// Gets the initialize.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <returns>true if the initialize property is set; else false.</returns>
        public static bool GetInitialize(DependencyObject dependencyObject)
        {
            // A missing object or a non-bool value reads as false, so the getter never throws on
            // null.
            return dependencyObject?.GetValue(InitializeProperty) as bool? == true;
        }

        /// <summary>
        /// This runs on every change of Initialize. It unhooks the handler on true to false and
        /// hooks it on false to true, so toggling the flag never leaves two handlers attached.
        /// </summary>
        private static void Initialize(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // The property can be attached to any element, but only a PasswordBox gets the
            // handler.
            if (!(sender is PasswordBox passwordBox))
                return;

            // only handle this event when the property is attached to a PasswordBox
            // and when the Initialize attached property has been set to true
            if ((bool)e.OldValue)
            {
                passwordBox.PasswordChanged -= OnPasswordChanged;
            }

            if ((bool)e.NewValue)
            {
                passwordBox.PasswordChanged += OnPasswordChanged;
            }
        }

        /// <summary>
        ///     Sets the password.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="value">The value.</param>
        public static void SetPassword(DependencyObject dependencyObject, string value)
        {
            dependencyObject?.SetValue(PasswordProperty, value);
        }

        /// <summary>
        ///     Gets the password.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <returns>The password.</returns>
        public static string GetPassword(DependencyObject dependencyObject)
        {
            // With a null object this returns null instead of the registered empty-string default.
            return (string)dependencyObject?.GetValue(PasswordProperty);
        }

        /// <summary>
        ///     Sets the password changing.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="value">if set to <c>true</c> [value].</param>
        public static void SetPasswordChanging(DependencyObject dependencyObject, bool value)
        {
            dependencyObject?.SetValue(PasswordChangingProperty, value);
        }

        /// <summary>
        ///     Gets the password changing.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <returns><c>true</c> if password changing; else <c>false</c>.</returns>
        public static bool GetPasswordChanging(DependencyObject dependencyObject)
        {
            return dependencyObject?.GetValue(PasswordChangingProperty) as bool? == true;
        }

        /// <summary>
        /// This pushes the bound value into the box. The handler is detached around the assignment
        /// so that setting Password does not fire OnPasswordChanged and write the same value back
        /// to the binding.
        /// </summary>
        private static void OnPasswordPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is PasswordBox passwordBox))
                return;

            passwordBox.PasswordChanged -= OnPasswordChanged;

            var isChangeCurrentlyTakingPlace = GetPasswordChanging(passwordBox);
            // While the box itself is reporting a change, the incoming value came from the box.
            // Writing it back would reset the text and caret, so it is skipped.
            if (!isChangeCurrentlyTakingPlace)
            {
                passwordBox.Password = (string)e.NewValue;
            }

            // The handler is reattached even when no value was written. As a result, any Password
            // change hooks the box, even if Initialize was never set.
            passwordBox.PasswordChanged += OnPasswordChanged;
        }

        private static void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            // The flag brackets the write-back so that OnPasswordPropertyChanged knows the value
            // came from the box and leaves Password alone. It must be cleared afterwards, or later
            // bound updates would be ignored.
            SetPasswordChanging(passwordBox, true);
            SetPassword(passwordBox, passwordBox?.Password);
            SetPasswordChanging(passwordBox, false);
        }
    }
}
