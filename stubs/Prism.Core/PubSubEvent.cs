// Stand-in for Prism's Prism.Events.PubSubEvent<TPayload>: the base of the device services' DeviceFoundEvent
// (251). Nothing in the code publishes or subscribes to it, so it has no members.
namespace Prism.Events
{
    /// <summary>
    /// An event that carries a payload of type <typeparamref name="TPayload"/> between publishers and subscribers.
    /// </summary>
    public class PubSubEvent<TPayload>
    {
    }
}
