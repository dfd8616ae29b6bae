/*
 * Builds the responses that REST handlers send back, each pairing the request it answers with a
 * text body and a numeric status code. Static factory methods fill a private error payload with a
 * code and a fixed message, optionally followed by extra detail after ": ". They serialise that
 * payload to indented JSON through SerialisationHelper and pass the same code on as the response
 * code. The constructor turns a 200 with null or empty content into 204. Error codes come from
 * RestHandlerErrorCode or from System.Net.HttpStatusCode.
 */
using System;
using Zallevia.Plugin.IOLink.RestUI.RestRequestHandlers.Helpers;
using Newtonsoft.Json;

namespace Zallevia.Plugin.IOLink.RestUI.RestHandler
{
    public class ResponseObject
    {
        // The plain HTTP codes the handlers answer with (as "(int)ResponseObject.HttpStatusCode.Ok").
        public enum HttpStatusCode
        {
            /// <summary>
            /// This equals the constructor's default responseCode, and 200 is the only value the
            /// constructor rewrites when the content is empty.
            /// </summary>
            Ok = 200
        }

        /// <summary>
        /// Joins the fixed message and the extra detail, so "Parameters are incorrect" plus "port
        /// 3" becomes "Parameters are incorrect: port 3".
        /// </summary>
        public const string AdditionalInfoSplit = ": ";

        /// <summary>
        /// JSON body of every error response built here, holding a numeric code, a human-readable
        /// message and optionally an exception.
        /// </summary>
        private class ErrorResponseContent
        {
            /// <summary>
            /// The exception defaults to null, so factories that pass only a code and message
            /// produce a body without an Exception key.
            /// </summary>
            public ErrorResponseContent(ushort code, string message, Exception exception = null)
            {
                Code = code;
                Message = message;
                Exception = exception;
            }

            [JsonProperty(NullValueHandling = NullValueHandling.Include)]
            public ushort Code { get; }

            [JsonProperty(NullValueHandling = NullValueHandling.Include)]
            public string Message { get; }

            /// <summary>
            /// Ignore drops the key when the value is null, so only the exception overload of
            /// GetCommandResultExecutionErrorResponseObject can put an Exception entry into the
            /// body.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public Exception Exception { get; }
        }

        /// <summary>
        /// responseCode defaults to 200. For example, (req, "") and (req, null) both give 204,
        /// (req, "{}") keeps 200, and (req, "", 404) keeps 404.
        /// </summary>
        public ResponseObject(RequestObject requestObject, string responseContent, ushort responseCode = 200)
        {
            RequestObject = requestObject;
            ResponseContent = responseContent;

            // Only an exact 200 is rewritten. An empty body with any other code keeps that code
            // unchanged.
            if ((responseCode == 200) && string.IsNullOrEmpty(responseContent))
            {
                /* By definition, 204 (No Content) shall have no payload body. */
                ResponseCode = 204;
            }
            else
            {
                ResponseCode = responseCode;
            }
        }

        /// <summary>
        /// Fixed at construction. Factory responses carry either a RestHandlerErrorCode value cast
        /// to ushort or a standard HTTP status.
        /// </summary>
        public ushort ResponseCode { get; }

        public RequestObject RequestObject { get; }

        /// <summary>
        /// This is the only property with a setter, and nothing in this class reads or writes it.
        /// </summary>
        public string ResponseContentPrefix { get; set; }

        /// <summary>
        /// Stored exactly as passed in. Every factory here passes the indented JSON of an
        /// ErrorResponseContent.
        /// </summary>
        public string ResponseContent { get; }

        /// <summary>
        /// Base form of the command-execution error, with the fixed message and no detail. The
        /// other two overloads fall back to it when their extra argument is null.
        /// </summary>
        public static ResponseObject GetCommandResultExecutionErrorResponseObject(RequestObject request)
        {
            // The enum value serves both as the JSON Code and as ResponseCode, so this response's
            // status is whatever number RestHandlerErrorCode defines rather than a System.Net
            // status.
            var code = (ushort) RestHandlerErrorCode.CommandResultExecutionError;
            var message = "Command did not execute valid";

            var errorResponseContent = new ErrorResponseContent(code, message);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
        }

        /// <summary>
        /// A null exception gives exactly the base overload's response. Otherwise the exception
        /// object is serialised into the body beside the code and message.
        /// </summary>
        public static ResponseObject GetCommandResultExecutionErrorResponseObject(RequestObject request,
            Exception exception)
        {
            var code = (ushort) RestHandlerErrorCode.CommandResultExecutionError;
            var message = "Command did not execute valid";

            if (exception == null)
            {
                return GetCommandResultExecutionErrorResponseObject(request);
            }

            var errorResponseContent = new ErrorResponseContent(code, message, exception);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
        }

