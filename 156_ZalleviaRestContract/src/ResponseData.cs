/*
 * Immutable response record pairing the content and status code with the request object it
 * answers.
 */
using Zallevia.Plugin.Contract.Annotations;
using System;

namespace Zallevia.Rest.Contract
{
    [Serializable]
    [IgnoreType]
    public class ResponseData
    {
        /// <summary>
        /// An omitted responseCode defaults to 200; the other arguments are stored as given, null
        /// included.
        /// </summary>
        public ResponseData(RequestData requestDataObject, string responseContent, ushort responseCode = 200)
        {
            RequestDataObject = requestDataObject;
            ResponseContent = responseContent;
            ResponseCode = responseCode;
        }
        public ushort ResponseCode { get; }
        public RequestData RequestDataObject { get; }
        public string ResponseContent { get; }
    }
}
