namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>Kind of a communication error, as the methods report it to the host.</summary>
    public enum DriverErrorClassification
    {
        NoErrorOccured = 0,
        NoError = NoErrorOccured,
        Undefined,
        Unspecified,
        Info,
        Other,
        Internal,
        Recoverable,
        Fatal,
        ConfigurationOrSpecificationError,
        IncorrectInputOrUserBehavior,
        ExternalError,
        ERROR_CLASSIFICATION_COMMUNICATION
    }

    /// <summary>Weight of a communication error.</summary>
    public enum DriverErrorSeverity
    {
        None = 0,
        Normal,
        Information,
        Warning,
        WarningTimeOut,
        Error,
        Erroneous
    }

    /// <summary>
    /// One error of a communication method: where it happened (function), what happened, its number, kind and weight.
    /// </summary>
    public class ErrorDescription
    {
        public ErrorDescription(string function, string description, int errorId, DriverErrorClassification classification)
            : this(function, description, errorId, classification, DriverErrorSeverity.Error)
        {
        }

        public ErrorDescription(string function, string description, int errorId, DriverErrorClassification classification,
                                DriverErrorSeverity severity)
        {
            Function = function;
            Description = description;
            ErrorId = errorId;
            ErrorClassification = classification;
            ErrorSeverity = severity;
        }

        public string Function { get; private set; }

        public string Description { get; private set; }

        public int ErrorId { get; private set; }

        public DriverErrorClassification ErrorClassification { get; private set; }

        public DriverErrorSeverity ErrorSeverity { get; private set; }

        public override string ToString()
        {
            return Function + ": " + Description;
        }
    }
}
