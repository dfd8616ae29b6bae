namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Serializers
{
    /// <summary>
    /// The numbers are written into saved files; existing members must never be renumbered.
    /// </summary>
    public enum TraceConfigurationProfilesFileVersion
    {
        VS1_0,
        VS1_1,
        /// <summary>
        /// Given explicit values 10 and 11, so they stay apart from the VS range.
        /// </summary>
        VD1_0 = 10,
        VD1_1 = 11,

        // No file version of its own: the serializers refuse it.
        Default
    }
}
