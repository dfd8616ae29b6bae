using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles
{
    /// <summary>
    /// The origin of a profile; the serializers default to Instance.
    /// </summary>
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public enum TraceConfigurationProfileType
    {
        Predefined, Instance, Global,

        // The names the profiles and their serializers use: a user's own profile is an instance profile, a predefined one
        // can't be changed.
        User = Instance,
        ReadOnly = Predefined,

        // The names of the profile menu bar and its profile view models (321): the entry that can't be renamed or removed
        // is a predefined one, a profile-less view model falls back to the serializers' default.
        ActiveTraceConfiguration = Predefined,
        AssemblyTraceConfiguration = Instance
    }
}
