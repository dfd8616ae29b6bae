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
    public interface ILicenseServiceWrapper
    {
        Func<bool, Task<string>> RefreshTokenHandler { get; }
        event EventHandler<Func<bool, Task<string>>> OnTokenHandlerChanged;
        List<LicenseItems> GetMatchingLicenseItems(TicketResult root, string cmactId, int firmCode, string cmContainer);
        Task<TicketResult> QueryLicensesOnlineAsync(CancellationToken ct);
        Task<TicketResult> QueryLicenseOnlineAsync(string ticketId, CancellationToken ct);
        Task ConfirmLicenseAsync(string ticketId, string base64RacFile, CancellationToken ct);
        Task<string> ActivateLicenseAsync(string base64RacFile, string ticketId, string licenseId, string firmCode, string containerType, string containerId, CancellationToken ct);
        Task<string> DeactivateLicenseAsync(string base64RacFile, string ticketId, string licenseId, string firmCode, string containerType, string containerId, CancellationToken ct);
        Task<string> QueryLicenseUpdateFileAgainAsync(string ticketId, string containerId, CancellationToken ct);
    }
}
