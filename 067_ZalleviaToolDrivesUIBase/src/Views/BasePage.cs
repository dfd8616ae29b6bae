using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Theme;

namespace Zallevia.Tool.Drives.UIBase.Views
{
    /// <summary>
    /// Base page class for usual tools
    /// </summary>
    public class BasePage : BaseControl, IBasePage
    {
        protected List<DisabledInfoTextControl> DisabledInfoTextControls { get; set; } = new List<DisabledInfoTextControl>();

        private object _contentTemp = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public BasePage()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
        }
        #region Dependency Properties
        /// <summary>
        /// Menu of the page. Will be inserted in the tool menu bar dependent on the page visibility.
        /// </summary>
        public BaseMenu PageMenu
        {
            get => (BaseMenu)GetValue(PageMenuProperty);
            set => SetValue(PageMenuProperty, value);
        }
        /// <summary>
        /// PageMenu Dependency Property
        /// </summary>
        public static readonly DependencyProperty PageMenuProperty =
            DependencyProperty.Register("PageMenu", typeof(BaseMenu), typeof(BasePage), new PropertyMetadata(null));
        #endregion
        #region IBasePage
        /// <summary>
        /// Sets the page to an error state
        /// </summary>
        /// <param name="value"></param>
        public void SetHasPageError(bool value)
        {
            // Calls may come from any thread, so each forwarding goes through the page dispatcher;
            // if the DataContext is not a BasePageViewModel the call does nothing.
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.SetHasPageError(value);
            });
        }
        /// <summary>
        /// Sets the page to an warning state
        /// </summary>
        /// <param name="value"></param>
        public void SetHasPageWarning(bool value)
        {
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.SetHasPageWarning(value);
            });
        }

        /// <inheritdoc cref="IBasePage"/>
        public virtual void DeviceDataModelChanged()
        {
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.DeviceDataModelChangedBase();
            });
        }

        /// <inheritdoc cref="IBasePage"/>
        public virtual void InternalDataModelChanged()
        {
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.InternalDataModelChangedBase();
            });
        }

        /// <inheritdoc cref="IBasePage"/>
        public virtual void ActiveRoleChanged()
        {
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.ActiveRoleChangedBase();
            });
        }

        /// <inheritdoc cref="IBasePage"/>
        public void Suspend(Action<bool> callback)
        {
            // Focus moves to the page itself before the content is removed, so no focused element
            // is left inside content that is about to be detached.
            Dispatcher?.InvokeAsync(() =>
            {
                FocusManager.SetFocusedElement(this, this);
                (DataContext as BasePageViewModel)?.SuspendBase(callback);
                // The content is kept so Resume can restore it; the info text wrappers are then
                // collapsed.
                ClearContent();
                // disable on info text controls, for disabled controls (which are not available).
                DisabledInfoTextControls?.ForEach(x => x.Visibility = Visibility.Collapsed);
            });
        }

        /// <summary>
        /// Disables Content of the page (for on tool deactivation)
        /// </summary>
        protected void ClearContent()
        {
            // Repeated calls overwrite the stored content with the current Content, which is null
            // after the first call.
            _contentTemp = Content;
            Content = null;
        }

        /// <inheritdoc cref="IBasePage"/>
        public void Resume(Action<bool> callback)
        {
            // The order matters: content comes back first, then PreResume, then the wrappers
            // become visible, and only then is the view model resumed.
            Dispatcher?.InvokeAsync(() =>
            {
                // activate on info text controls, for disabled controls (which are not available).
                // make sure Content page is re-added
                ReAddContent();
                PreResume();
                
                DisabledInfoTextControls?.ForEach(x => x.Visibility = Visibility.Visible);
                (DataContext as BasePageViewModel)?.ResumeBase(callback);
            });
        }

        /// <summary>
        /// Will be executed in the Resume method after re-adding the Content (but before trigger the resume animations)
        /// </summary>
        protected virtual void PreResume()
        {}

        /// <summary>
        /// Re-Adds the Content
        /// </summary>
        private void ReAddContent()
        {
            // If Suspend was never called nothing is stored and the current content stays.
            if (_contentTemp != null)
            {
                Content = _contentTemp;
            }
        }

        /// <summary>
        /// Different order of Info text controls should be avoided, but would work.
        /// </summary>
        protected void SetDisableInfoTextControls()
        {
            // Every wrapper gets the same state: content enabled with no info text while the page
            // is available, otherwise disabled with the view model's title and message. Without a
            // BasePageViewModel DataContext the page counts as unavailable and the old info text
            // remains.
            if (DisabledInfoTextControls == null) return;
            foreach (var disableControl in DisabledInfoTextControls)
            {
                disableControl.Focusable = false;
                disableControl.IsTabStop = false;
                if ((DataContext as BasePageViewModel)?.PageIsAvailable ?? false)
                {
                    disableControl.IsContentEnabled = true;
                    disableControl.InfoHeaderText = null;
                    disableControl.InfoText = null;
                }
                else
                {
                    disableControl.IsContentEnabled = false;
                    if (DataContext is BasePageViewModel viewModel)
                    {
                        disableControl.InfoHeaderText = viewModel.PageIsAvailableTitle;
                        disableControl.InfoText = viewModel.PageIsAvailableMessage;
                    }
                }
            }
        }
        #endregion
        #region IBasePage
        /// <inheritdoc cref="IBasePage"/>

        public void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.PublishActionBase(modifierKeys, dataKey);
            });
        }

        /// <inheritdoc cref="IBasePage"/>
        public void SetAttribute(string key, string value)
        {
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.SetAttribute(key, value);
            });
        }
        #endregion
    }
}
