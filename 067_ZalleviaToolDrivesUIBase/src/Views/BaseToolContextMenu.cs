/*
 * A base for tool ribbon context menus that loads the application resources into itself when
 * constructed. It passes device data model, internal data model and active role changes to its
 * DataContext when that is a BasePageViewModel, and drops them otherwise. Each call is queued on
 * the control's dispatcher. Only derived types can create it, because the constructor is
 * protected.
 */
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Theme;

namespace Zallevia.Tool.Drives.UIBase.Views
{
    /// <summary>
    /// PlugInSide
    /// Context menu for tool ribbon context menu
    /// </summary>
    public class BaseToolContextMenu : BaseControl, IBaseContextMenu
    {
        /// <summary>
        /// Protected constructor
        /// </summary>
        protected BaseToolContextMenu()
        {
            ApplicationResourceManager.LoadApplicationResources(this);
        }

        #region IBaseContextMenu

        /// <inheritdoc cref="IBaseContextMenu"/>
        public virtual void DeviceDataModelChanged()
        {
            // InvokeAsync queues the call and returns at once, so the view model sees the change
            // later on the UI thread, not during this call. The null-conditional Dispatcher skips
            // the call when there is no dispatcher.
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.DeviceDataModelChangedBase();
            });
        }

        /// <inheritdoc cref="IBaseContextMenu"/>
        public virtual void InternalDataModelChanged()
        {
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.InternalDataModelChangedBase();
            });
        }

        /// <inheritdoc cref="IBaseContextMenu"/>
        public void ActiveRoleChanged()
        {
            Dispatcher?.InvokeAsync(() =>
            {
                (DataContext as BasePageViewModel)?.ActiveRoleChangedBase();
            });
        }
        #endregion
    }
}
