namespace Zallevia.Tool.Drives.CommunicationBase.Enums
{
    /// <summary>
    /// Id for service type.
    /// </summary>
    public enum ServiceId : byte
    {
        /// <summary>
        /// Id undefined.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Read parameter service
        /// </summary>
        ReadValue = 1,

        /// <summary>
        /// Write parameter service
        /// </summary>
        WriteValue = 2,

        /// <summary>
        /// Read default value.
        /// </summary>
        ReadDefaultValue = 3,

        /// <summary>
        /// Read min. value.
        /// </summary>
        ReadMinValue = 4,

        /// <summary>
        /// Read max. value.
        /// </summary>
        ReadMaxValue = 5,

        /// <summary>
        /// Read Value size.
        /// </summary>
        ReadValueLength = 6,

        /// <summary>
        /// Read typecode.
        /// </summary>
        ReadValueType = 7
    }
}
