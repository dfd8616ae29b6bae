/*
 * Extension methods that turn device identifications and availability conclusions into display
 * text for workflow messages.
 */
using System;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.Core.Properties;

namespace Zallevia.ToolSuite.Core.Workflows
{
    public static class FormattingExtensions
    {
        public static string ToDisplayString(this DeviceIdentification di)
        {
            // The version part is dropped when the version is null, empty or whitespace. For
            // example, type "X" with id 5 gives "X (5)", and with version "1.2" it gives "X (5,
            // 1.2)".
            if (string.IsNullOrWhiteSpace(di.Version))
            {
                return $"{di.Type} ({di.Id})";
            }
            return $"{di.Type} ({di.Id}, {di.Version})";
        }

        public static string ToDisplayString(this AvailabilityResult.AvailabilityConclusion conclusion)
        {
            // Success maps to the literal "Ok" and the other known conclusions map to localized
            // resources. Any value not listed falls through to the unknown-error text.
            switch (conclusion)
            {
                case AvailabilityResult.AvailabilityConclusion.NotReachable:
                    return Resources.SuiteCore_HostNotReachable;
                case AvailabilityResult.AvailabilityConclusion.Error:
                    return Resources.SuiteCore_ServerError;
                case AvailabilityResult.AvailabilityConclusion.Success:
                    return "Ok";
                case AvailabilityResult.AvailabilityConclusion.ClientTimeout:
                    return Resources.SuiteCore_ClientTimeout;
                case AvailabilityResult.AvailabilityConclusion.ServerTimeout:
                    return Resources.SuiteCore_ServerTimeout;
                default:
                    return Resources.SuiteCore_UnknownError;
            }
        }
    }
}
