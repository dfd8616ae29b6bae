/*
 * Serializable exception that forwards its information text as the base Exception message and
 * carries nothing else.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Interfaces.Exceptions
{
    [Serializable]
    public class DataTypeNotSupportedException : Exception
    {
        public DataTypeNotSupportedException(string information) : base(information)
        {
        }
    }
}
