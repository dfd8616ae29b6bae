/*
 * Whenever the view becomes visible, it asks its HelpViewModel data context to track a tab event.
 * The handler is attached in the constructor, so every later visibility change reaches it.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.ToolSuite.ViewModels.Help;

namespace Zallevia.ToolSuite.Views
{
    /// <summary>
    ///     Interaction logic for HelpView.xaml
    /// </summary>
    public partial class HelpView : UserControl
    {
        public HelpView()
        {
            InitializeComponent();
            IsVisibleChanged += HelpView_OnIsVisibleChanged;
        }

        private void HelpView_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue holds the new IsVisible value, so tracking runs only when the view is
            // shown, not when it is hidden. DataContext must be a HelpViewModel by then.
            if ((bool)e.NewValue)
            {
                ((HelpViewModel)DataContext).TrackTabEvent();
            }
        }
    }
}
