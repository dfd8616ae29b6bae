using System;
using System.Collections.Generic;
using System.Linq;

namespace Syritia.CommonRemoting.Internal
{
    /// <summary>
    /// Type codes on the wire; numbering has gaps, so values cannot be computed from position.
    /// </summary>
    public enum CoreType : short
    {
        None = 0x00,
        /// <summary>
        /// End shares 0 with None; both name the same value, and parsing 0 to text gives either.
        /// </summary>
        End = 0x00,         // the method data should be End if no parameters or return values to and from the method
        Void = 0x01,
        Boolean = 0x02,
        Char = 0x03,
        I1 = 0x04,
        U1 = 0x05,
        I2 = 0x06,
        U2 = 0x07,
        I4 = 0x08,
        U4 = 0x09,
        I8 = 0x0a,
        U8 = 0x0b,
        R4 = 0x0c,
        R8 = 0x0d,
        String = 0x0e,
        Ptr = 0x0f,
        Struct = 18,
        UTF8String = 19,
        Array = 20,
        DateTime = 23,
        Version = 24,
        Guid = 25,
        AnsiString = 26,
        Object = 28,
        UTF16String = 30,
        Stream = 34,
        Enumerator = 35,
        SecureString = 36,
        Enum = 37,
        Dictionary = 38,
        SecurityToken = 39,     // this token contains the security credentials
        Exception = 40,
        IecTime = 41,
        IecTime64 = 42,
        IecDate = 43,
        IecDate64 = 44,
        IecDateTime = 45,
        IecDateTime64 = 46,
        IecTimeOfDay = 47,
        IecTimeOfDay64 = 48,
        /// <summary>
        /// DataTagEnd and MaxValue share 0xFF, so both names map to one value.
        /// </summary>
        DataTagEnd = 0xFF,
        MaxValue = 0xFF,
    }
}
