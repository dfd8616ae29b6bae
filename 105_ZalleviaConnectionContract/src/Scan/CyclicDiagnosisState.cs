namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// State of cyclic diagnosis.
    /// </summary>
    public enum CyclicDiagnosisState
    {
        /// <summary>
        /// Cyclic diagnosis is disabled
        /// </summary>
        Disabled,
        /// <summary>
        /// Cyclic diagnosis is enabled
        /// </summary>
        Enabled
    }
}
