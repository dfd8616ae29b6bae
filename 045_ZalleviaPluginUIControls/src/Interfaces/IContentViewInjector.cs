using System.Windows;

namespace Zallevia.Plugin.UI.Controls.Interfaces;

/// <summary>
/// Content View Injector Interface to set the view for SDP Page
/// </summary>
public interface IContentViewInjector
{
    /// <summary>
    /// sets a UI element into the page
    /// </summary>
    /// <param name="view">the <see cref="FrameworkElement"/> which represents the UI</param>
    void SetView(FrameworkElement view);
}
