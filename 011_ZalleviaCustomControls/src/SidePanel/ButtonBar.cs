using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Zallevia.CustomControls.SidePanel
{
    /// <summary>
    /// The vertical button bar of a side panel: a main toggle button (it runs <see cref="ToggleButtonCommand"/>) above
    /// the bar's <see cref="ButtonBarItem"/>s. The buttons are set with the attached <c>ButtonBar.Buttons</c>, which the
    /// side panel's <see cref="ToolBar"/> takes as well. Collapsed while <see cref="HideableHidden"/> is set.
    /// </summary>
    public class ButtonBar : ItemsControl
    {
        public static readonly DependencyProperty ButtonsProperty = DependencyProperty.RegisterAttached(
            "Buttons", typeof(IList), typeof(ButtonBar), new PropertyMetadata(null, OnButtonsChanged));

        public static readonly DependencyProperty HideableHiddenProperty = Hideable.Hideable.HideableHiddenProperty.AddOwner(typeof(ButtonBar));

        public static readonly DependencyProperty MainButtonVisibilityProperty = DependencyProperty.Register(
            nameof(MainButtonVisibility), typeof(Visibility), typeof(ButtonBar), new PropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ToggleButtonCommandProperty = DependencyProperty.Register(
            nameof(ToggleButtonCommand), typeof(ICommand), typeof(ButtonBar), new PropertyMetadata(null));

        public ButtonBar()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            var mainButton = new FrameworkElementFactory(typeof(ToggleButton), "PART_MainButton");
            mainButton.SetBinding(ButtonBase.CommandProperty, new Binding(nameof(ToggleButtonCommand)) { RelativeSource = RelativeSource.TemplatedParent });
            mainButton.SetBinding(VisibilityProperty, new Binding(nameof(MainButtonVisibility)) { RelativeSource = RelativeSource.TemplatedParent });
            panel.AppendChild(mainButton);
            panel.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            Template = new ControlTemplate(typeof(ButtonBar)) { VisualTree = panel };
        }

        public static IList GetButtons(DependencyObject element)
        {
            var buttons = (IList)element.GetValue(ButtonsProperty);
            if (buttons == null)
            {
                buttons = new ObservableCollection<object>();
                element.SetValue(ButtonsProperty, buttons);
            }

            return buttons;
        }

        public static void SetButtons(DependencyObject element, IList value)
        {
            element.SetValue(ButtonsProperty, value);
        }

        public bool HideableHidden
        {
            get => (bool)GetValue(HideableHiddenProperty);
            set => SetValue(HideableHiddenProperty, value);
        }

        public Visibility MainButtonVisibility
        {
            get => (Visibility)GetValue(MainButtonVisibilityProperty);
            set => SetValue(MainButtonVisibilityProperty, value);
        }

        public ICommand ToggleButtonCommand
        {
            get => (ICommand)GetValue(ToggleButtonCommandProperty);
            set => SetValue(ToggleButtonCommandProperty, value);
        }

        /// <summary>
        /// A bar (or tool bar) shows the buttons set on it.
        /// </summary>
        private static void OnButtonsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is ItemsControl itemsControl)
            {
                itemsControl.ItemsSource = (IEnumerable)e.NewValue;
            }
        }
    }

    /// <summary>
    /// How a <see cref="ButtonBarItem"/> acts when pressed.
    /// </summary>
    public enum ButtonBarItemType
    {
        /// <summary>
        /// Runs its command.
        /// </summary>
        Button,

        /// <summary>
        /// Runs its command and shows a checked state.
        /// </summary>
        Toggle
    }

    /// <summary>
    /// A button of a <see cref="ButtonBar"/>: it shows its icon (<see cref="Path"/>) and, while checked, the
    /// <see cref="SelectionColor"/>.
    /// </summary>
    public class ButtonBarItem : ToggleButton
    {
        public static readonly DependencyProperty ButtonTypeProperty = DependencyProperty.Register(
            nameof(ButtonType), typeof(ButtonBarItemType), typeof(ButtonBarItem), new PropertyMetadata(ButtonBarItemType.Button));

        public static readonly DependencyProperty PathProperty = DependencyProperty.Register(
            nameof(Path), typeof(System.Windows.Media.Geometry), typeof(ButtonBarItem), new PropertyMetadata(null, OnPathChanged));

        public static readonly DependencyProperty SelectionColorProperty = DependencyProperty.Register(
            nameof(SelectionColor), typeof(System.Windows.Media.Brush), typeof(ButtonBarItem), new PropertyMetadata(null));

        public ButtonBarItemType ButtonType
        {
            get => (ButtonBarItemType)GetValue(ButtonTypeProperty);
            set => SetValue(ButtonTypeProperty, value);
        }

        public System.Windows.Media.Geometry Path
        {
            get => (System.Windows.Media.Geometry)GetValue(PathProperty);
            set => SetValue(PathProperty, value);
        }

        public System.Windows.Media.Brush SelectionColor
        {
            get => (System.Windows.Media.Brush)GetValue(SelectionColorProperty);
            set => SetValue(SelectionColorProperty, value);
        }

        /// <summary>
        /// Only a toggle item changes its checked state itself; its command runs either way.
        /// </summary>
        protected override void OnToggle()
        {
            if (ButtonType == ButtonBarItemType.Toggle)
            {
                base.OnToggle();
            }
        }

        protected override void OnChecked(RoutedEventArgs e)
        {
            base.OnChecked(e);
            Foreground = SelectionColor ?? Foreground;
        }

        protected override void OnUnchecked(RoutedEventArgs e)
        {
            base.OnUnchecked(e);
            ClearValue(ForegroundProperty);
        }

        private static void OnPathChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var item = (ButtonBarItem)d;
            var icon = new System.Windows.Shapes.Path { Data = (System.Windows.Media.Geometry)e.NewValue, Stretch = System.Windows.Media.Stretch.Uniform, Width = 16, Height = 16 };
            icon.SetBinding(System.Windows.Shapes.Shape.FillProperty, new Binding(nameof(Foreground)) { Source = item });
            item.Content = icon;
        }
    }

    /// <summary>
    /// How a <see cref="ToolBar"/> shows the buttons it is given.
    /// </summary>
    public enum ButtonBarType
    {
        Button,
        Toggle
    }

    /// <summary>
    /// The horizontal tool row above a side panel; it shows the buttons set with the attached <c>ButtonBar.Buttons</c>
    /// and is collapsed while <see cref="HideableHidden"/> is set.
    /// </summary>
    public class ToolBar : ItemsControl
    {
        public static readonly DependencyProperty HideableHiddenProperty = Hideable.Hideable.HideableHiddenProperty.AddOwner(typeof(ToolBar));

        public static readonly DependencyProperty ButtonBarTypeProperty = DependencyProperty.Register(
            nameof(ButtonBarType), typeof(ButtonBarType), typeof(ToolBar), new PropertyMetadata(ButtonBarType.Button));

        public ToolBar()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanel = new ItemsPanelTemplate(panel);
        }

        public bool HideableHidden
        {
            get => (bool)GetValue(HideableHiddenProperty);
            set => SetValue(HideableHiddenProperty, value);
        }

        public ButtonBarType ButtonBarType
        {
            get => (ButtonBarType)GetValue(ButtonBarTypeProperty);
            set => SetValue(ButtonBarTypeProperty, value);
        }
    }

    /// <summary>
    /// Icons of the side panel buttons.
    /// </summary>
    public static class MaterialDesignIcons
    {
        /// <summary>
        /// An "i" in a ring.
        /// </summary>
        public static readonly System.Windows.Media.Geometry InfoOutline = System.Windows.Media.Geometry.Parse(
            "F0 M12,2 A10,10 0 1 1 11.99,2 Z M12,4 A8,8 0 1 0 12.01,4 Z M11,10 H13 V17 H11 Z M11,7 H13 V9 H11 Z");
    }
}
