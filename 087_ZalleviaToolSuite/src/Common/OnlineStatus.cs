/*
 * Maps a numeric or HttpStatusCode status onto OnlineStatusType by hundreds range, singling out a
 * few exact codes. Both overloads test the ranges in the same order, but only the HttpStatusCode
 * overload recognizes 3xx codes.
 */
using System.Net;

namespace Zallevia.ToolSuite.Common
{
    public static class OnlineStatus
    {
        /// <summary>
        /// Codes in 3xx, and any code outside 200-599 other than 901, fall through to UnknownError,
        /// so 302 yields UnknownError here.
        /// </summary>
        public static OnlineStatusType GetStatus(int status)
        {
            if (status >= 200 && status <= 299)
            {
                return OnlineStatusType.Ok;
            }
            // In 4xx, only 408 maps to TimeOut; 404, for example, gives NoDownloads.
            if (status >= 400 && status <= 499)
            {
                return status == 408
                    ? OnlineStatusType.TimeOut
                    : OnlineStatusType.NoDownloads;
            }
            if (status >= 500 && status <= 599)
            {
                return status == 503
                    ? OnlineStatusType.ServerNotAvailable
                    : OnlineStatusType.ServerError;
            }
            return status == 901
                ? OnlineStatusType.FileMismatch
                : OnlineStatusType.UnknownError;
        }

        /// <summary>
        /// The casts let codes with no named HttpStatusCode member, such as 599 and 901, be
        /// compared by their underlying integer value. Unlike the int overload, 301 here yields
        /// Redirected.
        /// </summary>
        public static OnlineStatusType GetStatus(HttpStatusCode status)
        {
            if (status >= HttpStatusCode.OK && status < HttpStatusCode.MultipleChoices)
            {
                return OnlineStatusType.Ok;
            }
            if (status >= HttpStatusCode.MultipleChoices && status < HttpStatusCode.BadRequest)
            {
                return OnlineStatusType.Redirected;
            }
            if (status >= HttpStatusCode.BadRequest && status < HttpStatusCode.InternalServerError)
            {
                return status == HttpStatusCode.RequestTimeout
                    ? OnlineStatusType.TimeOut
                    : OnlineStatusType.NoDownloads;
            }
            if (status >= HttpStatusCode.InternalServerError && status <= (HttpStatusCode) 599)
            {
                return status == HttpStatusCode.ServiceUnavailable
                    ? OnlineStatusType.ServerNotAvailable
                    : OnlineStatusType.ServerError;
            }

            return status == (HttpStatusCode) 901
                ? OnlineStatusType.FileMismatch
                : OnlineStatusType.UnknownError;
        }
    }
}
