// Stand-in for CefSharp (the Chromium browser control): the request handler contracts and their handler bases, as the
// suite's (087) older sign-in browser intercepts the sign-in's return address with them. No Chromium runs here: the
// browser, frame and request come from whoever drives the handlers; the bases let every request go on unchanged.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    /// <summary>What a resource handler tells the browser to do with a request.</summary>
    public enum CefReturnValue
    {
        Cancel = 0,
        Continue = 1
    }

    public interface IWebBrowser
    {
    }

    public interface IBrowser
    {
    }

    public interface IFrame
    {
    }

    /// <summary>A request the browser is about to send: its address and posted data.</summary>
    public interface IRequest
    {
        string Url { get; }

        IPostData PostData { get; }
    }

    public interface IPostData
    {
        IList<IPostDataElement> Elements { get; }
    }

    public interface IPostDataElement
    {
        byte[] Bytes { get; }
    }

    /// <summary>Lets an asynchronous handler continue or cancel the request later.</summary>
    public interface IRequestCallback
    {
    }

    /// <summary>Handles the loading of one request's resource.</summary>
    public interface IResourceRequestHandler : IDisposable
    {
        CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request,
            IRequestCallback callback);
    }

    /// <summary>Handles the browser's requests: which resource handler takes each of them.</summary>
    public interface IRequestHandler
    {
        IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
            IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling);
    }
}

namespace CefSharp.Handler
{
    /// <summary>The request handler base: no resource handler of its own, so the browser loads every request itself.</summary>
    public class RequestHandler : IRequestHandler
    {
        IResourceRequestHandler IRequestHandler.GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser,
            IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            return GetResourceRequestHandler(chromiumWebBrowser, browser, frame, request, isNavigation, isDownload,
                requestInitiator, ref disableDefaultHandling);
        }

        protected virtual IResourceRequestHandler GetResourceRequestHandler(IWebBrowser chromiumWebBrowser, IBrowser browser,
            IFrame frame, IRequest request, bool isNavigation, bool isDownload, string requestInitiator, ref bool disableDefaultHandling)
        {
            return null;
        }
    }

    /// <summary>The resource handler base: every request goes on unchanged.</summary>
    public class ResourceRequestHandler : IResourceRequestHandler
    {
        CefReturnValue IResourceRequestHandler.OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
            IRequest request, IRequestCallback callback)
        {
            return OnBeforeResourceLoad(chromiumWebBrowser, browser, frame, request, callback);
        }

        protected virtual CefReturnValue OnBeforeResourceLoad(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame,
            IRequest request, IRequestCallback callback)
        {
            return CefReturnValue.Continue;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
