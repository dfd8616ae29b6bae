using System;

namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>A communication method failed; the classification tells the host what kind of failure it was.</summary>
    public class OpenCommException : Exception
    {
        public OpenCommException()
        {
            Classification = DriverErrorClassification.Undefined;
        }

        public OpenCommException(string message)
            : this(message, DriverErrorClassification.Undefined)
        {
        }

        public OpenCommException(string message, DriverErrorClassification classification)
            : base(message)
        {
            Classification = classification;
        }

        public OpenCommException(string message, Exception innerException)
            : base(message, innerException)
        {
            Classification = DriverErrorClassification.Undefined;
        }

        public DriverErrorClassification Classification { get; private set; }
    }

    /// <summary>A telegram was not sent or not answered in time.</summary>
    public class OpenCommTimeoutException : OpenCommException
    {
        public OpenCommTimeoutException(string message, DriverErrorClassification classification)
            : base(message, classification)
        {
        }
    }
}
