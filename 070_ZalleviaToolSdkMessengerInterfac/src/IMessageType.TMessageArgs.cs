namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>Represents the default methods and parameters for a message type.</para>
    /// <para>Deutsch: </para>
    /// <para>Repräsentiert die Standardmethoden und Parameter für ein Nachrichtentyp.</para>
    /// </summary>
    /// <typeparam name="TMessageArgs">
    /// <para>English:</para>
    /// <para>The message argument's type.</para>
    /// <para>Deutsch: </para>
    /// <para>Die Art des Nachrichtenarguments.</para>
    /// </typeparam>
    public interface IMessageType<out TMessageArgs> : IMessageType where TMessageArgs : IMessageArgs
    {

    }
}
