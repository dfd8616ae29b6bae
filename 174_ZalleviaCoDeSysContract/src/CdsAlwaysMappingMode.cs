namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Defines the edit mode for project parameters
    /// </summary>
    public enum CdsAlwaysMappingMode
    {
        /// <summary>
        /// Given variables mapping is updated with the CoDeSys bus cycle task if they are not linked to a input variable
        /// (INPUT in IEC)
        /// </summary>
        OnlyIfUnused,

        /// <summary>
        /// Given variables mapping is always updated with the CoDeSys bus cycle task
        /// </summary>
        AlwaysInBusCycle
    }
}
