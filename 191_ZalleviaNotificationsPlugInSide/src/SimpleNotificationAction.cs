using System;
using Zallevia.Notifications.Contract;

namespace Zallevia.Notifications.PlugInSide
{
    public class SimpleNotificationAction : INotificationAction
    {
        private readonly Action _action;

        /// <summary>
        /// An action that only carries its name (the suite's test notifications of its options page).
        /// </summary>
        public SimpleNotificationAction(string name) : this(name, null)
        {
        }

        public SimpleNotificationAction(string name, Action action)
        {
            Name = name;
            _action = action;
        }

        public string Name { get; }

        /// <summary>
        /// A null action makes DoAction a no-op instead of throwing.
        /// </summary>
        public void DoAction()
        {
            _action?.Invoke();
        }
    }
}
