// The send counters of KLinkSocket.SocketConnection.
namespace ControlInterface.Internal
{
    public partial class KLinkSocket
    {
        private partial class SocketConnection
        {
            /// <summary>
            /// Next send number of a message id: each id counts 1 to 255 in its own counter (the send number is one byte
            /// on the wire, and a reply with send number 0 is taken for any call).
            /// </summary>
            private int GetSendNo(int msgId)
            {
                mMsgNrCnts[msgId] = mMsgNrCnts[msgId] % 255 + 1;
                return mMsgNrCnts[msgId];
            }
        }
    }
}
