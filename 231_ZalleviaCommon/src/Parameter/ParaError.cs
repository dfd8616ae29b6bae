namespace Zallevia.Common.Parameter
{
    /// <summary>
    /// Error passed to Para.LoadData.
    /// Holds the parameters used to build error message
    /// </summary>
    public class ParaError
    {
        object[] parameters;
        string message;

        /// <summary>
        /// Message is a format string. The parameters are filled in only by ToString.
        /// </summary>
        public ParaError ( string message , params object[] parameters)
        {
            this.message = message;
            this.parameters = parameters;
        }
        /// <summary>
        /// Parameters may be null. Format then treats it as no arguments, and a message with
        /// placeholders throws FormatException.
        /// </summary>
        public ParaError(string message):this(message,null)
        {

        }
        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            get {
                return message;
            }
        }
        /// <summary>
        /// parameters
        /// </summary>
        public object[] Parameters
        {
            get {
                return parameters;
            }
        }

        public override string ToString()
        {
            // Throws FormatException when the message refers to more arguments than were given.
            return string.Format ( message , parameters ?? new object[0] );
        }
    }
}
