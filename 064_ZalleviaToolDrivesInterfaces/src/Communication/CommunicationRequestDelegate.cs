/*
 * Declares a parameterless factory delegate that returns an ICommunication instance on each call.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public delegate ICommunication CommunicationRequestDelegate();
}
