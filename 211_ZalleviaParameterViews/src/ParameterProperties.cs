/*
 * Central set of attached dependency properties describing one parameter: icon, name, value, unit,
 * description, notification, tool, help command and state flags. Each one is registered with the
 * Inherits option, so a value set on one element flows down to every element below it that has no
 * value of its own. ParameterViewer, ParameterAdorner and ParameterTextBox add themselves as
 * owners of these same properties, so a flag set on a viewer is what elements nested inside it
 * read. Only IsParameterEnabled, IsDirty, IsCritical and IsValid get static accessor pairs here;
 * the rest are read through owner CLR properties or through GetValue and SetValue with the field.
 */
using System.Windows;
using System.Windows.Input;

namespace Zallevia.Parameter.Views
{
    public static class ParameterProperties
    {
        public static readonly DependencyProperty IconProperty;

        public static readonly DependencyProperty ParameterNameProperty;
        public static readonly DependencyProperty ParameterValueProperty;
        public static readonly DependencyProperty ParameterUnitProperty;

        public static readonly DependencyProperty ParameterDescriptionProperty;

        public static readonly DependencyProperty NotificationProperty;

        public static readonly DependencyProperty ParameterToolProperty;
        public static readonly DependencyProperty HelpCommandProperty;

        public static readonly DependencyProperty IsParameterEnabledProperty;

        public static readonly DependencyProperty IsDirtyProperty;
        public static readonly DependencyProperty IsCriticalProperty;
        public static readonly DependencyProperty IsValidProperty;
        public static readonly DependencyProperty IsSafetyParameterProperty;

        static ParameterProperties()
        {
            // The null defaults mean there is no icon, name, value, unit or other content until an
            // element sets or inherits one.
            IconProperty = DependencyProperty.RegisterAttached("Icon", typeof(object), typeof(ParameterProperties),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            // ParameterName is typed string, so SetValue rejects any other type, even where an
            // owner such as ParameterAdorner exposes it as object.
            ParameterNameProperty = DependencyProperty.RegisterAttached("ParameterName", typeof(string), typeof(ParameterProperties),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            ParameterValueProperty = DependencyProperty.RegisterAttached("ParameterValue", typeof(object), typeof(ParameterProperties),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            ParameterUnitProperty = DependencyProperty.RegisterAttached("ParameterUnit", typeof(object), typeof(ParameterProperties),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            ParameterDescriptionProperty = DependencyProperty.RegisterAttached("ParameterDescription",
                typeof(object), typeof(ParameterProperties),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            NotificationProperty = DependencyProperty.RegisterAttached("Notification", typeof(object),
                typeof(ParameterProperties),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            ParameterToolProperty = DependencyProperty.RegisterAttached("ParameterTool",
                 typeof(object), typeof(ParameterProperties),
                 new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            // HelpCommand is typed ICommand, so an owner's object-typed setter still throws for
            // anything that is neither a command nor null.
            HelpCommandProperty = DependencyProperty.RegisterAttached("HelpCommand", typeof(ICommand),
                 typeof(ParameterProperties),
                 new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));
            // IsParameterEnabled and IsValid default to true, so a parameter counts as enabled and
            // valid until something says otherwise; IsDirty, IsCritical and IsSafetyParameter
            // default to false.
            IsParameterEnabledProperty = DependencyProperty.RegisterAttached("IsParameterEnabled", typeof (bool),
                typeof (ParameterProperties),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
            IsDirtyProperty = DependencyProperty.RegisterAttached("IsDirty", typeof (bool), typeof (ParameterProperties),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
            IsCriticalProperty = DependencyProperty.RegisterAttached("IsCritical", typeof (bool),
                typeof (ParameterProperties),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
            IsValidProperty = DependencyProperty.RegisterAttached("IsValid", typeof (bool), typeof (ParameterProperties),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
            IsSafetyParameterProperty = DependencyProperty.RegisterAttached("IsSafetyParameter", typeof (bool),
                typeof (ParameterProperties),
                new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.Inherits));
        }

        /// <summary>
        /// The getters return the effective value, which can come from an ancestor through
        /// inheritance rather than from obj itself.
        /// </summary>
        public static bool GetIsParameterEnabled(DependencyObject obj)
        {
            return (bool) obj.GetValue(IsParameterEnabledProperty);
        }

        /// <summary>
        /// The setters work on any DependencyObject, and a value set on a container is reported by
        /// each descendant that does not set its own.
        /// </summary>
        public static void SetIsParameterEnabled(DependencyObject obj, bool value)
        {
            obj.SetValue(IsParameterEnabledProperty, value);
        }

        public static bool GetIsDirty(DependencyObject obj)
        {
            return (bool) obj.GetValue(IsDirtyProperty);
        }

        public static void SetIsDirty(DependencyObject obj, bool value)
        {
            obj.SetValue(IsDirtyProperty, value);
        }

        public static bool GetIsCritical(DependencyObject obj)
        {
            return (bool) obj.GetValue(IsCriticalProperty);
        }

        public static void SetIsCritical(DependencyObject obj, bool value)
        {
            obj.SetValue(IsCriticalProperty, value);
        }

        public static bool GetIsValid(DependencyObject obj)
        {
            return (bool) obj.GetValue(IsValidProperty);
        }

        public static void SetIsValid(DependencyObject obj, bool value)
        {
            obj.SetValue(IsValidProperty, value);
        }
    }
}
