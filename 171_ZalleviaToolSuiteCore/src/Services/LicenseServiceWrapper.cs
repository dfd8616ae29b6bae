/*
 * Calls a remote license service to query tickets and to confirm, activate, deactivate or re-fetch
 * licenses, turning its responses into results or exceptions. Every public call goes through
 * GetWibuDetailsAndWrapWithExceptionHandling, which first loads an API key and base URL from the
 * telemetry manager into the shared _licenseService and then runs the call. The Validate methods
 * throw LicenseServiceException on any non-success return code. The wrapper logs that exception
 * and rethrows it as a plain Exception with a localized message. The token refresh handler arrives
 * only through a mediator message, and QueryLicensesOnlineAsync depends on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.LicenseLibrary;
using Zallevia.ToolSuite.SDK.Messenger;
using log4net;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Services
{
    public class LicenseServiceWrapper : ILicenseServiceWrapper
    {
        protected static readonly ILog Log = LogManager.GetLogger("LicenseServiceWrapper");
        private readonly ILicenseService _licenseService;

        /// <summary>
        /// Return codes are compared as exact strings, so case and padding must match what the
        /// service sends.
        /// </summary>
        private const string SuccessCode = "0x00000000";
        private const string NoOpenTransactionCode = "0x18060021";
        private const string InvalidTicketId = "0x18060016";
        private readonly ITelemetryManager _telemetryManager;

        /// <summary>
        /// Set only by TokenHandlerChanged and null until that message arrives.
        /// </summary>
        public Func<bool, Task<string>> RefreshTokenHandler { get; private set; }
        public event EventHandler<Func<bool, Task<string>>> OnTokenHandlerChanged;

        public LicenseServiceWrapper(IMediator mediator, ILicenseService licenseService, ITelemetryManager telemetryManager)
        {
            // Registration lets the mediator deliver the TokenHandlerChanged message to this
            // instance.
            mediator.Register(this);
            _licenseService = licenseService;
            _telemetryManager = telemetryManager;
        }

        /// <summary>
        /// Stores the handler first, then raises OnTokenHandlerChanged, so subscribers reading
        /// RefreshTokenHandler already see the new value.
        /// </summary>
        [MediatorMessageSink("TokenHandlerChanged")]
        protected void TokenHandlerChanged(Func<bool, Task<string>> refreshTokenHandler)
        {
            RefreshTokenHandler = refreshTokenHandler;
            OnTokenHandlerChanged?.Invoke(this, refreshTokenHandler);
        }

        /// <summary>
        /// Flattens every ticket's licenses into (ticket, license) pairs. It keeps a pair when one
        /// of the license's container type ids matches a container type with the given cmactId and
        /// firmCode, and the license's container is empty or equals cmContainer. Pairs are grouped
        /// per item, and each group maps ticket id to its entries. Example: ticket T1 with license
        /// A and ticket T2 with license B, both for item X, give one LicenseItems for X with
        /// Tickets {T1: [A], T2: [B]}.
        /// </summary>
        public List<LicenseItems> GetMatchingLicenseItems(TicketResult root, string cmactId, int firmCode, string cmContainer)
        {
            return root.Tickets
                .SelectMany(
                    ticket => ticket.Licenses,
                    (ticket, license) => new { ticket, license })
                .Where(x =>
                    x.license.CmContainerTypeIds.Any(id => root.CmContainerTypes.Any(ct => ct.Id == id && ct.CmActId == cmactId && ct.FirmCode == firmCode)) &&
                    (string.IsNullOrEmpty(x.license.CmContainer) || x.license.CmContainer == cmContainer))
                .GroupBy(x => new { x.license.ItemId, x.license.Name, cmactId, firmCode })
                .Select(group => new LicenseItems
                {
                    ContainerName = root.CmContainerTypes.FirstOrDefault(c => c.CmActId == group.Key.cmactId && c.FirmCode == group.Key.firmCode)?.Name,
                    ContainerId = cmContainer,
                    ItemId = group.Key.ItemId,
                    Name = group.Key.Name,
                    CmactId = group.Key.cmactId,
                    FirmCode = group.Key.firmCode,
                    Tickets = group.GroupBy(x => x.ticket.Id)
                        .ToDictionary(
                            g => g.Key,
                            g => g.Select(x => new TicketLicenseEntry
                            {
                                LicenseId = x.license.Id,
                                ActionMask = (ActionMask)x.license.ActionMask,
                                ActivationTime = x.license.ActivationDate != null ? DateTimeOffset.FromUnixTimeSeconds(x.license.ActivationDate.Value).UtcDateTime : DateTime.MinValue,
                                ExpirationDate = x.license.ExpirationDate != null ? DateTimeOffset.FromUnixTimeSeconds(x.license.ExpirationDate.Value).UtcDateTime : DateTime.MaxValue
                            }).ToList()
                        )
                }).ToList();
        }

        /// <summary>
        /// Invoking RefreshTokenHandler while it is still null throws. The wrapper catches that and
        /// reports the service as not available.
        /// </summary>
        public async Task<TicketResult> QueryLicensesOnlineAsync(CancellationToken ct)
        {
            return await GetWibuDetailsAndWrapWithExceptionHandling(async () =>
            {
                // The tickets of the signed-in customer (the literal 1 the call always named), with the sign-in token.
                var response = await _licenseService.GetCustomerInformationAsync("1", await RefreshTokenHandler(false), ct);
                return ValidateTicketResponse(response);
            }, "query licenses");
        }

        public async Task<TicketResult> QueryLicenseOnlineAsync(string ticketId, CancellationToken ct)
        {
            return await GetWibuDetailsAndWrapWithExceptionHandling(async () =>
            {
                var response = await _licenseService.GetTicketInformationAsync(ticketId, ct);
                return ValidateTicketResponse(response);
            }, $"query licenses for ticket {ticketId}");
        }

        public async Task ConfirmLicenseAsync(string ticketId, string base64RacFile, CancellationToken ct)
        {
            await GetWibuDetailsAndWrapWithExceptionHandling(async () =>
            {
                var response = await _licenseService.ConfirmLicenseAsync(ticketId, base64RacFile, ct);

                // Success requires a non-null LicenseConfirmResponse whose ReturnMessage code
                // equals SuccessCode. Any other shape, including null parts, is treated as a
                // failure.
                if (response.LicenseConfirmResponse is not { ReturnMessage.ReturnCode: SuccessCode })
                {
                    // Prefers the service's own return message and falls back to the generic
                    // Result code and message when that body is missing.
                    var reasonCode = response.LicenseConfirmResponse?.ReturnMessage?.ReturnCode
                                     ?? response.Result?.Code;
                    var errorMessage = response.LicenseConfirmResponse?.ReturnMessage?.ErrorText ??
                                       response.Result?.Message;
                    throw new LicenseServiceException(
                        $"Could not confirm license for ticket '{ticketId}'. Reason Code : {reasonCode} Message : {errorMessage}",
                        reasonCode);
                }

                // The generic wrapper needs a result value; this bool is discarded.
                return true;
            }, $"confirm license for ticket '{ticketId}'");
        }

        public async Task<string> ActivateLicenseAsync(string base64RacFile, string ticketId,
            string licenseId, string firmCode, string containerType, string containerId,
            CancellationToken ct)
        {
            // The same text appears in the thrown exception message and in the wrapper's log line.
            var action = $"activate license with id '{licenseId}' for ticket '{ticketId}'";
            return await GetWibuDetailsAndWrapWithExceptionHandling(async () =>
            {
                var response = await _licenseService.ActivateLicenseAsync(
                    licenseId, ticketId, firmCode, containerType,
                    containerId, base64RacFile, ct);

                return ValidateLicenseResponse(response, action);
            }, action);
        }

        public async Task<string> DeactivateLicenseAsync(string base64RacFile, string ticketId,
            string licenseId, string firmCode, string containerType, string containerId, CancellationToken ct)
        {
            var action = $"deactivate license with id '{licenseId}' for ticket '{ticketId}'";
            return await GetWibuDetailsAndWrapWithExceptionHandling(async () =>
            {
                var response = await _licenseService.DeactivateLicenseAsync(
                    licenseId, ticketId, firmCode, containerType,
                    containerId, base64RacFile, ct);

                return ValidateLicenseResponse(response, action);
            }, action);
        }

        public async Task<string> QueryLicenseUpdateFileAgainAsync(string ticketId, string containerId,
            CancellationToken ct)
        {
            var action = $"query license update file for ticker '{ticketId}' again";
            return await GetWibuDetailsAndWrapWithExceptionHandling(async () =>
            {
                var response = await _licenseService.GetLicenseAgainAsync(ticketId, containerId, ct);

                // Here NoOpenTransactionCode also counts as success, so the returned content may
                // be null.
                return ValidateLicenseResponse(response, action, allowNoOpenTransactionCode: true);
            }, action);
        }

        private string ValidateLicenseResponse(LicenseRoot response, string action,
            bool allowNoOpenTransactionCode = false)
        {
            // Throws unless the code is SuccessCode, or NoOpenTransactionCode when
            // allowNoOpenTransactionCode is true. Example: code 0x18060021 makes
            // ActivateLicenseAsync throw, but QueryLicenseUpdateFileAgainAsync returns the
            // content.
            if (response.LicenseResponse is not { ReturnMessage.ReturnCode: SuccessCode } &&
                (!allowNoOpenTransactionCode ||
                 response.LicenseResponse is not { ReturnMessage.ReturnCode: NoOpenTransactionCode }))
            {
                var reasonCode = response.LicenseResponse?.ReturnMessage?.ReturnCode
                                 ?? response.Result?.Code;
                var errorMessage = response.LicenseResponse?.ReturnMessage?.ErrorText ?? response.Result?.Message;
                throw new LicenseServiceException(
                    $"Could not {action}. Reason Code : {reasonCode} Message : {errorMessage}",
                    reasonCode);
            }

            // Gives null when the response has no Result or no content.
            return response.LicenseResponse?.Result?.Content;
        }

        private TicketResult ValidateTicketResponse(TicketRoot response)
        {
            if (response.TicketResponse is not { ReturnMessage.ReturnCode: SuccessCode })
            {
                var reasonCode = response.TicketResponse?.ReturnMessage?.ReturnCode ?? response.Result?.Code;
                var errorMessage = response.TicketResponse?.ReturnMessage?.ErrorText ?? response.Result?.Message;

                throw new LicenseServiceException(
                    $"Could not query tickets. Reason Code : {reasonCode} Message : {errorMessage}", reasonCode);
            }

            // TicketResponse is non-null here because the pattern above required it.
            return response.TicketResponse.Result;
        }

        /// <summary>
        /// The order matters. The key and URL are set on the shared service before func runs, so
        /// each call uses freshly fetched telemetry details. Failures while fetching them land in
        /// the same catch blocks as failures of func.
        /// </summary>
        private async Task<T> GetWibuDetailsAndWrapWithExceptionHandling<T>(Func<Task<T>> func, string action)
        {
            try
            {
                var apiDetails = await _telemetryManager.GetWibuDetailsAsync();
                _licenseService.ApiKey = apiDetails.Key;
                _licenseService.BaseUrl = apiDetails.Url;
                return await func();
            }
            catch (LicenseServiceException e)
            {
                Log.Error($"Error in LicenseServiceWrapper while trying to {action}", e);
                // Only the invalid-ticket code gets its own message; every other service code maps
                // to the not-available message. In both cases the original exception is kept as
                // InnerException.
                if (e.ReturnCode == InvalidTicketId)
                {
                    throw new Exception(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_LicenseServiceInvalidTicketId, e);
                }

                throw new Exception(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_LicenseServiceNotAvailable, e);
            }
            catch (Exception e)
            {
                Log.Error($"Error in LicenseServiceWrapper while trying to {action}", e);
                throw new Exception(Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_LicenseServiceNotAvailable, e);
            }
        }
    }
}
