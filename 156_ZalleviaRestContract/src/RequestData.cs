/*
 * Immutable request descriptions hold a method, URL and body, and RequestData2 adds a base URL;
 * every value is set only through the constructors.
 */
using Zallevia.Plugin.Contract.Annotations;
using System;


namespace Zallevia.Rest.Contract
{
    [Serializable]
    [IgnoreType]
    public class RequestData
    {
        public RequestData(MethodType method, string url, string body)
        {
            Method = method;
            Url = url;
            Body = body;
        }
        public MethodType Method { get; }
        public string Url { get; }
        public string Body { get; }
    }

    [Serializable]
    [IgnoreType]
    public class RequestData2 : RequestData
    {
        /// <summary>
        /// The base URL is stored on its own, and the url argument passes to the base class
        /// unchanged.
        /// </summary>
        public RequestData2(MethodType method, string baseUrl, string url, string body) : base(method, url, body)
        {
            BaseUrl = baseUrl;
        }
        public string BaseUrl { get;}
    }
}
