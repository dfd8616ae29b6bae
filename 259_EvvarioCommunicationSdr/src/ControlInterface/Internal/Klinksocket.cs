using System;
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using Evvario.Communication;
using ToolsCommSvcDotNet;

namespace ControlInterface.Internal
{
    /// <summary>
    /// Socket communication implementation of \p ICommunicationProvider interface to be used with \ref ComponentServer component server.  
    /// </summary>
    public partial class KLinkSocket : ICommunicationProvider
    {
        /// <summary>
        /// Unexpected failure.
        /// </summary>
        public const int E_UNEXPECTED = unchecked((int)0x8000FFFF);

        /// <summary>
        /// Requests use an 8-byte header, while replies use cMinMsgHdrLen (6 bytes); see
        /// Deserialize.
        /// </summary>
        private const int cMaxMsgHdrLen = 8;
        private const int cMinMsgHdrLen = 6;
        /// <summary>
        /// Value 255 fills the receive-number byte of every outgoing frame. ExReplyHandler also
        /// compares its handle against it, which works because it equals cNoReqHdl (0xFF).
        /// </summary>
        private const int cCancelMsgRcvNr = 255;

        /// <summary>
        /// Cancels an asynchronous request. Not supported.
        /// </summary>
        /// <param name="aMsgNo">Message number of the asynchronous call.</param>
        /// <param name="aForce">Force flag.</param>
        public void CancelRequest(int aMsgNo, int aForce)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Sets up a new logic socket connection to the passed PLC.
        /// </summary>
        /// <param name="aConnectInfo">Connection setup data.</param>
        /// <param name="oConnectionID">Logic socket connection id of the new connection.</param>
        public void Connect(TConnectInfo aConnectInfo, out int oConnectionID)
        {
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // mChannel holds the IPv4 address as a number, and the IPAddress(long) constructor
            // takes it in network byte order.
            IPAddress address = new IPAddress((long)aConnectInfo.mChannel);

            // The receive timeout is in milliseconds; the same mTimeout is reused for the connect
            // wait, for the Receive poll and for the call timeouts.
            socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, aConnectInfo.mTimeout);

