using System;

namespace Zallevia.Tool.Drives.DriveConfiguration.Messaging
{
    /// <summary>
    /// This is a type-keyed publish/subscribe channel between view models.
    /// </summary>
    public interface IMessageHub
    {
        /// <summary>
        /// Call to publish a message/event
        /// </summary>
        /// <typeparam name="T">Type of message/event</typeparam>
        /// <param name="message">Message/event object to publish</param>
        void Publish<T>(T message);

        /// <summary>
        /// Call to setup reaction for a message/event
        /// </summary>
        /// <typeparam name="T">Type of message/event</typeparam>
        /// <param name="action">Action to execute when receiveing message/event</param>
        /// <remarks>For this method to work, the ViewModel instance needs to be stored inside a strong reference (prefer singleton variables)</remarks>
        void Subscribe<T>(Action<T> action);
    }
}
