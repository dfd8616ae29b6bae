using System;

namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>The event argument for the request-message.</para>
    /// <para>Deutsch: </para>
    /// <para>Ereignisargument für die Anforderungsnachricht.</para>
    /// </summary>
    /// <typeparam name="TReturnType">
    /// <para>English:</para>
    /// <para>The type of the return value.</para>
    /// <para>Deutsch: </para>
    /// <para>Die Art des Rückgabewertes.</para>
    /// </typeparam>
    public class RequestMessageArgs<TReturnType> : IRequestMessageArgs<TReturnType>
    {
        /// <summary>
        /// <para>English:</para>
        /// <para>Constructs a new instance of this type.</para>
        /// <para>Deutsch: </para>
        /// <para>Baut eine neue Instanz dieses Types auf.</para>
        /// </summary>
        /// <param name="answerMethod">
        /// <para>English:</para>
        /// <para>The answer-method.</para>
        /// <para>Deutsch: </para>
        /// <para>Die Rückgabemethode.</para>
        /// </param>
        /// <param name="loggingLevel">
        /// <para>English:</para>
        /// <para>The level of the logging information.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Level der Logginginformation.</para>
        /// </param>
        /// <param name="loggingMessage">
        /// <para>English:</para>
        /// <para>The logging message for the logging information. Can be null.</para>
        /// <para>Deutsch: </para>
        /// <para>Die Logginginformation für die Logginginformation. Kann null sein.</para>
        /// </param>
        /// <summary>The form the drives parts call: the answer method and, if given, the dialog title as logging
        /// text.</summary>
        public RequestMessageArgs(Action<TReturnType> answerMethod, string dialogTitle = null)
            : this(answerMethod, default(LoggingLevel), dialogTitle)
        {
        }

        public RequestMessageArgs(Action<TReturnType> answerMethod, LoggingLevel loggingLevel, string loggingMessage)
        {
            // The callback is stored without a null check, so code that answers a request must
            // check for null before invoking it, or a NullReferenceException follows. This class
            // does not derive from MessageArgs, so it sets the logging fields itself; with private
            // setters, nothing outside this class can change them after construction. Since
            // IRequestMessageArgs is contravariant in TReturnType, an instance built with a
            // callback for a base type can be used where a more derived answer type is expected.
            AnswerMethod = answerMethod;
            LoggingLevel = loggingLevel;
            LoggingMessage = loggingMessage;
        }

        /// <summary>
        /// <para>English:</para>
        /// <para>The level of the logging information.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Level der Logginginformation.</para>
        /// </summary>
        public LoggingLevel LoggingLevel { get; private set; }

        /// <summary>
        /// <para>English:</para>
        /// <para>The logging message for the logging information. Can be null.</para>
        /// <para>Deutsch: </para>
        /// <para>Die Logginginformation für die Logginginformation. Kann null sein.</para>
        /// </summary>
        public string LoggingMessage { get; private set; }

        /// <summary>
        /// <para>English:</para>
        /// <para>The answer-method.</para>
        /// <para>Deutsch: </para>
        /// <para>Die Rückgabemethode.</para>
        /// </summary>
        public Action<TReturnType> AnswerMethod { get; private set; }
    }
}
