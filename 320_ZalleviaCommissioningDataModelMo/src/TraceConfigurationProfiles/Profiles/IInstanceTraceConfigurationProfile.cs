namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// A user profile kept with the plug-in instance (type <see cref="TraceConfigurationProfileType.Instance"/>).
    /// </summary>
    public interface IInstanceTraceConfigurationProfile : IUserTraceConfigurationProfile
    {
    }
}
