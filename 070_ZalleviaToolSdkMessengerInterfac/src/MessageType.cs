using System;

namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>The default implementation of the interface <see cref="IMessageType{TMessageArgs}"/>.</para>
    /// <para>Deutsch: </para>
    /// <para>Die Standardimplementation des Interface <see cref="IMessageType{TMessageArgs}"/>.</para>
    /// </summary>
    public class MessageType<TMessageArgs> : IMessageType<TMessageArgs> where TMessageArgs : IMessageArgs
    {
        /// <summary>
        /// <para>English:</para>
        /// <para>Constructs a new instance of this type.</para>
        /// <para>Deutsch: </para>
        /// <para>Baut eine neue Instanz dieses Types auf.</para>
        /// </summary>
        /// <param name="name">
        /// <para>English:</para>
        /// <para>The name of the <see cref="IMessageType{TMessageArgs}"/>.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Name des <see cref="IMessageType{TMessageArgs}"/>.</para>
        /// </param>
        /// <param name="allowedTypes">
        /// <para>English:</para>
        /// <para>The allowed types.</para>
        /// <para>Deutsch: </para>
        /// <para>Die erlaubten Datentypen.</para>
        /// </param>
        public MessageType(String name, params Type[] allowedTypes)
        {
            // The name is stored unchecked, so null or empty names and duplicate names across
            // instances are all accepted here. The array holds the data types allowed for this
            // message type, and its element type comes from the TMessageArgs bound of the class.
            Name = name;
            // The params array is kept by reference. A call with no types stores an empty array;
            // an explicit null argument stores null. Changing the array's elements later changes
            // what AllowedTypes reports.
            AllowedTypes = allowedTypes;
        }

        /// <summary>
        /// <para>English:</para>
        /// <para>The name of the <see cref="IMessageType{TMessageArgs}"/>.</para>
        /// <para>Deutsch: </para>
        /// <para>Der Name des <see cref="IMessageType{TMessageArgs}"/>.</para>
        /// </summary>
        public String Name { get; }

        /// <summary>
        /// <para>English:</para>
        /// <para>The allowed types.</para>
        /// <para>Deutsch: </para>
        /// <para>Die erlaubten Datentypen.</para>
        /// </summary>
        public Type[] AllowedTypes { get; }
    }
}
