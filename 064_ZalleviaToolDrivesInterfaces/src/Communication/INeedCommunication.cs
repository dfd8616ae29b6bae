/*
 * Lets a consumer be handed a delegate it calls to obtain an ICommunication.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface INeedCommunication
    {
        CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }
    }
}
