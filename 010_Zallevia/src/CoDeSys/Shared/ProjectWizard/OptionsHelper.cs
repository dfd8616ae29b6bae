using System;
using _3S.CoDeSys.Core;

namespace Zallevia.CoDeSys.Shared.ProjectWizard
{
    /// <summary>
    /// The project wizard's last choices (device, language, all versions), kept in the IDE's
    /// option storage so the next wizard starts with them.
    /// </summary>
    internal static class OptionsHelper
    {
        private const string OptionKey = "Zallevia.CoDeSys.Shared.ProjectWizard";

        public static string DeviceId
        {
            get { return SystemInstances.OptionStorage.GetValue(OptionKey, "DeviceId") as string; }
            set { SystemInstances.OptionStorage.SetValue(OptionKey, "DeviceId", value); }
        }

        public static int DeviceType
        {
            get { return (int?)SystemInstances.OptionStorage.GetValue(OptionKey, "DeviceType") ?? 0; }
            set { SystemInstances.OptionStorage.SetValue(OptionKey, "DeviceType", value); }
        }

        /// <summary>The implementation language last chosen (Guid.Empty: none yet).</summary>
        public static Guid ImplementationObjectFactory
        {
            get { return (Guid?)SystemInstances.OptionStorage.GetValue(OptionKey, "ImplementationObjectFactory") ?? Guid.Empty; }
            set { SystemInstances.OptionStorage.SetValue(OptionKey, "ImplementationObjectFactory", value); }
        }

        public static bool ShowAllVersions
        {
            get { return (bool?)SystemInstances.OptionStorage.GetValue(OptionKey, "ShowAllVersions") ?? false; }
            set { SystemInstances.OptionStorage.SetValue(OptionKey, "ShowAllVersions", value); }
        }
    }
}
