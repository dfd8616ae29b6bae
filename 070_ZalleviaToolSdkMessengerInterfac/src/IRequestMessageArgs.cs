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
    public interface IRequestMessageArgs<in TReturnType> : IMessageArgs
    {
        /// <summary>
        /// <para>English:</para>
        /// <para>The answer-method.</para>
        /// <para>Deutsch: </para>
        /// <para>Die Rückgabemethode.</para>
        /// </summary>
        Action<TReturnType> AnswerMethod { get; }
    }
}
