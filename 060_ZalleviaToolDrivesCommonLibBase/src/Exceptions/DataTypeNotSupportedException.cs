// Thrown by Calculator's conversions when a value is asked for in a type the conversion does not support.
using System;

namespace Zallevia.Tool.Drives.CommonLibBase.Exceptions
{
    public class DataTypeNotSupportedException : Exception
    {
        public DataTypeNotSupportedException(string message)
            : base(message)
        {
        }
    }
}
