/*
 * Abstract base control for pages that receive an injected view; SetView does nothing unless a
 * subclass overrides it.
 */
using Zallevia.Commissioning.Common.UI.WPF.Controls;
using Zallevia.Plugin.UI.Controls.Interfaces;
using System.Windows;

namespace Zallevia.Plugin.UI.Controls.CodesysEditor
{
    public abstract class ContentViewInjectorBasePageView : BaseControl, IContentViewInjector
    {
        public virtual void SetView(FrameworkElement view)
        {
        }
    }
}