            // The socket is made non-blocking so the connect can be bounded by mTimeout; the
            // blocking branch below only runs if setting this has no effect.
            socket.Blocking = false;
            if (socket.Blocking)
            {
                socket.Connect(new IPEndPoint(address, 2002));
            }
            else
            {
                try
                {
                    socket.Connect(new IPEndPoint(address, 2002));
                }
                catch (SocketException se)
                {
                    // A non-blocking connect reports WouldBlock while the handshake is in
                    // progress; that is the normal case, not an error.
                    if (se.ErrorCode == (int)SocketError.WouldBlock)
                    {
                        // wait for connection....
                        if (!socket.Poll(aConnectInfo.mTimeout * 1000, SelectMode.SelectWrite))
                        {
                            throw new Evvario.Communication.TimeoutException();
                        }
                        // A refused connect ends the wait too and leaves its error on the socket.
                        int error = (int)socket.GetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Error);
                        if (error != 0)
                        {
                            socket.Close();
                            throw new SocketException(error);
                        }
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            SocketConnection conn = new SocketConnection(socket, aConnectInfo);
            // The connection id is the index in mConnections, and every entry point looks
            // connections up by that index.
            oConnectionID = mConnections.Add(conn);
        }

        /// <summary>
        /// Shuts down the passed logic socket connection.
        /// </summary>
        /// <param name="aConnectionID">Logic socket connection id.</param>
        public void Disconnect(int aConnectionID)
        {
            // Ids past the end of the list give null here, and they are ignored without an error.
            SocketConnection conn = aConnectionID < mConnections.Count ? (SocketConnection)mConnections[aConnectionID] : null;
            if (conn != null)
            {
                // The entry is removed before Close so that no new request can look up a
                // connection that is shutting down.
                mConnections.RemoveAt(aConnectionID);
                conn.Close();
            }
        }

        /// <summary>
        /// PLC connection information of the active connection.
        /// </summary>
        /// <param name="oConnectInfo">Connection information of active connection.
        /// </param>
        public void GetConnectInfo(out TConnectInfo oConnectInfo)
        {
            // "Active connection" means the first entry in the list; with no connections this
            // throws NotConnectedException.
            IEnumerator ie = mConnections.GetEnumerator();
            if (ie.MoveNext())
            {
                oConnectInfo = ((SocketConnection)ie.Current).Info;
            }
            else
            {
                throw new NotConnectedException();
            }
        }

        /// <summary>
        /// PLC connection information of all active connections.
        /// </summary>
        /// <param name="oConnections">Connection information of all active connections.
        /// </param>
        public void GetConnections(out TConnectInfo[] oConnections)
        {
            oConnections = new TConnectInfo[mConnections.Count];
            for (int i = 0; i < mConnections.Count; i++)
            {
                oConnections[i] = ((SocketConnection)mConnections[i]).Info;
            }
        }

        /// <summary>
        /// Count of active connections.
        /// </summary>
        /// <param name="oCount">Returns connections count.</param>
        public void GetConnectionsCount(out int oCount)
        {
            oCount = mConnections.Count;
        }

        /// <summary>
        /// Receive the return values from a waiting call.
        /// </summary>
        /// <param name="aMsgNo">Message number of waiting asynchronous call.  
        /// Use the \p SendRequestAsync function to return message numbers in an asynchronous call.
        /// \see SendRequest(int callType, int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs)
        /// \see SendRequestEx(int callType, int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs)
        /// \see ReceiveReply(int aMsgNo,out int oResult,out byte[] oRets).
        /// </param>
        /// <param name="oResult">Result of calling procedure on remote PLC.</param>
        /// <param name="oRets">Output or IO arguments received from the PLC call.</param>
        public void ReceiveReply(int aMsgNo, out int oResult, out byte[] oRets)
        {
            // aMsgNo carries both the connection index and the slot id; see GetMsgNo.
            int msgId = GetMsgId(aMsgNo);
            int connId = GetConnId(aMsgNo);
            SocketConnection conn = connId < mConnections.Count ? (SocketConnection)mConnections[connId] : null;
            if (conn != null)
            {
                // WaitForCall always frees the slot, so each message number can be received only
                // once.
                Call call = conn.WaitForCall(msgId);
                // The default result is the timeout HRESULT (Win32 1460); it is kept when the call
                // is missing or no reply arrived.
                oResult = oResult = HRESULT_FROM_WIN32(1460);
                oRets = null;
                if (call != null)
                {
                    if (call.Received)
                    {
                        oRets = call.Data;
                        oResult = call.HResult;
                    }
                    else
                    {
                        // send cancel
                        byte[] buf = SerializeCancel(msgId, call.Priority);
                        conn.Send(buf, false, msgId);
                    }
                }
            }
            else
            {
                throw new NotConnectedException();
            }
        }

        /// <summary>
        /// Confirm message delivered.
        /// </summary>
        /// <param name="aMsgNo">Message number of asynchronous call.
        /// Use the \p SendRequestASync function to return message numbers in an asynchronous call.
        /// \see SendRequestASync(int aConnectionID,int aStationID,int aServiceID,int aPriority,ref byte[] aArgs,IASyncCallback apReplyHandler,int aUserData,out int oMsgNo)
        /// </param>
        public void RequestDelivered(int aMsgNo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Call a procedure on a remote PLC with asynchronous mechanism.
        /// </summary>
        /// <param name="aConnectionID">Logic socket connection id of the passed socket.</param>
        /// <param name="aStationID">Requested station on PLC side.</param>
        /// <param name="aServiceID">Requested service on the PLC.</param>
        /// <param name="aPriority">Priority of call on the PLC the higher priority the faster is the call processed.</param>
        /// <param name="aArgs">Input,Output or IO arguments of the called procedures.</param>
        /// <param name="apReplyHandler">Asynchronous handler object, where the results are returned to.</param>
        /// <param name="aUserData">User defined data, which is returned on asynchronous call at the handler.</param>
        /// <param name="oMsgNo">Returns the message number of the call.</param>
        public void SendRequestASync(int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs, IASyncCallback apReplyHandler, int aUserData, out int oMsgNo)
        {
            SocketConnection conn = aConnectionID < mConnections.Count ? (SocketConnection)mConnections[aConnectionID] : null;
            if (conn != null)
            {
                // Returns null when all 64 slots of the connection are in use, which is reported
                // as Win32 10064.
                Call call = conn.AllocCall(aConnectionID, aPriority, apReplyHandler, aUserData);
                if (call != null)
                {
                    oMsgNo = call.MsgNo;
                    // Sent in a single frame; aArgs must fit in the 16-bit length field, and
                    // larger arguments need SendRequestASyncEx.
                    byte[] buf = Serialize(call.MsgId, call.SendNo, aStationID, aServiceID, aPriority, aArgs, 0, aArgs.Length, false);
                    // Only calls with a handler go on the callback thread's watch list; without a
                    // handler the caller must collect the reply with ReceiveReply or WaitForCall.
                    conn.Send(buf, apReplyHandler != null, call.MsgId);
                }
                else
                {
                    throw new SocketException(10064);
                }
            }
            else
            {
                throw new NotConnectedException();
            }
        }

        /// <summary>
        /// Call a procedure on a remote PLC with asynchronous mechanism. This function catches argument and return values
        /// of arbitrary size in so-called big-send protocol.
        /// \see SendRequestASync
        /// </summary>
        /// <param name="aConnectionID">Logic socket connection id of the passed socket.</param>
        /// <param name="aStationID">Requested station on PLC side.</param>
        /// <param name="aServiceID">Requested service on the PLC.</param>
        /// <param name="aPriority">Priority of call on the PLC the higher priority the faster is the call processed.</param>
        /// <param name="aArgs">Input,Output or IO arguments of the called procedures.</param>
        /// <param name="apReplyHandler">Asynchronous handler object, where the results are returned to (see \ref IASyncCallback).</param>
        /// <param name="aUserData">User defined data, which is returned on asynchronous call at the handler.</param>
        /// <param name="oMsgNo">Returns the message number of the call.</param>
        public void SendRequestASyncEx(int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs, IASyncCallback apReplyHandler, int aUserData, out int oMsgNo)
        {
            SocketConnection conn = aConnectionID < mConnections.Count ? (SocketConnection)mConnections[aConnectionID] : null;
            if (conn != null)
            {
                // The handler keeps a reference to aArgs rather than a copy, and later parts write
                // the request handle into that array; see ReceiveReplyASync.
                ExReplyHandler exHandler = new ExReplyHandler(conn, aConnectionID, aStationID, aServiceID, aPriority, aArgs, apReplyHandler, aUserData);
                // Only the first part is sent here; the remaining parts are driven by the replies
                // arriving in ExReplyHandler.ReceiveReplyASync.
                oMsgNo = exHandler.Start();
            }
            else
            {
                throw new NotConnectedException();
            }
        }

        /// <summary>
        /// Call a procedure on a remote PLC with synchronous mechanism.
        /// </summary>
        /// <param name="aConnectionID">Logic socket connection id of the passed socket.</param>
        /// <param name="aStationID">Requested station on PLC side.</param>
        /// <param name="aServiceID">Requested service on the PLC.</param>
        /// <param name="aPriority">Priority of call on remote PLC the higher priority the faster is the call processed.</param>
        /// <param name="aArgs">Input,Output or IO arguments of the called procedures.</param>
        /// <param name="oRets">Output or IO arguments received from the PLC call.</param>
        public void SendRequestSync(int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs, out byte[] oRets)
        {
            DoSendSync(false, aConnectionID, aStationID, aServiceID, aPriority, ref aArgs, out oRets);
        }

        /// <summary>
        /// Call a procedure on a remote PLC with synchronous mechanism. This function catches
        /// argument and return values of arbitrary size in so-called big-send protocol.
        /// \see SendRequestSync
        /// </summary>
        /// <param name="aConnectionID">Logic socket connection id of the passed socket.</param>
        /// <param name="aStationID">Requested station on PLC side.</param>
        /// <param name="aServiceID">Requested service on the PLC.</param>
        /// <param name="aPriority">Priority of call on remote PLC the higher priority the faster is the call processed.</param>
        /// <param name="aArgs">Input,Output or IO arguments of the called procedures.</param>
        /// <param name="oRets">Output or IO arguments received from the PLC call.</param>
        public void SendRequestSyncEx(int aConnectionID, int aStationID, int aServiceID, int aPriority, ref byte[] aArgs, out byte[] oRets)
        {
            DoSendSync(true, aConnectionID, aStationID, aServiceID, aPriority, ref aArgs, out oRets);
        }

        private static int GetMsgNo(int connId, int msgId)
        {
            // The connection index goes in the upper 16 bits and the slot id in the lower 16 bits;
            // for example connId 2 with msgId 5 gives 0x20005 = 131077. GetMsgId and GetConnId
            // split it back apart.
            return connId << 16 | msgId;
        }

        private static int GetMsgId(int msgNo)
        {
            return msgNo & 0xFFFF;
        }

        private static int GetConnId(int msgNo)
        {
            // This is an arithmetic shift, so a message number with the sign bit set would give a
            // negative connection index.
            return msgNo >> 16; ;
        }

        /// <summary>
        /// Synchronous calls reuse the asynchronous send with a null handler, so the reply is
        /// signalled through mReceivedEvent and the caller blocks in WaitForCall for at most
        /// mTimeout.
        /// </summary>
        private void DoSendSync(bool ex, int connId, int station, int service, int prio, ref byte[] aArgs, out byte[] oRets)
        {
            SocketConnection conn = connId < mConnections.Count ? (SocketConnection)mConnections[connId] : null;
            if (conn != null)
            {
                int msgNo;
                if (ex)
                {
                    // In the split-transfer path the handler is the internal ExReplyHandler, and
                    // the reply reaches the wait through mConn.Received once the last part has
                    // arrived.
                    SendRequestASyncEx(connId, station, service, prio, ref aArgs, null, 0, out msgNo);
                }
                else
                {
                    SendRequestASync(connId, station, service, prio, ref aArgs, null, 0, out msgNo);
                }
                int msgId = GetMsgId(msgNo);
                Call call = conn.WaitForCall(msgId);
                oRets = null;
                if (call != null && call.Received)
                {
                    if (call.HResult != 0)
                    {
                        // A non-zero HRESULT from the controller is turned into the matching .NET
                        // exception.
                        Marshal.ThrowExceptionForHR(call.HResult);
                    }
                    else
                    {
                        oRets = call.Data;
                    }
                }
                else
                {
                    // A missing or unanswered call is reported as Win32 10060, a connection
                    // timeout.
                    throw new System.ComponentModel.Win32Exception(10060);
                }                
            }
            else
            {
                throw new NotConnectedException();
            }
        }

        private ushort swap(ushort x)
        {
            return (ushort)((x & 0xff) << 8 | (x & 0xff00) >> 8);
        }

        private static byte[] SerializeCancel(int msgId, int prio)
        {
            // A cancel frame has send number 0, station 255 and no data; see the isCancelMsg
            // branch of Serialize.
            return Serialize(msgId, 0, 0, 0, prio, null, 0, 0, true);
        }

        private enum SvcCommTError
        {
            eSuccess,         //!< No error occured!< \brief   no error
            eResultLen,       //!< arg buffer in HS_CallSvc was too small 	\brief	argument buffer too small 
            eArgument,        //!< no valid argument (range or semantic error) \brief	invalid argument (range or symantic error)
            eHandle,          //!< Bad msg handle \brief	bad msg handle 
            eNoStation,       //!< station number unknown \brief	station number unknown 
            eNoService,       //!< invalid service number \brief	invalid service number 
            eTimeout,         //!< unknown reply  \brief	unknown reply 
            eOverflow,        //!< buffer overflow, not enough memory for this connection \brief	buffer overflow 
            eSystem           //!< internal error, should not happen ??? \brief	internal error (should not occure) 
        };

        ///< common part of each message
        private static byte[] Serialize(int msgId, int sendNo, int station, int service, int prio, byte[] data, int dataIdx, int dataLen, bool isCancelMsg)
        {
            // Frame layout: byte 0 receive number, byte 1 flags and message id, byte 2 station,
            // byte 3 send number, bytes 4-5 service, bytes 6-7 data length, then the data, so the
            // buffer is always 8 bytes longer than dataLen.
            byte[] list = new byte[dataLen + 8];

            int wd = msgId;
            int prioTmp = prio;
            int ackTmp = 1;
            int rstNrTmp = cCancelMsgRcvNr;

            // Byte 1 packs the ack flag into bit 7, the priority into bit 6 and the message id
            // into the low bits; for example msgId 5 with prio 1 gives 128 + 64 + 5 = 197. Message
            // ids come from the 64 call slots, so they stay within 0 to 63.
            wd = (ackTmp << 7) + (prioTmp << 6) + wd;

            // Every outgoing frame, request or cancel, carries cCancelMsgRcvNr (255) as its
            // receive number.
            list[0] = (byte)rstNrTmp;
            list[1] = (byte)wd;

            if (isCancelMsg)
            {
                list[2] = 255;	// 1 byte destination channel = 255  because broadcast
                list[3] = 0;	// 1 byte send number = 0
                list[4] = 0;	// 2 bytes 
                list[5] = 0;	// data length = 0
                list[6] = 0;	// 2 bytes
                list[7] = 0;
            }
            else
            {

                list[2] = (byte)station;	// 1 byte destination channel
                list[3] = (byte)sendNo;		// 1 byte send number
                Serialize(ref list, 4, (short)service);	// 2 bytes service number
                // The length field is 16 bits, so dataLen must fit in a ushort; the split-transfer
                // path keeps each part at or below 1024 data bytes.
                ushort dl = (ushort)dataLen;
                Serialize(ref list, 6, (short)dl);		// 2 bytes data length
                // data may be null only for cancel frames, which skip this copy because their
                // dataLen is 0.
                Array.Copy(data, dataIdx, list, 8, dataLen);	// total message packet
            }
            return list;
        }

        // Big endian (TCP/IP)
        private static void Serialize(ref byte[] buffer, int offset, short val)
        {
            buffer[offset] = (byte)((val & 0xFF00) >> 8);
            buffer[offset + 1] = (byte)((val & 0x00FF));
        }

        // Big endian (TCP/IP)
        private static void Serialize(ref byte[] buffer, int offset, int val)
        {
            buffer[offset] = (byte)((val & 0xFF000000) >> 24);
            buffer[offset + 1] = (byte)((val & 0xFF0000) >> 16);
            buffer[offset + 2] = (byte)((val & 0xFF00) >> 8);
            buffer[offset + 3] = (byte)((val & 0xFF));
        }

        private static void Deserialize(SocketConnection conn, out int msgId, out int sendNo, out int errCode, out byte[] data)
        {
            // Incoming replies have a 6-byte header, which is shorter than the 8-byte request
            // header; byte 0 and byte 2 are read but not used.
            byte[] head = new byte[6];

            int len = conn.Receive(head);
            // A short or zero-length header read is treated as a lost connection, which makes
            // ReceiveProc close the connection.
            if (len == 6)
            {
                int wd = head[1];
                // Only the low 7 bits carry the id; the upper bit of byte 1 is the flag bit set in
                // the request.
                msgId = wd & 0x7F;		// get message id (0 ... 127)
                sendNo = head[3];
                // Bytes 4-5 are big-endian: bit 15 is the error flag, bits 11-14 the error code
                // minus one, bits 0-10 the data length. For example 0x8800 gives flag 1, code
                // (0x8800 >> 11) & 0xF = 1, plus one = 2, which is eArgument.
                int dataLen = (head[4] << 8) | head[5];


                int err = ((dataLen >> 15) & 0x1);
                errCode = 0;
                data = null;
                if (err > 0)
                {
                    // The stored code is offset by one because 0 means success and is never sent
                    // with the error flag.
                    errCode = ((dataLen >> 11) & 0xF) + 1;  // 1 (ResultLen) through 8 (System)
                }
                // Eleven bits cap a single reply payload at 2047 bytes.
                dataLen &= 0x7FF;	//data len is 11 bits		

                // An error reply carries no payload, so data stays null and nothing further is
                // read for it.
                if (errCode == 0)
                {
                    data = new byte[dataLen];

                    // A single Receive call is made here, so the number of bytes it returns is not
                    // checked against dataLen.
                    conn.Receive(data);
                }
            }
            else
            {
                throw new SocketException((int)SocketError.ConnectionReset);
            }
        }

        private static int HRESULT_FROM_WIN32(int winErr)
        {
            if (winErr <= 0)
            {
                return winErr;
            }
            else
            {
                // Builds a failure HRESULT with facility 7 (Win32); for example 1460 (0x5B4)
                // becomes 0x800705B4. Zero and negative values are returned unchanged, so an
                // existing HRESULT or success passes through.
                return (int)((winErr & 0xFFFF) | (7 << 16) | (1 << 31));
            }
        }
        private ArrayList mConnections = new ArrayList();

        #region Private classes
        private class ExReplyHandler : IASyncCallback
        {
            /// <summary>
            /// 0xFF marks "no request handle yet"; the controller assigns the real handle in its
            /// first reply.
            /// </summary>
            private const byte cNoReqHdl = 0xFF;
            /// <summary>
            /// The first reply of the result phase starts with 5 bytes: the handle and a 4-byte
            /// big-endian total result length.
            /// </summary>
            private const int cExResReplyLen = 5;
            /// <summary>
            /// The first request part starts with 7 bytes: the handle (0xFF), the service (2 bytes)
            /// and the total argument length (4 bytes, big-endian).
            /// </summary>
            private const int cExArgHdrLen = 7;

            private SocketConnection mConn;
            private int mConnId;
            private byte mExtRequHdl = cNoReqHdl;
            private int mArgOffset = 0;
            private byte[] mResponse = null;
            /// <summary>
            /// int.MaxValue means the total result length is not known yet; it is replaced by the
            /// value from the first result reply.
            /// </summary>
            private int mRcvRemainingLen = int.MaxValue;
            private int mRcvLen = 0;
            private int mStation;
            private int mService;
            private int mPrio;
            private byte[] mArgs;
            private IASyncCallback mCallback;
            private int mUserdata;

            public ExReplyHandler(SocketConnection conn, int connId, int station, int service, int prio, byte[] aArgs, IASyncCallback callback, int userdata)
            {
                mConn = conn;
                mConnId = connId;
                mStation = station;
                mService = service;
                mPrio = prio;
                mArgs = aArgs;
                mCallback = callback;
                mUserdata = userdata;
            }

            public int Start()
            {
                Call call = mConn.AllocCall(mConnId, mPrio, this, mUserdata);
                if (call != null)
                {
                    // Each frame carries at most 1024 data bytes, so the first part holds up to
                    // 1017 argument bytes; for example 3000-byte arguments send 1017 now and leave
                    // 1983.
                    int partLen = Math.Min(mArgs.Length, 1024 - cExArgHdrLen);
                    byte[] aArgs = new byte[partLen + cExArgHdrLen];
                    aArgs[0] = cNoReqHdl;
                    Serialize(ref aArgs, 1, (short)mService);
                    int remainingLen = mArgs.Length;
                    Serialize(ref aArgs, 3, remainingLen);
                    Array.Copy(mArgs, 0, aArgs, cExArgHdrLen, partLen);

                    byte[] buf = Serialize(call.MsgId, call.SendNo, mStation, mService, mPrio, aArgs, 0, aArgs.Length, false);
                    mArgOffset += partLen;
                    // The handler is always registered for a callback, because every reply must
                    // move the transfer on to its next step.
                    mConn.Send(buf, true, call.MsgId);
                    return call.MsgNo;
                }
                else
                {
                    throw new SocketException(10064);
                }
            }
            
            /// <summary>
            /// Receive the return values from an asynchronous call.
            /// </summary>
            /// <param name="aMsgNo">Message number of asynchronous call.
            /// Use the \p SendRequestASync function to return message numbers in an asynchronous call.
            /// \see SendRequestASync(int callType,int aConnectionID,int aStationID,int aServiceID,int aPriority,ref byte[] aArgs,IASyncCallback apReplyHandler,int aUserData,out int oMsgNo)
            /// </param>
            /// <param name="aResult">Result of last calling procedure on remote PLC.</param>
            /// <param name="oRets">Output or IO arguments received from the PLC call.</param>
            /// <param name="aUserData">User defined data, which is returned on asynchronous call at the handler.</param>
            public void ReceiveReplyASync(int aMsgNo, int aResult, ref byte[] oRets, int aUserData)
            {
                int msgId = GetMsgId(aMsgNo);
                bool doCallback = true;
                // Only successful replies advance the transfer; an error or timeout result goes
                // straight to the user's callback.
                if (aResult == 0)
                {
                    // Intermediate replies are consumed here and are not passed to the user;
                    // doCallback is set again only on completion or on failure.
                    doCallback = false;
                    try
                    {
                        // Assumed to fail until a step succeeds, so an unexpected reply ends the
                        // transfer with E_UNEXPECTED.
                        aResult = E_UNEXPECTED;
                        if (mArgOffset < mArgs.Length)
                        {
                            // The handle is taken from the first reply only once, while it is
                            // still the 0xFF placeholder.
                            if (oRets.Length > 0 && mExtRequHdl == cCancelMsgRcvNr)
                            {
                                mExtRequHdl = oRets[0];
                            }
                            if (mExtRequHdl != cNoReqHdl)
                            {
                                // first phase send args: [in buffer].[request len:2].
                                int partLen = Math.Min(mArgs.Length - mArgOffset, 1024 - 1);
                                // The handle is written into the argument byte just before this
                                // part, the one already sent, so the part can be sent straight
                                // from mArgs without a copy; this changes the caller's array.
                                mArgs[mArgOffset - 1] = mExtRequHdl;
                                // The same slot is reused with a fresh send number and timeout, so
                                // replies to the earlier part are discarded by ReceiveProc.
                                Call call = mConn.ReAllocCall(msgId);
                                if (call != null)
                                {
                                    byte[] args = Serialize(msgId, call.SendNo, mStation, mService, mPrio, mArgs, mArgOffset - 1, partLen + 1, false);
                                    mArgOffset += partLen;
                                    mConn.Send(args, true, msgId);
                                    aResult = 0;
                                }
                            }
                        }
                        else
                        {
                            // Reached once all arguments are sent; the replies now carry result
                            // data.
                            if (mRcvRemainingLen > 0)
                            {
                                int copyStart = 0;
                                int copyLen = oRets.Length;

                                if (mResponse == null)
                                {
                                    if (copyLen >= cExResReplyLen)
                                    {
                                        mExtRequHdl = oRets[0];
                                        // The total result length is a 4-byte big-endian value
                                        // following the handle byte; a negative value ends the
                                        // transfer with E_UNEXPECTED.
                                        mRcvRemainingLen = oRets[4] | oRets[3] << 8 | oRets[2] << 16 | oRets[1] << 24;
                                        copyStart = cExResReplyLen;
                                        copyLen -= cExResReplyLen;
                                        if (mRcvRemainingLen >= 0)
                                        {
                                            // buffer grows with the data actually received, up to the announced length
                                            mResponse = new byte[Math.Min(mRcvRemainingLen, copyLen)];
                                        }
                                        else
                                        {
                                            aResult = E_UNEXPECTED;
                                        }
                                    }
                                    else
                                    {
                                        aResult = E_UNEXPECTED;
                                    }
                                }
                                // A reply carrying more bytes than are still announced ends the
                                // transfer.
                                if (mResponse != null && copyLen > mRcvRemainingLen)
                                {
                                    aResult = E_UNEXPECTED;
                                }
                                else if (mResponse != null)
                                {
                                    int needed = mRcvLen + copyLen;
                                    if (needed > mResponse.Length)
                                    {
                                        long total = (long)mRcvLen + mRcvRemainingLen;
                                        // Grows to at least what is needed and otherwise doubles,
                                        // but never beyond the announced total; for example 1000
                                        // bytes held, 3000 announced in total and 1024 arriving
                                        // give min(3000, max(2024, 2000)) = 2024.
                                        int newSize = (int)Math.Min(total, Math.Max((long)needed, 2L * mResponse.Length));
                                        Array.Resize(ref mResponse, newSize);
                                    }
                                    Array.Copy(oRets, copyStart, mResponse, mRcvLen, copyLen);
                                    mRcvLen += copyLen;
                                    mRcvRemainingLen -= copyLen;
                                    // Results are pulled in parts of at most 1024 bytes, using a
                                    // 3-byte request: handle plus 2-byte length.
                                    int partLength = Math.Min(mRcvRemainingLen, 1024);
                                    if (partLength > 0)
                                    {
                                        // send up to 1024 more ed bytes
                                        byte[] args = new byte[3];
                                        args[0] = mExtRequHdl;
                                        Serialize(ref args, 1, (short)partLength);
                                        Call call = mConn.ReAllocCall(msgId);
                                        if (call != null)
                                        {
                                            byte[] buf = Serialize(msgId, call.SendNo, mStation, mService, mPrio, args, 0, 3, false);
                                            mConn.Send(buf, true, msgId);
                                        }
                                    }
                                    else
                                    {
                                        // All announced result bytes have arrived, so the user is
                                        // notified with the assembled buffer.
                                        doCallback = true;
                                        aResult = 0;
                                    }
                                }
                            }
                        }
                    }
                    catch (ExternalException ee)
                    {
                        // Socket failures while sending the next part end the transfer with that
                        // error code.
                        aResult = ee.ErrorCode;
                    }
                }
                if (doCallback)
                {
                    // The slot may already be gone if the call timed out and was freed meanwhile.
                    Call call = mConn.GetCall(msgId);
                    if (call != null)
                    {
                        call.Callback = mCallback;
                        call.Userdata = mUserdata;
                        call.Data = mResponse;
                        call.HResult = aResult;
                        if (mCallback != null)
                        {
                            mConn.Callback(call);
                        }
                        else
                        {
                            // With no user callback this wakes the thread blocked in WaitForCall,
                            // which is the synchronous split-transfer path.
                            mConn.Received(msgId);
                        }
                    }
                    else
                    {
                        Trace.WriteLine("ExReplyHandler: Call id " + msgId.ToString() + " not found in call list, maybe timed out.");
                    }
                }
            }
        }

        private class Call
        {
            private IASyncCallback mCallback;
            private int mUserdata;
            private int mMsgNo;
            private int mMsgId;
            private int mSendNo;
            private int mPrio;
            private byte[] mData;
            private int mHRes;
            private int mStartTick;
           
            private Call()
            {
            }

            public Call(int connId, int msgId, int sendNo, int prio, IASyncCallback cb, int userdata)
            {
                mCallback = cb;
                mUserdata = userdata;
                mMsgId = msgId;
                mSendNo = sendNo;
                mPrio = prio;
                mData = null;
                // The timeout HRESULT is the default, so a call that times out without a reply
                // reports it.
                mHRes = HRESULT_FROM_WIN32(1460);
                mStartTick = Environment.TickCount;
                mMsgNo = GetMsgNo(connId, msgId);
            }

            /// <summary>
            /// Restarts the timeout and clears the previous reply, so a slot can carry the next
            /// part of a split transfer.
            /// </summary>
            public void ReAlloc()
            {
                mStartTick = Environment.TickCount;
                mData = null;
                mHRes = HRESULT_FROM_WIN32(1460);
            }

            public int RemainingMillis(int timeoutMillis)
            {
                // TickCount differences stay correct across wraparound; for example a timeout of
                // 5000 with 1000 ms elapsed gives 4000, and a negative result means timed out.
                return timeoutMillis + (mStartTick - Environment.TickCount);
            }

            public bool Received
            {
                // A start tick of 0 marks "received"; the setter ignores its value, so a call
                // cannot be reset to not received except by ReAlloc.
                get { return mStartTick == 0; }
                set { mStartTick = 0; }
            }

            public int MsgNo
            {
                get { return mMsgNo; }
            }

            public int MsgId
            {
                get { return mMsgId; }
            }

            public int SendNo
            {
                get { return mSendNo; }
                set { mSendNo = value; }
            }

            public int Priority
            {
                get { return mPrio; }
            }

            public IASyncCallback Callback
            {
                get { return mCallback; }
                set { mCallback = value; }
            }

            public int Userdata
            {
                get { return mUserdata; }
                set { mUserdata = value; }
            }

            public byte[] Data
            {
                get { return mData; }
                set { mData = value; }
            }

            public int HResult
            {
                get { return mHRes; }
                set { mHRes = value; }
            }
        }

        private partial class SocketConnection
        {
            private Socket mSocket;
            private TConnectInfo mInfo;
            /// <summary>
            /// One send counter and one call slot for each of the 64 message ids of the connection.
            /// </summary>
            private int[] mMsgNrCnts = new int[64];
            private Call[] mMsgIds = new Call[64];
            private int mIdIdx = 0;

            private ManualResetEvent mReceivedEvent = new ManualResetEvent(false);
            private AutoResetEvent mCallbackEvent = new AutoResetEvent(false);
            private ArrayList mCallbacksToCheck = new ArrayList();
            private bool mClosed = false;

            public SocketConnection(Socket socket, TConnectInfo info)
            {
                mSocket = socket;
                mInfo = info;
                // Each connection owns a receive thread and a callback thread, and both run until
                // mClosed is set.
                Thread receiveThread = new Thread(new ThreadStart(ReceiveProc));
                receiveThread.Start();
                Thread callbackThread = new Thread(new ThreadStart(CallbackProc));
                callbackThread.Start();
            }

            public void Close()
            {
                // The flag is set first so that both threads leave their loops once the events
                // below wake them. Disconnect and the receive thread it wakes both close the
                // connection: only the caller that takes the socket closes it and the events.
                mClosed = true;
                Socket socket = Interlocked.Exchange(ref mSocket, null);
                if (socket != null)
                {
                    socket.Shutdown(SocketShutdown.Both);
                    // The events are signalled before being closed so that blocked waiters wake up
                    // instead of waiting out their full timeout.
                    mCallbackEvent.Set();
                    mReceivedEvent.Set();
                    mReceivedEvent.Close();
                    mCallbackEvent.Close();
                    socket.Close();
                }
            }

            public TConnectInfo Info { get { return mInfo; } }

            public int Send(byte[] sendBytes, bool hasCallback, int msgId)
            {
                if (mClosed)
                {
                    throw new NotConnectedException();
                }

                // The call is registered only after a successful send, so a failed send is never
                // watched for a callback.
                int res = mSocket.Send(sendBytes);

                if (hasCallback)
                {
                    lock (mCallbacksToCheck)
                    {
                        mCallbacksToCheck.Add(msgId);
                        mCallbackEvent.Set();
                    }                    
                }
                return res;
            }

            public int Receive(byte[] recvBytes)
            {
                if (mClosed)
                {
                    throw new NotConnectedException();
                }
                if (!mSocket.Blocking)
                {
                    // Waits up to mTimeout for data; the Poll result is not checked, so after an
                    // idle wait Receive throws WouldBlock, which the receive loop takes as a read timeout.
                    mSocket.Poll(Info.mTimeout * 1000, SelectMode.SelectRead);
                }
                return mSocket.Receive(recvBytes);
            }

            public Call AllocCall(int connId, int prio, IASyncCallback cb, int userdata)
            {
                lock (this)
                {
                    // Slots are searched round-robin starting after the last one handed out, so a
                    // freed id is not reused immediately; when the search returns to start, every
                    // slot is taken and null is returned.
                    int start = mIdIdx;
                    Call ret = null;

                    mIdIdx++;
                    while (ret == null && start != mIdIdx)
                    {
                        if (mIdIdx >= 64)
                        {
                            mIdIdx = 0;
                        }
                        if (mMsgIds[mIdIdx] == null)
                        {
                            ret = new Call(connId, mIdIdx, GetSendNo(mIdIdx), prio, cb, userdata);
                            mMsgIds[mIdIdx] = ret;
                        }
                        else
                        {
                            mIdIdx = (mIdIdx + 1) % 64;
                        }
                    }
                    return ret;
                }
            }

            public Call ReAllocCall(int msgId)
            {
                lock (this)
                {
                    Call ret = GetCall(msgId);
                    if (ret != null)
                    {
                        ret.ReAlloc();
                        // A new send number makes any late reply to the previous part fail the
                        // send-number check.
                        ret.SendNo = GetSendNo(msgId);
                    }
                    return ret;
                }
            }

            public Call WaitForCall(int id)
            {
                // Waiting is bounded by mTimeout from the moment of the call, not from when the
                // request was sent.
                long stopTick = Environment.TickCount + Info.mTimeout;

                Call ret = null;
                while (Environment.TickCount <= stopTick)
                {
                    int millis = 0;
                    lock (this)
                    {
                        ret = GetCall(id);
                        // Calls with a callback are left to the callback thread; this loop ends
                        // early only when a call without a callback has been received, or when the
                        // connection closes or the slot is empty.
                        if (mClosed || ret == null || (ret.Callback == null && ret.Received))
                        {
                            stopTick = 0;  // break while
                        }
                        else
                        {
                            millis = (int)(stopTick - Environment.TickCount);
                            if (millis > 0)
                            {
                                // The event is reset under the lock so that a Received signal
                                // coming after this check is not lost.
                                mReceivedEvent.Reset();
                            }
                        }
                    }
                    if (millis > 0)
                    {
                        mReceivedEvent.WaitOne(millis, false);
                    }
                }
                // The slot is always freed, whether the call was received or timed out.
                ret = FreeCall(id);
                return ret;
            }

            public void Received(int id)
            {
                Call call = GetCall(id);
                // Calls with a callback are flagged under the callback list lock so that
                // CallbackProc sees the flag on its next pass.
                if (call != null && call.Callback != null)
                {
                    lock (mCallbacksToCheck)
                    {
                        call.Received = true;
                        mCallbackEvent.Set();
                    }
                }
                else
                {
                    lock (this)
                    {
                        call.Received = true;
                        mReceivedEvent.Set();
                    }
                }
            }

            public void Callback(Call toCallback)
            {
                if (toCallback.Callback != null)
                {
                    int result = toCallback.HResult;
                    byte[] res = toCallback.Data;

                    bool isExRepHndl = toCallback.Callback is ExReplyHandler;
                    try
                    {
                        // Exceptions thrown by user handlers are traced and swallowed so the
                        // callback thread keeps running.
                        toCallback.Callback.ReceiveReplyASync(toCallback.MsgNo, result, ref res, toCallback.Userdata);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Exception in ReceiveReplyASync: " + ex.Message);
                    }
                    // The split-transfer handler reuses its slot across parts, so the slot is
                    // freed only for ordinary handlers.
                    if (!isExRepHndl)
                    {
                        FreeCall(toCallback.MsgId);
                    }
                }
            }

            public Call GetCall(int id)
            {
                lock (this)
                {
                    return id >= 0 && id < 64 ? mMsgIds[id] : null;
                }
            }

            private Call FreeCall(int id)
            {
                lock (this)
                {
                    Call ret = null;
                    if (id >= 0 && id < 64)
                    {
                        ret = mMsgIds[id];
                        mMsgIds[id] = null;
                    }
                    return ret;
                }
            }

            private int SvcCommToHResult(int svcCommErr)
            {
                int err = -1;
                // Maps the controller's error code to a Win32 code and then to an HRESULT; codes
                // outside the enum give -1, which passes through unchanged.
                switch ((SvcCommTError)svcCommErr)
                {
                    case SvcCommTError.eSuccess:
                        err = 0;
                        break;
                    case SvcCommTError.eResultLen:
                        err = 122;
                        break;
                    case SvcCommTError.eArgument:
                        err = 13;
                        break;
                    case SvcCommTError.eHandle:
                        err = 6;
                        break;
                    case SvcCommTError.eNoStation:
                        err = 10065;
                        break;
                    case SvcCommTError.eNoService:
                        err = 120;
                        break;
                    case SvcCommTError.eTimeout:
                        err = 1460;
                        break;
                    case SvcCommTError.eOverflow:
                        err = 10064;
                        break;
                    case SvcCommTError.eSystem:
                        err = 12;
                        break;
                }
                return HRESULT_FROM_WIN32(err);
            }


            protected void ReceiveProc()
            {
                bool goRecv = true;
                while (!mClosed && goRecv)
                {
                    try
                    {
                        int msgId;
                        int sendNo;
                        int errCode;
                        byte[] data;
                        Deserialize(this, out msgId, out sendNo, out errCode, out data);

                        Call call = GetCall(msgId);
                        // Send number 0 is accepted for any call; otherwise a reply must match the
                        // slot's current send number, which drops replies to earlier parts.
                        bool sendNoOk = sendNo == 0 || (call != null && sendNo == call.SendNo);
                        if (sendNoOk && call != null)
                        {
                            call.Data = data;
                            call.HResult = SvcCommToHResult(errCode);
                            Received(msgId);
                        }
                    }
                    catch (SocketException se)
                    {
                        // Read timeouts are expected while idle; any other socket error closes the
                        // connection and stops the loop.
                        if (se.ErrorCode != (int)SocketError.TimedOut && se.ErrorCode != (int)SocketError.WouldBlock)
                        {
                            Close();
                            goRecv = false;
                        }
                    }
                    catch
                    {
                        Close();
                        goRecv = false;
                    }
                }
            }

            protected void CallbackProc()
            {
                Call[] msgIds = new Call[64];
                ArrayList doCallbacks = new ArrayList();
                // The wait is shortened to the nearest pending timeout so timed-out calls are
                // reported without a new event.
                int waitMillis = int.MaxValue;
                while (!mClosed)
                {
                    try
                    {
                        mCallbackEvent.WaitOne(waitMillis, false);
                        waitMillis = int.MaxValue;

                        lock (this)
                        {
                            // A snapshot of the slots is taken so the list can be checked without
                            // holding the connection lock.
                            mMsgIds.CopyTo(msgIds, 0);
                        }
                        lock (mCallbacksToCheck)
                        {
                            doCallbacks.Clear();
                            ArrayList toCheck = new ArrayList();
                            foreach (int msgId in mCallbacksToCheck)
                            {
                                if (msgIds[msgId] != null)
                                {
                                    int remaining = msgIds[msgId].RemainingMillis(Info.mTimeout);
                                    // Timed-out calls are handed to their callback too, with the
                                    // default timeout HRESULT.
                                    if (msgIds[msgId].Received || remaining < 0)
                                    {
                                        doCallbacks.Add(msgIds[msgId]);
                                    }
                                    else
                                    {
                                        toCheck.Add(msgId);
                                        waitMillis = Math.Min(waitMillis, remaining);
                                    }
                                }
                            }
                            // Ids whose slot has been freed are dropped from the list without a
                            // callback.
                            mCallbacksToCheck = toCheck;
                        }
                        // Callbacks run outside both locks, so handlers may send further requests
                        // on this connection.
                        foreach (Call call in doCallbacks)
                        {
                            Callback(call);
                        }
                    }
                    catch (Exception ea)
                    {
                        Trace.WriteLine("Exception in CallbackProc: " + ea.Message);
                    }
                }
            }
        }
        #endregion
    }
}
