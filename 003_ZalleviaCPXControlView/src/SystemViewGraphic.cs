using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Zallevia.CPX.Control.View
{
    /// <summary>
    /// The graphical system view (the PLC diagnosis page of 086 shows it): the modules of the
    /// system side by side, each as a <see cref="SystemViewEntry"/>, over a
    /// SystemViewGraphicViewModel (its Entries).
    /// </summary>
    public class SystemViewGraphic : UserControl
    {
        public SystemViewGraphic()
        {
            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsControl modules = new ItemsControl
            {
                ItemsPanel = new ItemsPanelTemplate(panel),
                ItemTemplate = new DataTemplate { VisualTree = new FrameworkElementFactory(typeof(SystemViewEntry)) }
            };
            modules.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("Entries"));
            Content = new ScrollViewer
            {
                HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
                VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
                Content = modules
            };
        }
    }
}
