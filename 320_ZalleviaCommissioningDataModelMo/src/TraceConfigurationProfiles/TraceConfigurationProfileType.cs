using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles
{
    /// <summary>
    /// The origin of a profile; the serializers default to Instance.
    /// </summary>
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public enum TraceConfigurationProfileType
    {
        Predefined, Instance, Global
    }
}
