namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Parameter interpretation hint.
    /// </summary>
    public enum ParameterInterpretation
    {
        /// <summary>
        /// Undefined.
        /// </summary>
        Unknown,

        /// <summary>
        /// X1 position.
        /// </summary>
        X1,

        /// <summary>
        /// X2 position.
        /// </summary>
        X2,

        /// <summary>
        /// Time parameter.
        /// </summary>
        Time,

        /// <summary>
        /// Switching function.
        /// </summary>
        SwitchingFunction
    }
}
