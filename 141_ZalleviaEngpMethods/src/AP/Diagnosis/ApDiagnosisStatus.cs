namespace Zallevia.Engp.Methods.AP.Diagnosis
{
    /// <summary>
    /// Enumeration to represent status of Diagnosis of an AP system
    /// </summary>
    public enum ApDiagnosisStatus : byte
    {
        /// <summary>
        /// Represents status which is Undefined(0)
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Represents status Info(A) 
        /// </summary>
        /// <example>Information about a required service or repairs</example>
        Info = 0x01,

        /// <summary>
        /// Represents status Maintenance(B)
        /// </summary>
        /// <example>Increasing wear and have to be considered during maintenance</example>
        Maintenance = 0x02,

        /// <summary>
        /// Represents status Warning(C)
        /// </summary>
        /// <example> A low/non-critical error or low limits exceeded</example>
        Warning = 0x04,

        /// <summary>
        /// Represents status Error(D)
        /// </summary>
        /// <example>A severe error makes usage impossible</example>
        Error = 0x08,

        /// <summary>
        /// Represents status Severity Changed(E)
        /// </summary>
        /// <example>Severity of an event has changed input was wrong</example>
        SeverityChanged = 0x80
    }

    /// <summary>
    /// Enumeration of diagnosis timestamp qualities
    /// </summary>
    public enum DiagnosisTimestampQuality : byte
    {
        /// <summary>
        /// No Synchronization(0)
        /// </summary>
        NoSync = 0x00,

        /// <summary>
        /// Weak Synchronization
        /// </summary>
        WeakSync = 0x01,

        /// <summary>
        /// Soft Synchronization
        /// </summary>
        SoftSync = 0x02,

        /// <summary>
        /// Hard Synchronization
        /// </summary>
        HardSync = 0x03
    }
}
