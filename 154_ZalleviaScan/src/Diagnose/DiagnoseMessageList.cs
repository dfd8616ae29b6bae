/*
 * Collects diagnose messages keyed by MessageId. A message whose RelatedMessageId names an already
 * stored entry is not stored; it is merged into that entry, which is then set inactive.
 * Enumeration yields the stored messages in the dictionary's own order, which is not guaranteed to
 * be insertion order.
 */
using System.Collections;
using System.Collections.Generic;

namespace Zallevia.Scan.Diagnose
{
    public class DiagnoseMessageList : IEnumerable<DiagnoseMessage>
    {
        private readonly Dictionary<uint, DiagnoseMessage> messages;

        public DiagnoseMessageList()
        {
            messages = new Dictionary<uint, DiagnoseMessage>();
        }

        public void Add(DiagnoseMessage message)
        {
            // A message whose RelatedMessageId is not a key is stored under its own MessageId.
            // Dictionary.Add throws if that MessageId is already present.
            if (!messages.ContainsKey(message.RelatedMessageId))
            {
                messages.Add(message.MessageId, message);
            }
            else
            {
                var existingMessage = messages[message.RelatedMessageId];
                // The old start is saved because the next statement overwrites it. Example: stored
                // 100 and incoming 250 give active 100 and inactive 250; incoming 50 gives active
                // 50 and inactive 100.
                var storedUptimeActive = existingMessage.UptimeActive;
                existingMessage.UptimeActive = message.UptimeActive < existingMessage.UptimeActive
                    ? message.UptimeActive
                    : existingMessage.UptimeActive;
                existingMessage.UptimeInactive = message.UptimeActive > storedUptimeActive
                    ? message.UptimeActive
                    : storedUptimeActive;
                existingMessage.SetInactive();
            }
        }

        public IEnumerator<DiagnoseMessage> GetEnumerator()
        {
            return messages.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
