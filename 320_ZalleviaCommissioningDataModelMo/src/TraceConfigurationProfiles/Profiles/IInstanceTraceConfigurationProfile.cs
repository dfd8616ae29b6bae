namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// A user profile kept with the plug-in instance (type <see cref="TraceConfigurationProfileType.Instance"/>).
    /// </summary>
    // Declared nowhere in the checkout; written from its implementer and callers in the data model modules.
    public interface IInstanceTraceConfigurationProfile : IUserTraceConfigurationProfile
    {
    }
}
