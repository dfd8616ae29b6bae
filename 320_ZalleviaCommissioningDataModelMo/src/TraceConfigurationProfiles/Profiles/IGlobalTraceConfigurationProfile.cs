namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// A user profile shared by all instances of the plug-in (type <see cref="TraceConfigurationProfileType.Global"/>).
    /// </summary>
    // Declared nowhere in the checkout; written from its implementer and callers in the data model modules.
    public interface IGlobalTraceConfigurationProfile : IUserTraceConfigurationProfile
    {
    }
}
