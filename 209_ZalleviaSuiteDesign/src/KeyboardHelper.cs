/*
 * Drives the keyboard focus visual through non-public members of KeyboardNavigation reached by
 * reflection. Each member is looked up on demand and cached in a static field; when a lookup finds
 * nothing, the wrappers do nothing and the flag reads false. Focus and a forced ShowFocusVisual
 * turn the AlwaysShowFocusVisual flag on for the duration of the call and restore its previous
 * value in a finally block.
 */
using System.Reflection;
using System.Windows.Input;
using System.Windows;

namespace Zallevia.Suite.Design
{
    /// <summary>
    /// Provides support to determine if the last input was from the keyboard.
    /// </summary>
    public static class KeyboardHelper
    {
        private static PropertyInfo _alwaysShowFocusVisualProperty;

        private static PropertyInfo AlwaysShowFocusVisualProperty
        {
            get
            {
                // A null result is not cached, so a failed lookup is repeated on every access.
                return _alwaysShowFocusVisualProperty ??
                       (_alwaysShowFocusVisualProperty = typeof(KeyboardNavigation).GetProperty(
                           "AlwaysShowFocusVisual",
                           BindingFlags.Static | BindingFlags.NonPublic));
            }
        }

        private static PropertyInfo _currentKeyboardNavigationProperty;

        private static PropertyInfo CurrentKeyboardNavigationProperty
        {
            get
            {
                return _currentKeyboardNavigationProperty ??
                       (_currentKeyboardNavigationProperty = typeof(KeyboardNavigation).GetProperty(
                           "Current",
                           BindingFlags.Static | BindingFlags.NonPublic));
            }
        }

        private static MethodInfo _showFocusVisualMethod;

        private static MethodInfo ShowFocusVisualMethod
        {
            get
            {
                return _showFocusVisualMethod ??
                       (_showFocusVisualMethod = typeof(KeyboardNavigation).GetMethod(
                           "ShowFocusVisual",
                           BindingFlags.Static | BindingFlags.NonPublic));
            }
        }

        private static MethodInfo _hideFocusVisualMethod;

        private static MethodInfo HideFocusVisualMethod
        {
            get
            {
                // Unlike the other members this is looked up as an instance method, and it is
                // invoked on the object returned by CurrentKeyboardNavigation.
                return _hideFocusVisualMethod ??
                       (_hideFocusVisualMethod = typeof(KeyboardNavigation).GetMethod(
                           "HideFocusVisual",
                           BindingFlags.NonPublic | BindingFlags.Instance));
            }
        }

        public static void ShowFocusVisual(bool force = false)
        {
            // The flag is saved and restored only when force is true; otherwise it is left
            // untouched.
            var orgValue = false;
            try
            {
                if (force)
                {
                    orgValue = AlwaysShowFocusVisual;
                    AlwaysShowFocusVisual = true;
                }

                // The static method is invoked with no target and no arguments; nothing happens if
                // it was not found.
                ShowFocusVisualMethod?.Invoke(null, null);
            }
            finally
            {
                if (force)
                {
                    AlwaysShowFocusVisual = orgValue;
                }
            }
        }

        public static void HideFocusVisual()
        {
            HideFocusVisualMethod?.Invoke(CurrentKeyboardNavigation, null);
        }

        public static bool AlwaysShowFocusVisual
        {
            // Reads false when the property could not be found, and setting is then a no-op.
            get => AlwaysShowFocusVisualProperty != null && (bool) AlwaysShowFocusVisualProperty.GetValue(null, null);
            set => AlwaysShowFocusVisualProperty?.SetValue(null, value, null);
        }

        public static KeyboardNavigation CurrentKeyboardNavigation
        {
            get => (KeyboardNavigation) CurrentKeyboardNavigationProperty?.GetValue(null, null);
            set => CurrentKeyboardNavigationProperty?.SetValue(null, value, null);
        }

        public static bool IsKeyboardMostRecentInputDevice()
        {
            return InputManager.Current.MostRecentInputDevice is KeyboardDevice;
        }

        public static void Focus(UIElement element)
        {
            // Deferred to the element's dispatcher at Background priority, so it runs after
            // pending higher-priority work and returns before focus moves; a null element does
            // nothing.
            element?.Dispatcher.InvokeAsync(() =>
            {
                // ShowFocusVisual is called without force below, so this save and restore is what
                // keeps the flag on during that call.
                var orgValue = AlwaysShowFocusVisual;
                AlwaysShowFocusVisual = true;
                try
                {
                    Keyboard.Focus(element);
                    ShowFocusVisual();
                }
                finally
                {
                    AlwaysShowFocusVisual = orgValue;
                }
            }, System.Windows.Threading.DispatcherPriority.Background);
        }
    }
}
