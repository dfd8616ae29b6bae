using System;

namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>Represents the default methods and parameters for a message type.</para>
    /// <para>Deutsch: </para>
    /// <para>Repräsentiert die Standardmethoden und Parameter für ein Nachrichtentyp.</para>
    /// </summary>
    public interface IMessageType
    {
        /// <summary>
        /// <para>English:</para>
        /// <para>The name of the <see cref="IMessageType{TMessageArgs}"/>.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Name des <see cref="IMessageType{TMessageArgs}"/>.</para>
        /// </summary>
        String Name { get; }

        /// <summary>
        /// <para>English:</para>
        /// <para>The allowed types.</para>
        /// <para>Deutsch: </para>
        /// <para>Die erlaubten Datentypen.</para>
        /// </summary>
        Type[] AllowedTypes { get; }
    }
}
