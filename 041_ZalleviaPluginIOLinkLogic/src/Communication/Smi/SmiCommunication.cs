/*
 * Base class that sends SMI request frames over a TCP connection adapter it obtains lazily, and
 * refreshes the result objects that wrap those frames. Derived classes build one
 * SmiCommunicationResult per request and pass it to SendReceiveAsync, or pass a list to
 * SendReceiveMultiAsync. Each of those methods logs the outgoing frames and runs the connection
 * call inside a wrapper that logs and swallows cancellation. It then checks the token again, calls
 * Update on every result and logs any response frames. GetLogString turns a frame into readable
 * lines for those debug logs.
 */
using Zallevia.Common.Contract;
using Zallevia.Plugin.IOLink.Logic.Helper;
using Zallevia.Smi.ContractAdapter;
using Zallevia.Smi.Frame;
using Zallevia.ToolSuite.SDK;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ChannelInt8 = System.Byte;
using ChannelInt16 = System.Int16;
using ChannelInt32 = System.Int32;
using ChannelInt64 = System.Int64;
using ChannelInt8Unsigned = System.Byte;
using ChannelInt16Unsigned = System.UInt16;
using ChannelInt32Unsigned = System.UInt32;
using ChannelInt64Unsigned = System.UInt64;
using UnicodeStringLengthType = System.Byte;

namespace Zallevia.Plugin.IOLink.Logic.Communication.Smi
{
    public class SmiCommunication
    {
        /// <summary>
        /// Factory called when SmiTcpConnection is accessed; its value is cached in
        /// _smiTcpConnection once it is non-null.
        /// </summary>
        private readonly Func<SmiTcpConnectionAdapter> _getSmiTcpConnection;
        private SmiTcpConnectionAdapter _smiTcpConnection;

        /// <summary>
        /// May be null, in which case Logger stays null and every log call in this class is skipped
        /// through the null-conditional operator.
        /// </summary>
        private readonly Func<ILog> _getLogger;
        private ILog _logger;

        public SmiCommunication(Func<SmiTcpConnectionAdapter> smiTcpConnection, Func<ILog> getLogger)
        {
            // Only the connection factory is required; the logger factory may be null.
            _getSmiTcpConnection =
                smiTcpConnection ?? throw new ArgumentNullException(nameof(smiTcpConnection));
            _getLogger = getLogger;
        }

        protected ILog Logger
        {
            get
            {
                if (_logger == null && _getLogger != null)
                {
                    _logger = _getLogger();
                }

                return _logger;
            }
        }
        private SmiTcpConnectionAdapter SmiTcpConnection
        {
            get
            {
                // While the factory keeps returning null, it is invoked again on every access, so
                // a missing connection is retried rather than cached.
                if (_smiTcpConnection == null)
                {
                    _smiTcpConnection = _getSmiTcpConnection();
                }

                return _smiTcpConnection;
            }
        }

        /// <summary>
        /// Sends one request and waits for its response, which is filled into
        /// requestResult.SmiRequestResponse. Throws InvalidOperationException when no connection
        /// can be obtained.
        /// </summary>
        protected async Task SendReceiveAsync(SmiCommunicationResult requestResult, CancellationToken ct = default)
        {
            // A token canceled before sending throws at once, without the connection being
            // touched.
            ct.ThrowIfCancellationRequested();
            if (SmiTcpConnection == null)
            {
                string message = $"SmiTcpConnection is missing. Failed to send request.";
                Logger?.Error(message);
                throw new InvalidOperationException(message);
            }

            Logger?.Debug(GetLogString(requestResult.SmiRequestResponse.Request));

            // A cancellation raised inside the send is logged and swallowed by the wrapper; other
            // exceptions are logged and rethrown.
            await ExecuteWithHandledOperationCanceledExceptionsAsync(
                async () =>
                {
                    await SmiTcpConnection.SendReceiveAsync(requestResult.SmiRequestResponse, ct);
                });

            // Turns a swallowed cancellation back into OperationCanceledException when it came
            // from ct. If ct was not canceled, processing continues to Update with whatever
            // response state exists.
            ct.ThrowIfCancellationRequested();
            // Update must run after the exchange so that Successful and Message reflect the
            // response now held in SmiRequestResponse.
            requestResult.Update();

            // The response frame is logged only when one arrived.
            if (requestResult.SmiRequestResponse.Result.Data != null)
            {
                Logger?.Debug(GetLogString(requestResult.SmiRequestResponse.Result.Data));
            }
        }

        /// <summary>
        /// Same flow as SendReceiveAsync, but all requests go to the connection in a single
        /// SendReceiveMultiAsync call, in list order, and each result is updated afterward.
        /// </summary>
        protected async Task SendReceiveMultiAsync(
            IReadOnlyList<SmiCommunicationResult> requestResults,
            CancellationToken ct = default)
        {
            ct.ThrowIfCancellationRequested();

            if (SmiTcpConnection == null)
            {
                string message = $"SmiTcpConnection is missing. Failed to send requests.";
                Logger?.Error(message);
                throw new InvalidOperationException(message);
            }

            Logger?.Debug($"Sending multiple SMI requests ...");
            // All request descriptions are joined into one debug entry, one block per request.
            StringBuilder logString = new StringBuilder();
            foreach (var requestResult in requestResults)
            {
                logString.AppendLine(GetLogString(requestResult.SmiRequestResponse.Request));
            }
            Logger?.Debug(logString.ToString());

            await ExecuteWithHandledOperationCanceledExceptionsAsync(
                async () =>
                {
                    // The connection receives the SmiRequestResponse of each result, and the loop
                    // below reads the responses back through the same results.
                    await SmiTcpConnection.SendReceiveMultiAsync(
                        requestResults.Select(x => x.SmiRequestResponse).ToArray(), ct);
                });
            ct.ThrowIfCancellationRequested();

            // The builder is reused for the response log; results without a response frame add no
            // line.
            logString.Clear();
            foreach (var requestResult in requestResults)
            {
                requestResult.Update();
                if (requestResult.SmiRequestResponse.Result.Data != null)
                {
                    logString.AppendLine(GetLogString(requestResult.SmiRequestResponse.Result.Data));
                }
            }

            Logger?.Debug(logString.ToString());
        }

