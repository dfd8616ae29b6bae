/*
 * Page code-behind that shows a caller-supplied element inside its SlaveContentView placeholder,
 * so other code can inject content into this page.
 */
using System.Windows;
using System.Windows.Controls;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using Zallevia.Plugin.UI.Controls.Interfaces;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor.Views;

public partial class CodesysEditorView : PageViewBase, IContentViewInjector
{
    /// <summary>
    ///     Class creator
    /// </summary>
    public CodesysEditorView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// SlaveContentView is assigned by InitializeComponent, so this works once construction
    /// finishes; each call replaces the previous content.
    /// </summary>
    public void SetView(FrameworkElement view)
    {
        SlaveContentView.Content = view;
    }
}
