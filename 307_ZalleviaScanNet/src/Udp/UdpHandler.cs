/*
 * Concrete UDP handler that makes the base class's bind operations public with caller-chosen
 * endpoints and forwards each received datagram unchanged to DataReceived.
 */
using System;
using System.Net;

namespace Zallevia.Scan.Net.Udp
{
    public class UdpHandler : UdpHandlerBase
    {
        /// <summary>
        /// Uses the base defaults: a 65536-byte receive buffer and the name UdpHandler.
        /// </summary>
        public UdpHandler()
        {
        }

        public UdpHandler(int payloadBufferSize)
            : base(payloadBufferSize)
        {
        }

        public UdpHandler(string name, int payloadBufferSize)
            : base(name, payloadBufferSize)
        {
        }

        public void Bind(IPEndPoint localEndPoint)
        {
            InnerBind(localEndPoint);
        }

        public void Unbind(IPEndPoint localEndPoint)
        {
            InnerUnbind(localEndPoint);
        }

        public void UnbindAll()
        {
            InnerUnbindAll();
        }

        public event EventHandler<UdpDataEventArgs> DataReceived;

        protected override void OnDataReceived(UdpDataEventArgs data)
        {
            DataReceived?.Invoke(this, data);
        }
    }
}
