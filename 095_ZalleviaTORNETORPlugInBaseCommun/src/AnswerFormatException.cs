/*
 * Signals that a controller reply could not be parsed into an answer, and wraps the underlying
 * parsing exception.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    using System;
    public class AnswerFormatException : OpenCommException
    {
        #region construction and destruction

        public AnswerFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #endregion
    }
}
