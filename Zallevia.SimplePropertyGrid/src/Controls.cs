using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Zallevia.SimplePropertyGrid
{
    /// <summary>The grid: a vertical list of sections.</summary>
    public class PropertyGrid : ItemsControl
    {
    }

    /// <summary>A titled section of the grid holding property rows.</summary>
    public class PropertyGridSection : HeaderedItemsControl
    {
    }

    /// <summary>A titled group of property rows inside a section.</summary>
    public class PropertyGroupViewer : HeaderedItemsControl
    {
    }

    /// <summary>One row: the property's name and its value (text or an editor control).</summary>
    public class PropertyViewer : ContentControl
    {
        public static readonly DependencyProperty PropertyNameProperty =
            DependencyProperty.Register("PropertyName", typeof(string), typeof(PropertyViewer), new PropertyMetadata(null, OnChanged));
        public static readonly DependencyProperty PropertyValueProperty =
            DependencyProperty.Register("PropertyValue", typeof(object), typeof(PropertyViewer), new PropertyMetadata(null, OnChanged));

        private readonly TextBlock nameBlock = new TextBlock { MinWidth = 120, Margin = new Thickness(2) };
        private readonly ContentPresenter valuePresenter = new ContentPresenter { Margin = new Thickness(2) };
        protected readonly DockPanel Row = new DockPanel();

        public PropertyViewer()
        {
            DockPanel.SetDock(nameBlock, Dock.Left);
            Row.Children.Add(nameBlock);
            Row.Children.Add(valuePresenter);
            Content = Row;
        }

        public string PropertyName
        {
            get { return (string)GetValue(PropertyNameProperty); }
            set { SetValue(PropertyNameProperty, value); }
        }

        public object PropertyValue
        {
            get { return GetValue(PropertyValueProperty); }
            set { SetValue(PropertyValueProperty, value); }
        }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var v = (PropertyViewer)d;
            v.nameBlock.Text = v.PropertyName;
            v.valuePresenter.Content = v.PropertyValue;
        }
    }

    /// <summary>A row with a check box in front that switches the value on or off (IsActive of the view model).</summary>
    public class CheckablePropertyViewer : PropertyViewer
    {
        public CheckablePropertyViewer(ICheckablePropertyViewerVM vm)
        {
            DataContext = vm;
            var check = new CheckBox { VerticalAlignment = VerticalAlignment.Center };
            check.SetBinding(ToggleButton_IsChecked, new Binding("IsActive") { Mode = BindingMode.TwoWay });
            DockPanel.SetDock(check, Dock.Left);
            Row.Children.Insert(0, check);
        }

        private static DependencyProperty ToggleButton_IsChecked { get { return System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty; } }
    }

    public class ComboBoxEditor : ComboBox
    {
        public ComboBoxEditor(IComboBoxEditorVM vm)
        {
            DataContext = vm;
            SetBinding(ItemsSourceProperty, new Binding("Items"));
            SetBinding(SelectedItemProperty, new Binding("SelectedItem") { Mode = BindingMode.TwoWay });
        }
    }

    public class TextBoxEditor : TextBox
    {
        public TextBoxEditor(ITextBoxEditorVM vm)
        {
            DataContext = vm;
            SetBinding(TextProperty, new Binding("EditText") { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.LostFocus });
        }
    }

    public class CheckBoxEditor : CheckBox
    {
        public CheckBoxEditor(ICheckBoxEditorVM vm)
        {
            DataContext = vm;
            SetBinding(IsCheckedProperty, new Binding("Value") { Mode = BindingMode.TwoWay });
            SetBinding(ContentProperty, new Binding("Caption"));
        }
    }

    /// <summary>One check box per item, stacked.</summary>
    public class MultiCheckBoxEditor : ItemsControl
    {
        public MultiCheckBoxEditor(IMultiCheckBoxEditorVM vm)
        {
            DataContext = vm;
            foreach (ICheckBoxEditorVM item in vm.Items)
                Items.Add(new CheckBoxEditor(item));
        }
    }
}
