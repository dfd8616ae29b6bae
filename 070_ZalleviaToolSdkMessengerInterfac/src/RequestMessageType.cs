using System;

namespace Zallevia.Tool.Sdk.Messenger.Interfaces
{
    /// <summary>
    /// <para>English:</para>
    /// <para>Default implementation of the interface <see cref="IRequestMessageType{TReturnType}"/>.</para>
    /// <para>Deutsch: </para>
    /// <para>Standardimplementation der Schnittstelle <see cref="IRequestMessageType{TReturnType}"/>.</para>
    /// </summary>
    public class RequestMessageType<TReturnType> : IRequestMessageType<TReturnType>
    {
        /// <summary>
        /// <para>English:</para>
        /// <para>Constructs a new instance of this type.</para>
        /// <para>Deutsch: </para>
        /// <para>Baut eine neue Instanz dieses Types auf.</para>
        /// </summary>
        /// <param name="name">
        /// <para>English:</para>
        /// <para><see cref="IMessageType{TMessageArgs}.Name"/></para>
        /// <para>Deutsch: </para>
        /// <para><see cref="IMessageType{TMessageArgs}.Name"/></para>
        /// </param>
        /// <param name="allowedTypes">
        /// <para>English:</para>
        /// <para><see cref="IMessageType{TMessageArgs}.AllowedTypes"/></para>
        /// <para>Deutsch: </para>
        /// <para><see cref="IMessageType{TMessageArgs}.AllowedTypes"/></para>
        /// </param>
        public RequestMessageType(String name, params Type[] allowedTypes)
        {
            // This repeats the MessageType constructor: neither name nor allowed types is
            // validated, so null, empty and duplicate names are all accepted. The class implements
            // IMessageType of IRequestMessageArgs of TReturnType directly, so its message
            // arguments are always request arguments of that return type.
            Name = name;
            // The params array is kept by reference: no types gives an empty array, an explicit
            // null gives null, and later changes to the caller's array show through AllowedTypes.
            AllowedTypes = allowedTypes;
        }

        /// <summary>
        /// <para>English:</para>
        /// <para><see cref="IMessageType{TMessageArgs}.Name"/></para>
        /// <para>Deutsch: </para>
        /// <para><see cref="IMessageType{TMessageArgs}.Name"/></para>
        /// </summary>
        public String Name { get; }

        /// <summary>
        /// <para>English:</para>
        /// <para><see cref="IMessageType{TMessageArgs}.AllowedTypes"/></para>
        /// <para>Deutsch: </para>
        /// <para><see cref="IMessageType{TMessageArgs}.AllowedTypes"/></para>
        /// </summary>
        public Type[] AllowedTypes { get; }
    }
}
