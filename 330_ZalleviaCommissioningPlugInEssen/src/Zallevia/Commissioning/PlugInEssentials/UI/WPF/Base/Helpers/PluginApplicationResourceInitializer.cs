/*
 * Performs one-time, process-wide setup for plugin UI: it loads the theme resources on the UI
 * thread, lets the caller add its own dictionaries, and hooks every TextBox so losing keyboard
 * focus pushes its text to the bound source. A static flag guarded by a lock records that setup
 * ran, and Cleanup clears all merged dictionaries and resets the flag so a later call loads them
 * again.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Zallevia.Theme;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Helpers
{
    public static class PluginApplicationResourceInitializer
    {
        private static object LoadedResourceDictionariesLock { get; } = new();
        public static bool HasLoadedResourceDictionaries { get; private set; }

        public static void InitResourceDictionaries(Dispatcher dispatcher, Action<Collection<ResourceDictionary>> initResources)
        {
            if (HasLoadedResourceDictionaries)
            {
                return;
            }

            // The unlocked check above skips the lock once setup is done; this second check inside
            // the lock stops two threads that both passed it from initialising twice.
            lock (LoadedResourceDictionariesLock)
            {
                if (HasLoadedResourceDictionaries)
                {
                    return;
                }

                // Invoke runs the delegate synchronously on the dispatcher thread, so the
                // resources exist before the flag is set; with a null dispatcher nothing is
                // loaded, yet the handler is still registered and the flag still set.
                dispatcher?.Invoke(new Action(() =>
                {
                    ApplicationResourceManager.LoadApplicationResources(null);
                    initResources?.Invoke(Application.Current.Resources.MergedDictionaries);
                }));

                // A class handler fires for every TextBox in the application, including ones
                // created later.
                EventManager.RegisterClassHandler(typeof(TextBox), UIElement.LostKeyboardFocusEvent,
                    new KeyboardFocusChangedEventHandler(TextBox_OnLostKeyboardFocus));

                HasLoadedResourceDictionaries = true;
            }
        }

        [ExcludeFromCodeCoverage]
        private static void TextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs keyboardFocusChangedEventArgs)
        {
            var bindingExpression = (sender as TextBox)?.GetBindingExpression(TextBox.TextProperty);
            bindingExpression?.UpdateSource();
        }

        public static void Cleanup()
        {
            // Clears every merged dictionary of the application, not only those added here.
            Application.Current?.Resources?.MergedDictionaries?.Clear();
            HasLoadedResourceDictionaries = false;
        }
    }
}
