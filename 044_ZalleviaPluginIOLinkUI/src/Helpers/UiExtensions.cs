using System;
using System.ComponentModel;
using System.Windows;

namespace Zallevia.Plugin.IOLink.UI.Helpers
{
    public static class UiExtensions
    {
        /// <summary>
        /// Adds the value changed.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="property">The property.</param>
        /// <param name="handler">The handler.</param>
        public static void AddValueChanged<T>(this T obj, DependencyProperty property, EventHandler handler) where T : DependencyObject
        {
            // The descriptor is looked up for the static type T, so the property must be
            // registered for or inherited by that type.
            DependencyPropertyDescriptor.FromProperty(property, typeof(T)).AddValueChanged(obj,  handler);
        }

        /// <summary>
        /// removes the value changed handler.
        /// </summary>
        /// <param name="obj">The obj.</param>
        /// <param name="property">The property.</param>
        /// <param name="handler">The handler.</param>
        public static void RemoveValueChanged<T>(this T obj, DependencyProperty property, EventHandler handler) where T : DependencyObject
        {
            // The property, type and handler must match those given to AddValueChanged, or the
            // handler stays attached.
            DependencyPropertyDescriptor.FromProperty(property, typeof(T)).RemoveValueChanged(obj, handler);
        }
    }
}
