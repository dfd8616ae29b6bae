using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Zallevia.WebBrowser.Contract.Interfaces;

namespace Zallevia.ToolSuite.Core.Managers.Web
{
    /// <summary>
    /// Acts as the forwarding instance for invoke WebBrowser functions.
    /// </summary>
    public class WebBrowserControlManager : IWebBrowserService
    {
        /// <summary>
        /// Keyed by each control's BrowserId, so at most one control is held per id. The concurrent
        /// dictionary lets registration and lookups come from different threads without an external
        /// lock.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IWebBrowserControl> _webControlRegister
            = new ConcurrentDictionary<Guid, IWebBrowserControl>();

        /// <summary>
        /// Event, will be triggered by state Changes on the control
        /// </summary>
        public event EventHandler<Zallevia.WebBrowser.Contract.Interfaces.BrowserStateChangedEventArgs> BrowserStateChanged;

        /// <summary>
        /// Event that is triggered when BrowserControl has initialized.
        /// </summary>
        public event EventHandler<Zallevia.WebBrowser.Contract.Interfaces.BrowserInitializedEventArgs> BrowserInitializedChanged;

        /// <summary>
        /// Private constructor for Singleton pattern
        /// </summary>
        WebBrowserControlManager()
        {


        }

        /// <summary>
        /// Singleton
        /// </summary>
        public static WebBrowserControlManager Instance { get; } = new WebBrowserControlManager();


        /// <summary>
        /// Adds a webBrowserControl to the forwarding list for invoking functions.
        /// </summary>
        /// <param name="browserControl"></param>
        public void RegisterWebBrowserControl(IWebBrowserControl browserControl)
        {
            // Registering a second control with an id already present replaces the earlier one in
            // the register, but the earlier control stays subscribed below, so its events are
            // still forwarded. Registering the same instance twice subscribes its handlers twice
            // and raises each notice twice.
            _webControlRegister.AddOrUpdate(browserControl.BrowserId, browserControl, (guid, control) => browserControl);
            browserControl.BrowserStateChanged += BrowserControl_BrowserStateChanged;
            browserControl.BrowserInitializedChanged += BrowserControl_BrowserInitializedChanged;
        }

        /// <summary>
        /// Re-raises the control's notice with this manager as sender, so listeners subscribe once
        /// here instead of to every control. The control's own event argument type is rewrapped
        /// into the contract's type.
        /// </summary>
        private void BrowserControl_BrowserInitializedChanged(object sender, BrowserInitializedChangedEventArgs e)
        {
            BrowserInitializedChanged?.Invoke(this, new Zallevia.WebBrowser.Contract.Interfaces.BrowserInitializedEventArgs(e.BrowserId, e.IsInitialized));
        }

        private void BrowserControl_BrowserStateChanged(object sender, BrowserStateChangedEventArgs e)
        {
            // Carries the back, forward and loading flags unchanged, so listeners can update
            // navigation buttons for the browser named by BrowserId.
            BrowserStateChanged?.Invoke(this, new Zallevia.WebBrowser.Contract.Interfaces.BrowserStateChangedEventArgs(e.BrowserId, e.CanGoBack, e.CanGoForward, e.IsLoading));
        }

        /// <summary>
        /// Removes a webBrowserControl from the execution list.
        /// </summary>
        /// <param name="browserControl"></param>
        public void DeregisterWebBrowserControl(IWebBrowserControl browserControl)
        {
            // Handlers are detached before removal so that no further notices from this control
            // are forwarded. Deregistering a control that was never registered does nothing.
            browserControl.BrowserStateChanged -= BrowserControl_BrowserStateChanged;
            browserControl.BrowserInitializedChanged -= BrowserControl_BrowserInitializedChanged;
            // Removes the entry only while it still holds this control, so deregistering an old
            // control whose id has since been taken by a replacement leaves the replacement.
            ((ICollection<KeyValuePair<Guid, IWebBrowserControl>>)_webControlRegister).Remove(
                new KeyValuePair<Guid, IWebBrowserControl>(browserControl.BrowserId, browserControl));
        }

        /// <summary>
        /// Returns a webBrowserControl by browserId
        /// </summary>
        /// <param name="browserId">Id of the webBrowserControl</param>
        /// <param name="browserControl">The resulting webBrowserControl</param>
        /// <returns>An indication whether the webBrowserControl is registered (true) or not (false).</returns>
        public bool TryGetWebBrowserControl(Guid browserId, out IWebBrowserControl browserControl)
        {
            browserControl = null;
            // The check and the read happen in one step, so a removal on another thread cannot
            // come between them.
            if (_webControlRegister.TryGetValue(browserId, out var foundControl))
            {
                browserControl = foundControl;
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Execute Browser.GoBack Function
        /// </summary>
        /// <param name="browserId"></param>
        public void GoBack(Guid browserId)
        {
            // An unknown or deregistered id is ignored silently; the navigation commands below
            // follow the same rule.
            if (TryGetWebBrowserControl(browserId, out IWebBrowserControl control))
            {
                control.GoBack();
            }
        }

        /// <summary>
        /// Execute Browser.GoForward Function
        /// </summary>
        /// <param name="browserId"></param>
        public void GoForward(Guid browserId)
        {
            if (TryGetWebBrowserControl(browserId, out IWebBrowserControl control))
            {
                control.GoForward();
            }
        }

        /// <summary>
        /// Reloads the current Url
        /// </summary>
        /// <param name="browserId"></param>
        public void Reload(Guid browserId)
        {
            if (TryGetWebBrowserControl(browserId, out IWebBrowserControl control))
            {
                control.Reload();
            }
        }

        /// <summary>
        /// Navigates to the given Url.
        /// </summary>
        /// <param name="browserId"></param>
        /// <param name="url"></param>
        public void SetUrl(Guid browserId, string url)
        {
            if (TryGetWebBrowserControl(browserId, out IWebBrowserControl control))
            {
                control.SetUrl(url);
            }
        }
        /// <summary>
        /// Stops loading the WebPage
        /// </summary>
        /// <param name="browserId"></param>
        public void Stop(Guid browserId)
        {
            if (TryGetWebBrowserControl(browserId, out IWebBrowserControl control))
            {
                control.Stop();
            }
        }

        /// <summary>
        /// Loads the html string as html document in the browser-control 
        /// </summary>
        /// <param name="browserId"></param>
        /// <param name="html"></param>
        public void SetHtml(Guid browserId, string html)
        {
            if (TryGetWebBrowserControl(browserId, out IWebBrowserControl control))
            {
                control.SetHtml(html);
            }
        }

        /// <summary>
        /// Reports false both for an unregistered id and for a registered control that has not
        /// finished initializing.
        /// </summary>
        public bool GetIsBrowserInitialized(Guid browserId)
        {
            if (TryGetWebBrowserControl(browserId, out IWebBrowserControl control))
            {
                return control.IsBrowserInitialized;
            }

            return false;
        }
    }
}
