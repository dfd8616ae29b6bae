namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    /// <summary>
    /// Enumeration which describes the origin of the diagnosis.
    /// </summary>
    public enum ApDiagnosisOrigin
    {
        /// <summary>
        /// The origin of such a diagnosis is unknown.
        /// </summary>
        Unknown,

        /// <summary>
        /// Such a diagnosis is associated with the module.
        /// </summary>
        Module,

        /// <summary>
        /// Such a diagnosis is associated with the submodule.
        /// </summary>
        SubModule,

        /// <summary>
        /// Such a diagnosis is associated with the input channel.
        /// </summary>
        InputChannel,

        /// <summary>
        /// Such a diagnosis is associated with the output channel.
        /// </summary>
        OutputChannel
    }
}
