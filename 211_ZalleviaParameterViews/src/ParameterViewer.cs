/*
 * Content control for one parameter row. It registers three inherited layout properties
 * (indentation and the value and unit column widths) and takes ownership of the shared
 * ParameterProperties for icon, name, unit, state flags, description, notification, tool and help
 * command. Because all of these inherit, a value set on a viewer reaches nested elements such as a
 * ParameterAdorner or ParameterTextBox, and a width set on an enclosing ParameterSubGroup reaches
 * the viewer. ParameterValue and IsSafetyParameter are not added as owned properties here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Zallevia.Parameter.Views
{
    public class ParameterViewer : ContentControl
    {
        public static readonly DependencyProperty IndentationProperty;
        public static readonly DependencyProperty ValueWidthProperty;
        public static readonly DependencyProperty UnitWidthProperty;

        public static readonly DependencyProperty IconProperty;
        public static readonly DependencyProperty ParameterNameProperty;
        public static readonly DependencyProperty ParameterUnitProperty;

        public static readonly DependencyProperty IsParameterEnabledProperty;
        public static readonly DependencyProperty IsValidProperty;
        public static readonly DependencyProperty IsCriticalProperty;
        public static readonly DependencyProperty IsDirtyProperty;

        public static readonly DependencyProperty ParameterDescriptionProperty;

        public static readonly DependencyProperty NotificationProperty;

        public static readonly DependencyProperty ParameterToolProperty;
        public static readonly DependencyProperty HelpCommandProperty;

        static ParameterViewer()
        {
            // The default must be written 0.0, because an int 0 would fail the double type check
            // when the property is registered.
            IndentationProperty = DependencyProperty.RegisterAttached(
                "Indentation", typeof (double), typeof (ParameterViewer),
                new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.Inherits));

            // GridLength(120) means 120 device-independent pixels; an ancestor can set a star or
            // Auto length instead, and every row below it inherits that.
            ValueWidthProperty = DependencyProperty.RegisterAttached(
                "ValueWidth", typeof (GridLength), typeof (ParameterViewer),
                new FrameworkPropertyMetadata(new GridLength(120), FrameworkPropertyMetadataOptions.Inherits));

            // The unit column defaults to 40 pixels, so with both defaults the value and unit
            // columns take 160 pixels together.
            UnitWidthProperty = DependencyProperty.RegisterAttached(
                "UnitWidth", typeof (GridLength), typeof (ParameterViewer),
                new FrameworkPropertyMetadata(new GridLength(40), FrameworkPropertyMetadataOptions.Inherits));

            // AddOwner keeps the defaults and the Inherits option from ParameterProperties, so
            // these are the same properties: what a viewer sets is what
            // ParameterProperties.GetIsValid returns for it and its descendants.
            IconProperty = ParameterProperties.IconProperty.AddOwner(typeof(ParameterViewer));
            ParameterNameProperty = ParameterProperties.ParameterNameProperty.AddOwner(typeof(ParameterViewer));
            ParameterUnitProperty = ParameterProperties.ParameterUnitProperty.AddOwner(typeof(ParameterViewer));
            IsParameterEnabledProperty = ParameterProperties.IsParameterEnabledProperty.AddOwner(typeof (ParameterViewer));
            IsValidProperty = ParameterProperties.IsValidProperty.AddOwner(typeof(ParameterViewer));
            IsCriticalProperty = ParameterProperties.IsCriticalProperty.AddOwner(typeof(ParameterViewer));
            IsDirtyProperty = ParameterProperties.IsDirtyProperty.AddOwner(typeof(ParameterViewer));
            ParameterDescriptionProperty = ParameterProperties.ParameterDescriptionProperty.AddOwner(typeof(ParameterViewer));
            NotificationProperty = ParameterProperties.NotificationProperty.AddOwner(typeof (ParameterViewer));
            ParameterToolProperty = ParameterProperties.ParameterToolProperty.AddOwner(typeof (ParameterViewer));
            HelpCommandProperty = ParameterProperties.HelpCommandProperty.AddOwner(typeof(ParameterViewer));
            
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ParameterViewer),
                new FrameworkPropertyMetadata(typeof(ParameterViewer)));
        }

        /// <summary>
        /// The static pairs let these be set as attached properties on any element, for example one
        /// ValueWidth on a container for all the rows below it.
        /// </summary>
        public static void SetIndentation(DependencyObject element, double value)
        {
            element.SetValue(IndentationProperty, value);
        }

        public static double GetIndentation(DependencyObject element)
        {
            return (double) element.GetValue(IndentationProperty);
        }

        public static void SetValueWidth(DependencyObject element, GridLength value)
        {
            element.SetValue(ValueWidthProperty, value);
        }

        public static GridLength GetValueWidth(DependencyObject element)
        {
            return (GridLength) element.GetValue(ValueWidthProperty);
        }

        public static void SetUnitWidth(DependencyObject element, GridLength value)
        {
            element.SetValue(UnitWidthProperty, value);
        }

        public static GridLength GetUnitWidth(DependencyObject element)
        {
            return (GridLength) element.GetValue(UnitWidthProperty);
        }

        public object Icon
        {
            get { return GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Typed string because the shared property is registered as string, unlike
        /// ParameterAdorner, which exposes the same property as object.
        /// </summary>
        public string ParameterName
        {
            get { return (string) GetValue(ParameterNameProperty); }
            set { SetValue(ParameterNameProperty, value); }
        }

        public object ParameterUnit
        {
            get { return GetValue(ParameterUnitProperty); }
            set { SetValue(ParameterUnitProperty, value); }
        }

        public bool IsParameterEnabled
        {
            get { return (bool) GetValue(IsParameterEnabledProperty); }
            set { SetValue(IsParameterEnabledProperty, value); }
        }

        public bool IsValid
        {
            get { return (bool) GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        public bool IsCritical
        {
            get { return (bool) GetValue(IsCriticalProperty); }
            set { SetValue(IsCriticalProperty, value); }
        }

        public bool IsDirty
        {
            get { return (bool) GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }

        public object ParameterDescription
        {
            get { return GetValue(ParameterDescriptionProperty); }
            set { SetValue(ParameterDescriptionProperty, value); }
        }

        public object Notification
        {
            get { return GetValue(NotificationProperty); }
            set { SetValue(NotificationProperty, value); }
        }

        public object ParameterTool
        {
            get { return GetValue(ParameterToolProperty); }
            set { SetValue(ParameterToolProperty, value); }
        }

        /// <summary>
        /// Exposed as object, but the property is typed ICommand, so assigning anything other than
        /// a command or null throws at SetValue.
        /// </summary>
        public object HelpCommand
        {
            get { return GetValue(HelpCommandProperty); }
            set { SetValue(HelpCommandProperty, value); }
        }
    }
}
