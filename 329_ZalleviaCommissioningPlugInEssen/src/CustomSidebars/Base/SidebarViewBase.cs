/*
 * A WPF base control for sidebar pages that implements IPageView by removing its content on
 * suspend and restoring it on resume. Both steps run asynchronously on the control's dispatcher.
 * Info text controls listed in DisabledInfoTextControls are collapsed on suspend and made visible
 * again on resume.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Controls;
using Zallevia.Commissioning.Common.UI.WPF.Controls.DisabledInfoTextControl;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Theme;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base
{
    [ExcludeFromCodeCoverage]
    public class SidebarViewBase : BaseControl, IPageView
    {
        public static readonly DependencyProperty SidebarMenuProperty = DependencyProperty.Register(nameof(SidebarMenu), typeof(SidebarMenu), typeof(SidebarViewBase), new PropertyMetadata(null));
        private object _contentTemp;
        protected List<DisabledInfoTextControl> DisabledInfoTextControls { get; set; } = new List<DisabledInfoTextControl>();

        public SidebarViewBase()
        {
            // Loads the application resources into the control when it is built.
            ApplicationResourceManager.LoadApplicationResources(this);
        }

        public SidebarMenu SidebarMenu
        {
            get => (SidebarMenu)GetValue(SidebarMenuProperty);
            set => SetValue(SidebarMenuProperty, value);
        }

        #region IPageView

        public void Suspend()
        {
            // Focus moves to the control itself before its content is removed.
            Dispatcher?.InvokeAsync(() =>
            {
                FocusManager.SetFocusedElement(this, this);
                ClearContent();
                DisabledInfoTextControls?.ForEach(x => x.Visibility = Visibility.Collapsed);
            });
        }

        /// <summary>
        /// Keeps the content so Resume can put it back. A second call without a resume finds no
        /// content and keeps the stored one.
        /// </summary>
        protected void ClearContent()
        {
            if (Content != null)
            {
                _contentTemp = Content;
                Content = null;
            }
        }

        public virtual void Resume()
        {
            // Runs through the dispatcher like Suspend, so a resume queued after a suspend sees
            // the content that suspend stored.
            Dispatcher?.InvokeAsync(() =>
            {
                ReAddContent();
                DisabledInfoTextControls?.ForEach(x => x.Visibility = Visibility.Visible);
            });
        }

        private void ReAddContent()
        {
            // Without a stored content, the current Content is left unchanged.
            if (_contentTemp != null)
            {
                Content = _contentTemp;
            }
        }

        #endregion
    }
}
