namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// A profile the plug-in brings along, which the user can't change (type <see cref="TraceConfigurationProfileType.Predefined"/>).
    /// </summary>
    // Declared nowhere in the checkout; written from its implementer and callers in the data model modules.
    public interface IPredefinedTraceConfigurationProfile : ITraceConfigurationProfile
    {
    }
}
