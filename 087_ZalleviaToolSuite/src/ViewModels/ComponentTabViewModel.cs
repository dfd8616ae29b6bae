/*
 * Presents one suite component as a tab, keeping the tab's title and tooltip in step with the
 * component's name. It also drops the tab's content when the component manager reports that this
 * component's tool is being destroyed. The constructor subscribes to the component's
 * PropertyChanged event and to the manager's ComponentToolDestroying event, which it gets for the
 * UI context captured at construction. Dispose removes both handlers and then detaches the
 * content, so a disposed tab no longer reacts to either event.
 */
using System;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Windows.Input;
using Zallevia.CustomWindow.TabViewModels;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.ToolSuite.ViewModels
{
    public class ComponentTabViewModel : TabViewModel
    {
        private readonly SystemInstances _systemInstances;
        /// <summary>
        /// Captured on the constructing thread and reused in Dispose, so the unsubscribe asks
        /// GetEvents for the same context that was used to subscribe.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        public ComponentTabViewModel(SystemInstances systemInstances, SuiteComponent component)
        {
            _systemInstances = systemInstances;
            Component = component;
            this.Title = component.Name;
            this.ToolTip = component.Name;

            Component.PropertyChanged += this.ComponentOnPropertyChanged;
            _systemInstances.ComponentManager.GetEvents(_uiContext).ComponentToolDestroying += this.ComponentToolManager_ComponentToolDestroying;
        }

        /// <summary>
        /// Property Changed events of the component.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComponentOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Name change affects the tab; all other property changes are ignored.
            if (e.PropertyName == "Name")
            {
                this.Title = this.Component.Name;
                this.ToolTip = this.Component.Name;                
            }

        }

        public SuiteComponent Component { get; }

        /// <summary>
        /// The tab's context menu commands: close this tab, close all, close all others.
        /// </summary>
        public ICommand CloseItemCommand { get; set; }

        public ICommand CloseAllItemsCommand { get; set; }

        public ICommand CloseAllButThisCommand { get; set; }

        /// <summary>
        /// Brings the tab forward again when its component is opened a second time.
        /// </summary>
        public void Activate()
        {
            IsSelected = true;
        }

        private void ComponentToolManager_ComponentToolDestroying(object sender, SuiteComponent e)
        {
            // Reference comparison picks out only this tab's component; destroy events for other
            // components leave the content in place.
            if (e == Component)
            {
                DetachContent();
            }
        }

        private void DetachContent()
        {
            // Content that is not IDisposable is just released. A RemotingException from disposing
            // a remote object is swallowed, so Content is still cleared.
            try
            {
                (Content as IDisposable)?.Dispose();
            }
            //For remote objects
            catch (RemotingException)
            {

            }

            // Cleared in every case, so when Dispose runs after a destroy event it finds null and
            // disposes nothing a second time.
            Content = null;
        }

        protected override void Dispose(bool disposing)
        {
            Component.PropertyChanged -= ComponentOnPropertyChanged;
            _systemInstances.ComponentManager.GetEvents(_uiContext).ComponentToolDestroying -= this.ComponentToolManager_ComponentToolDestroying;
            DetachContent();
            base.Dispose(disposing);
        }
    }
}
