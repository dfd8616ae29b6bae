/*
 * Exception that hands its message straight to the base Exception and adds no data of its own.
 */
using System;

namespace Zallevia.Commissioning.DataModel.Interfaces.Exceptions
{
    public class DataModelIndexAlreadyExistsException: Exception
    {
        public DataModelIndexAlreadyExistsException(string message) : base(message)
        {
        }
    }
}