        /// <summary>
        /// Builds a multi-line description: the device address and service, then details picked by
        /// the runtime payload type. A payload type matched by no case gets only the first two
        /// lines.
        /// </summary>
        private string GetLogString(SmiFrame frame)
        {
            StringBuilder logString = new StringBuilder();

            logString.AppendLine($"Device Address: {frame.DeviceAddress.GetLogString()}");
            logString.AppendLine($"Service: {frame.Payload.Service}");

            SmiPayload payload = frame.Payload;
            try
            {
                // Cases are tried from top to bottom and the first match wins, so a payload type
                // must be listed before any type it derives from.
                switch (payload)
                {
                    case SmiReqResPayload reqRes:
                    {
                        logString.AppendLine($"Variable Address: {reqRes.Address}");
                        // Request payloads stop after the address; only response payloads report
                        // an outcome.
                        if (reqRes is SmiResPayload resPayload)
                        {
                            if (!resPayload.Successful)
                            {
                                // The result value is printed as four hex digits; for example, a
                                // value of 255 appears as 0x00FF.
                                logString.AppendLine($"ERROR 0x{resPayload.Result.Value:X4} ({resPayload.Result.Type})");
                            }
                            else
                            {
                                // Switching on payload again picks out read responses so that
                                // their data length is logged; every other successful response is
                                // logged as SUCCESS.
                                switch (payload)
                                {
                                    case SmiReadResPayload readResPayload:
                                        if (readResPayload.HasData)
                                        {
                                            logString.AppendLine($"Read response returned {readResPayload.Data.Length} byte");
                                        }
                                        else
                                        {
                                            logString.AppendLine("Read response returned no data byte");
                                        }
                                        break;
                                    default:
                                        logString.AppendLine("SUCCESS");
                                        break;
                                }
                            }
                        }
                        break;
                    }

                    case SmiStateChangedValidationErrorPayload StateChangedValidationErrorPayload:
                        logString.AppendLine($"'{StateChangedValidationErrorPayload.NewState}'; " +
                                             $"PQI '{StateChangedValidationErrorPayload.PQI}'; " +
                                             $"Vendor 0x{StateChangedValidationErrorPayload.VendorId:X4}; " +
                                             $"Device 0x{StateChangedValidationErrorPayload.DeviceId:X8}; " +
                                             $"Port Event '{StateChangedValidationErrorPayload.PortEvent}'");
                        break;

                    case SmiStateChangedOperatePayload stateChangedOperatePayload:
                        logString.AppendLine($"'{stateChangedOperatePayload.NewState}'; " +
                                             $"PQI '{stateChangedOperatePayload.PQI}'; " +
                                             $"Vendor 0x{stateChangedOperatePayload.VendorId:X4}; " +
                                             $"Device 0x{stateChangedOperatePayload.DeviceId:X8}");
                        break;

                    case SmiStateChangedPortErrorPayload stateChangedPortErrorPayload:
                        logString.AppendLine($"'{stateChangedPortErrorPayload.NewState}'; " +
                                             $"PQI '{stateChangedPortErrorPayload.PQI}'; " +
                                             $"Port Event '{stateChangedPortErrorPayload.PortEvent}'");
                        break;

                    case SmiStateChangedPayload stateChangedPayload:
                        logString.AppendLine($"'{stateChangedPayload.NewState}'; " +
                                             $"PQI '{stateChangedPayload.PQI}'");
                        break;

                    case SmiEventPayload evenPayload:
                        logString.AppendLine($"EventCode 0x{evenPayload.EventCode:X4}; " +
                                             $"EventQualifier 0x{evenPayload.EventQualifier:X2}");
                        break;

                    case SmiGenericPayload genericPayload:
                        logString.AppendLine($"Generic Data ({genericPayload.Data.Length} bytes)");
                        break;
                }
            }
            catch
            {
                // Any exception while formatting the details, such as a null data array, falls
                // back to the raw payload length. Lines already appended stay in the output.
                byte[] payloadBytes = payload.ToByteArray();
                logString.AppendLine($"Unknown Data ({payloadBytes.Length} bytes)");
            }
            return logString.ToString();
        }

        /// <summary>
        /// Awaits toExecute and logs with the calling method's name, which CallerMemberName
        /// supplies. Exceptions that IsOperationCanceledException recognizes are logged at info
        /// level and end the call normally. Any other exception is logged with its details and
        /// rethrown unchanged by throw.
        /// </summary>
        private async Task ExecuteWithHandledOperationCanceledExceptionsAsync(
            Func<Task> toExecute,
            [CallerMemberName] string caller = null)
        {
            try
            {
                await toExecute();
            }
            catch (Exception e)
            {
                if (e.IsOperationCanceledException())
                {
                    Logger?.Info("Call canceled: " + caller);
                    return;
                }

                Logger?.Error(
                    $"Exception during call to: {caller}\n" +
                    $"{e}");

                throw;
            }
        }
    }
}
