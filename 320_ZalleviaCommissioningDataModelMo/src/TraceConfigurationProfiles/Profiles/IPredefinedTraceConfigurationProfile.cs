namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// A profile the plug-in brings along, which the user can't change (type <see cref="TraceConfigurationProfileType.Predefined"/>).
    /// </summary>
    public interface IPredefinedTraceConfigurationProfile : ITraceConfigurationProfile
    {
    }
}
