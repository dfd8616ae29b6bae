using System;
using Zallevia.Plugin.IOLink.RestUI.RestHandler;

namespace Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers;

/// <summary>
/// Request Handler Base Class
/// </summary>
[System.Diagnostics.CodeAnalysis.SuppressMessage("ReSharper", "InheritdocConsiderUsage")]
public abstract class RestRequestHandler
{
    /// <summary>
    /// HTTP method of this request handler
    /// </summary>
    public abstract HttpMethod Method { get; }

    /// <summary>
    /// URL of this request handler
    /// </summary>
    public abstract string Url { get; }
        
    /// <summary>
    /// Handles the request and gets response
    /// </summary>
    /// <param name="request"></param>
    /// <returns>ResponseObject</returns>
    public abstract ResponseObject HandleAndGetResponse(RequestObject request);
    
    /// <summary>
    /// Gets serialized help for the request
    /// </summary>
    /// <param name="request"></param>
    /// <param name="callingBaseUrl">Base URL used to access the REST interface</param>
    /// <returns>Serialized help as a ResponseObject</returns>
    public abstract ResponseObject GetSerialisedRequestHelp(RequestObject request, string callingBaseUrl);

    /// <summary>
    /// Url used for help. By default this is identical to the normal url
    /// </summary>
    public virtual string HelpUrl => Url;

    /// <summary>
    /// Can this request handler handle a specific request object?
    /// </summary>
    /// <param name="request">Request object to check</param>
    /// <returns>True if is able to handle request, false otherwise.</returns>
    public virtual bool CanHandleRequest(RequestObject request)
    {
        // Both URL and HTTP method must match, so GET and DELETE handlers can share one URL such
        // as "TraceResult".
        return IsUrlFitting(request) && request.Method == Method;
    }

    /// <summary>
    /// Is the url for this request handler matching the url from the request object?
    /// </summary>
    /// <param name="request">Request object to check</param>
    /// <returns>True if url is matching, false otherwise.</returns>
    public virtual bool IsUrlFitting(RequestObject request)
    {
        // Case-insensitive comparison; a null request URL only matches a handler whose Url is also
        // null.
        return string.Equals(request?.GetRawUrl()?.ToUpperInvariant(), Url?.ToUpperInvariant());
    }

    /// <summary>
    /// Combines the provided baseUrl with the request handlers url
    /// </summary>
    /// <param name="baseUrl">base url</param>
    /// <param name="url">url</param>
    /// <returns>Combined url</returns>
    public static string CombineUrl(string baseUrl, string url)
    {
        try
        {
            if (!baseUrl.EndsWith("/"))
            {
                baseUrl += "/";
            }
            return new Uri(new Uri(baseUrl), url).ToString();
        }
        catch (Exception)
        {
            // On a null or invalid base URL the relative URL is returned unchanged instead of
            // throwing.
            return url;
        }
    }
}
