/*
 * Maps a 16-bit ENGT status code to a fixed name for logging or display, with its own name for
 * each code from 0 through 15; the helper keeps no state and has no side effects.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engt.Contract;
using Zallevia.Engt.LibEngtWrapper;

namespace Zallevia.Engp.Engt.Helper
{
    internal static class EngtStatusCodeHelper
    {
        /// <summary>
        /// A plain switch lookup that returns a constant string, so the same code always gives the
        /// same text and the method never throws.
        /// </summary>
        public static string GetEngtStatusCodeString(ushort statusCode)
        {
            switch (statusCode)
            {
                // Zero maps to "Reserved" and not to a success name, so this text alone does not
                // show whether a call succeeded.
                case 0:
                    return "Reserved";
                case 1:
                    return "UnknownError";
                case 2:
                    return "UnknownHop";
                    case 3:
                        return "HopUnreachable";
                        case 4:
                            return "MalformedRequest";
                        case 5:
                            return "RequestSizeOverrun";
                        case 6:
                            return "SessionIdMismatch";
                            case 7:
                                return "RequestTimeout";
                            case 8:
                                return "ResponseTimeout";
                        case 9:
                            return "SubscriptionTimeout";
                        case 10:
                            return "UnknownPayload";
                    case 11:
                        return "ServiceBusy";
                    case 12:
                        return "UnsupportedEngtVersion";                                                
                        case 13:
                            return "UnsupportedPayloadProtocolVersion";
                    case 14:
                            return "ServiceShuttingDown";
                case 15:
                    return "InternalTechError";
                // Any value above 15, such as 16 or 65535, lands here and gets a generic text
                // instead of an exception, so logging an unexpected code cannot fail here.
                default:
                    return "ENGT status code not handled yet";
            }
        }

    }
}
