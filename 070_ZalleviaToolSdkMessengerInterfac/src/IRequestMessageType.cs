namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>Default interface for the request-message type.</para>
    /// <para>Deutsch: </para>
    /// <para>Standardanschluss für das Anforderungsnachrichtentyp.</para>
    /// </summary>
    /// <typeparam name="TReturnType">
    /// <para>English:</para>
    /// <para>The type of the return value.</para>
    /// <para>Deutsch: </para>
    /// <para>Die Art des Rückgabewertes.</para>
    /// </typeparam>
    public interface IRequestMessageType<TReturnType> : IMessageType<IRequestMessageArgs<TReturnType>>
    {

    }
}
