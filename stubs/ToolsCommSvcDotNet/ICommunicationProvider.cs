// Stand-in for ToolsCommSvcDotNet (vendor comm-service interop): the provider interface the SDR client calls.
namespace ToolsCommSvcDotNet
{
    /// <summary>Channel kind of a connection.</summary>
    public enum TConnectionEnum
    {
        CONNECT_CHANNEL_TCP
    }

    /// <summary>Where and how to connect: the IPv4 address as a number in network byte order, the timeout in ms.</summary>
    public struct TConnectInfo
    {
        public uint mChannel;
        public int mTimeout;
        public TConnectionEnum mConnType;
        public int mExtraInfo;
    }

    /// <summary>Receives the reply of an asynchronous request.</summary>
    public interface IASyncCallback
    {
        void ReceiveReplyASync(int aMsgNo, int aResult, ref byte[] oRets, int aUserData);
    }

    /// <summary>Sends service requests to a controller over an open connection.</summary>
    public interface ICommunicationProvider
    {
        void Connect(TConnectInfo aConnectInfo, out int oConnectionID);
        void Disconnect(int aConnectionID);
        void ReceiveReply(int aMsgNo, out int oResult, out byte[] oRets);
        void SendRequestASync(int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs, IASyncCallback apReplyHandler, int aUserData, out int oMsgNo);
        void SendRequestASyncEx(int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs, IASyncCallback apReplyHandler, int aUserData, out int oMsgNo);
        void SendRequestSync(int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs, out byte[] oRets);
        void SendRequestSyncEx(int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs, out byte[] oRets);
    }
}
