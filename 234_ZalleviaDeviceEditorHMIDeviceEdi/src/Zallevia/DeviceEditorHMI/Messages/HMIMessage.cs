namespace Zallevia.DeviceEditorHMI.Messages
{
    using System;
    using _3S.CoDeSys.Core;
    using _3S.CoDeSys.Core.Messages;

    /// <summary>
    /// A message of the HMI device editor in the IDE's message view (category HMI).
    /// </summary>
    public class HMIMessage : IMessage
    {
        public HMIMessage(Severity severity, string text)
        {
            Severity = severity;
            Text = text;
        }

        public Severity Severity { get; private set; }

        public string Text { get; private set; }

        public static void PostMessage(Severity severity, string text)
        {
            SystemInstances.MessageStorage.AddMessage(HMIMessageCategory.Instance, new HMIMessage(severity, text));
        }

        public static void Clear()
        {
            SystemInstances.MessageStorage.ClearMessages(HMIMessageCategory.Instance);
        }
    }
}
