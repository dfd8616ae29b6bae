namespace Zallevia.PlcDiagnosis
{
    /// <summary>
    /// Constants of Plc Diagnosis.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Type of diagnosis module, SUBTYP = 129
        /// </summary>
        public static readonly int MODULE_TYPE_PLC_DIAGNOSIS = 33204;

        /// <summary>
        /// Diagnosis Detail messages have a fixed length of 429 Bytes.
        /// </summary>
        public static readonly int DIAGD_MESSAGE_SIZE = 429;
    }
}
