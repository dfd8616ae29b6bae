namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// A user profile shared by all instances of the plug-in (type <see cref="TraceConfigurationProfileType.Global"/>).
    /// </summary>
    public interface IGlobalTraceConfigurationProfile : IUserTraceConfigurationProfile
    {
    }
}
