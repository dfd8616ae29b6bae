using System;
using Zallevia.ToolSuite.Core.Licensing;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Services;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public interface IRscLicenseStatus
    {
        ObservableCollection<LicensingWorkflowStep> Steps { get; }
        LicenseItems License { get; }
        IDevice Device { get; }
        string Name { get; }
        RscLicenseStatus.StateEnum State { get; }
        bool IsActivating { get; set; }
        bool IsEnabled { get; set; }
        bool? ActivationResult { get; set; }
        void UpdateStatus(LicenseItems license, string ticketId = null, int? licenseId = null);
    }
}