        /// <summary>
        /// Only null falls back to the base overload. An empty string is still appended, giving
        /// "Command did not execute valid: " with a trailing separator.
        /// </summary>
        public static ResponseObject GetCommandResultExecutionErrorResponseObject(RequestObject request,
            string additionalInfo)
        {
            var code = (ushort) RestHandlerErrorCode.CommandResultExecutionError;
            var message = "Command did not execute valid";

            if (additionalInfo == null)
            {
                return GetCommandResultExecutionErrorResponseObject(request);
            }

            var errorResponseContent = new ErrorResponseContent(code, message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
        }

        /// <summary>
        /// Has no detail variant, so the body always carries just the code and "Parameters are
        /// missing".
        /// </summary>
        public static ResponseObject GetCommandNoParametersErrorResponseObject(RequestObject request)
        {
            var code = (ushort) RestHandlerErrorCode.CommandNoParameters;
            var message = "Parameters are missing";

            var errorResponseContent = new ErrorResponseContent(code, message);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
        }

        /// <summary>
        /// Uses the pattern shared by the factories below: null detail sends the message alone, and
        /// any other value, including "", is appended after AdditionalInfoSplit.
        /// </summary>
        public static ResponseObject GetCommandIncorrectParametersErrorResponseObject(RequestObject request,
            string additionalInfo = null)
        {
            var code = (ushort) RestHandlerErrorCode.CommandIncorrectParameters;
            var message = "Parameters are incorrect";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo =
                new ErrorResponseContent(code, message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }

        /// <summary>
        /// Reports that a result could not be turned into a response body. It follows the same
        /// null-versus-appended detail rule, using a RestHandlerErrorCode value as the status.
        /// </summary>
        public static ResponseObject GetResponseNotAbleToFormatErrorResponseObject(RequestObject request,
            string additionalInfo = null)
        {
            var code = (ushort) RestHandlerErrorCode.ResponseNotAbleToFormat;
            var message = "Response not able to format";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo =
                new ErrorResponseContent(code, message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }

        /// <summary>
        /// Reports a parameter that is present but holds an invalid value, as distinct from missing
        /// or incorrect parameters, which have their own codes above.
        /// </summary>
        public static ResponseObject GetCommandParameterValueIncorrectErrorResponseObject(RequestObject request,
            string additionalInfo = null)
        {
            var code = (ushort) RestHandlerErrorCode.CommandParameterValueIncorrect;
            var message = "Parameter value not valid";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo =
                new ErrorResponseContent(code, message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }

        /// <summary>
        /// Reports a device method the plug-in cannot handle. Detail such as a method name ends up
        /// after ": " in the message.
        /// </summary>
        public static ResponseObject GetPlugInIncompatibleDeviceMethodErrorResponseObject(RequestObject request,
            string additionalInfo = null)
        {
            var code = (ushort) RestHandlerErrorCode.PlugInIncompatibleDeviceMethod;
            var message = "Plug-in incompatible device method";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo =
                new ErrorResponseContent(code, message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }

        /// <summary>
        /// Takes no detail argument, so callers cannot add which device was unreachable.
        /// </summary>
        public static ResponseObject GetNotConnectedToDeviceResponseObject(RequestObject request)
        {
            var code = (ushort) RestHandlerErrorCode.NotConnectedToDevice;
            var message = "Not connected to device";

            var errorResponseContent = new ErrorResponseContent(code, message);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
        }

        /// <summary>
        /// Unlike the factories above, this uses the standard HTTP 500 from System.Net, so both the
        /// JSON Code and ResponseCode are 500.
        /// </summary>
        public static ResponseObject GetCommandCanNotExecuteInternalErrorResponseObject(RequestObject request,
            string additionalInfo = null)
        {
            // The enum value is cast to ushort, so the code in the body and the response status
            // share the same number.
            var code = (ushort) System.Net.HttpStatusCode.InternalServerError;
            var message = "Internal error";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo =
                new ErrorResponseContent(code, message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }

        /// <summary>
        /// Sends HTTP 403. With detail "read only" the message becomes "Forbidden: read only".
        /// </summary>
        public static ResponseObject GetForbiddenErrorResponseObject(RequestObject request, string additionalInfo = null)
        {
            var code = (ushort) System.Net.HttpStatusCode.Forbidden;
            var message = "Forbidden";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo = new ErrorResponseContent(code,
                message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }

        /// <summary>
        /// Sends HTTP 401, and any non-null detail is appended to "Unauthorized" in the same way.
        /// </summary>
        public static ResponseObject GetUnauthorizedErrorResponseObject(RequestObject request,
            string additionalInfo = null)
        {
            var code = (ushort) System.Net.HttpStatusCode.Unauthorized;
            var message = "Unauthorized";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo = new ErrorResponseContent(code,
                message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }

        /// <summary>
        /// Sends HTTP 404. The message is "NotFound" without a space, and clients comparing message
        /// text see exactly that string.
        /// </summary>
        public static ResponseObject GetNotFoundErrorResponseObject(RequestObject request,
            string additionalInfo = null)
        {
            var code = (ushort) System.Net.HttpStatusCode.NotFound;
            var message = "NotFound";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo = new ErrorResponseContent(code,
                message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }

        /// <summary>
        /// Sends HTTP 400 with the message "BadRequest". A null detail leaves it bare, and anything
        /// else follows after ": ".
        /// </summary>
        public static ResponseObject GetBadRequestErrorResponseObject(RequestObject request,
            string additionalInfo = null)
        {
            var code = (ushort) System.Net.HttpStatusCode.BadRequest;
            var message = "BadRequest";

            if (additionalInfo == null)
            {
                var errorResponseContent = new ErrorResponseContent(code, message);
                return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContent, Formatting.Indented), code);
            }

            var errorResponseContentWithAdditionalInfo = new ErrorResponseContent(code,
                message + AdditionalInfoSplit + additionalInfo);
            return new ResponseObject(request, SerialisationHelper.Serialise(errorResponseContentWithAdditionalInfo, Formatting.Indented),
                code);
        }
    }
}
