namespace Syritia.CommonRemoting
{
    /// <summary>
    /// Value type marshaling modes. They specify the format that is used to marshal
    /// string, dates or time types for sending the data to the CommonRemotingService. 
    /// </summary>
    public enum SyritiaMarshalType
    {
        /// <summary>
        /// The marshaling mode of the value type is inherent.
        /// </summary>
        None = 0,

        /// <summary>
        /// Marshal the string as ANSI string (Align="1", Nul terminaed string).
        /// </summary>
        AnsiString = 1,

        /// <summary>
        /// Marshal the string as UTF8 string (Align="1", Nul terminaed char[]).
        /// </summary>
        Utf8String = 2,

        /// <summary>
        /// Marshal the string as UTF16 string (Align "2", Nul terminated char[]).
        /// </summary>
        Utf16String = 3,

        /// <summary>
        /// Marshal the date and time as 64-Bit unsigned integer, holding the tick time
        /// of an UTC timestamp. Assumes UTC as timezone.
        /// </summary>
        UtcDateTime = 4,

        /// <summary>
        /// Marshal the date and time as 64-Bit unsigned integer, holding the tick time
        /// of a local timestamp. Assumes local time zone as timezone.
        /// </summary>
        LocalDateTime = 5,
    }
}
