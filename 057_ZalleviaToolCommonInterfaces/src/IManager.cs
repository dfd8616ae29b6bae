using System;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Common.Interfaces
{
    /// <summary>
    /// Represents a base for a manager, i.e. a class with message communication capabilities (SendMessage and RegisterForMessage) and a common IDisposable functionality.
    /// </summary>
    public interface IManager : IDisposable, INeedMessenger, INeedInitialization
    {
        /// <summary>
        /// Suspend sending notifications to UI
        /// </summary>
        void SuspendNotifications();

        /// <summary>
        /// Resume sending notifications to UI
        /// </summary>
        void ResumeNotifications();
    }
}
