using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Tool.CommonUIComponents.AttachedExtensions
{
    /// <summary>
    /// Makes PasswordBox.Password bindable through the Password attached property. Initialise must
    /// be set to true for box edits to reach the binding.
    /// </summary>
    public static class PasswordBoxBindingHelper
    {
        // The regular property we want to set
        public static readonly DependencyProperty PasswordProperty =
                            DependencyProperty.RegisterAttached("Password", typeof(string),
                            typeof(PasswordBoxBindingHelper),
                            new FrameworkPropertyMetadata(string.Empty,
                            new PropertyChangedCallback(OnPasswordPropertyChanged)));

        // The property I actually bind to in the xaml.
        public static readonly DependencyProperty InitialiseProperty =
                    DependencyProperty.RegisterAttached("Initialise", typeof(bool),
                        typeof(PasswordBoxBindingHelper), new PropertyMetadata(false, Initialise));

        /// <summary>
        /// Set to true while a box edit is being copied into Password, so the property callback
        /// does not write the same value back into the box.
        /// </summary>
        public static readonly DependencyProperty PasswordChangingProperty =
               DependencyProperty.RegisterAttached("PasswordChanging", typeof(bool),
                                                   typeof(PasswordBoxBindingHelper));

        public static void SetInitialise(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(InitialiseProperty, value);
        }

        public static bool GetInitialise(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(InitialiseProperty);
        }

        /// <summary>
        /// An old value of true unsubscribes and a new value of true subscribes, so toggling never
        /// leaves a duplicate handler. Non-PasswordBox targets are ignored.
        /// </summary>
        private static void Initialise(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is PasswordBox passwordBox))
            {
                return;
            }
            // avoid multiple subscribes...
            if (((bool)e.OldValue))
            {
                passwordBox.PasswordChanged -= OnPasswordChanged;
            }
            // Only subscribe when it's needed - ie for binding.
            if ((bool)e.NewValue)
            {
                passwordBox.PasswordChanged += OnPasswordChanged;
            }
        }


        // Gets the Password dependency property
        public static string GetPassword(DependencyObject dependencyObject)
        {
            // return the dependency property's value
            return (string)dependencyObject.GetValue(PasswordProperty);
        }

        // Sets the Password dependency property
        public static void SetPassword(DependencyObject dependencyObject, string value)
        {
            dependencyObject.SetValue(PasswordProperty, value);
        }



        public static bool GetPasswordChanging(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(PasswordChangingProperty);
        }

        public static void SetPasswordChanging(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(PasswordChangingProperty, value);
        }



        // Handles changes to the regular Password property
        private static void OnPasswordPropertyChanged(DependencyObject sender,
                                                        DependencyPropertyChangedEventArgs e)
        {
            // Cast the sender as a password box
            if (sender is PasswordBox passwordBox)
            {
                // avoid recursive updating by ignoring the box's changed event
                passwordBox.PasswordChanged -= OnPasswordChanged;

                // whenever the VM changes the password we want to call the setter
                // and update the box's Password - else don't touch it as we may lose the cursor position
                // in the box.
                if (!GetPasswordChanging(passwordBox))
                {
                    // Only changes from the view model reach here, because box edits set
                    // PasswordChanging first.
                    passwordBox.Password = (string)e.NewValue;
                }

                // Subscribed again even when Initialise is false, so any view-model write turns on
                // box-to-binding updates.
                passwordBox.PasswordChanged += OnPasswordChanged;
            }
        }

        /// <summary>
        /// The flag is set around SetPassword so that OnPasswordPropertyChanged skips the write
        /// back into the box.
        /// </summary>
        private static void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            // set flag to tell us we're updating the Password
            SetPasswordChanging(passwordBox, true);

            // call the setter
            SetPassword(passwordBox, passwordBox?.Password);

            // flag that we're done
            SetPasswordChanging(passwordBox, false);
        }
    }
}
