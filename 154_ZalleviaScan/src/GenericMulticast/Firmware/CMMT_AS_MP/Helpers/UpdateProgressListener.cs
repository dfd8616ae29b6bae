/*
 * Polls a device over UDP for firmware update progress and raises ReceiveEvent with each parsed
 * reply. StartListener connects a UdpClient to the target and sends the command once. It then
 * starts a background loop that resends the command every sendWaitTime milliseconds and begins an
 * asynchronous receive each time. ReceiveCallback completes a receive, hands the bytes to
 * UpdateProgress.Parse and raises the event. The _isRunning flag, read by the loop and cleared by
 * StopListener or by the loop's error path, is what ends polling, and StopListener closes the
 * socket before it waits for the loop.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers
{
    public class UpdateProgressListener
    {
        public delegate void ReceiveEventDelegate(UpdateProgress receivedResponse);
        /// <summary>
        /// Raised on the thread that completes the receive, not on the caller's thread; the
        /// argument is null whenever UpdateProgress.Parse rejects the datagram.
        /// </summary>
        public event ReceiveEventDelegate ReceiveEvent;
        private const string DefaultUpdateInfoCommand = "GETUPDATEINFO";
        private const int DefaultSendWaitTime = 1000;
        private const int DefaultPort = 10004;

        private readonly IPAddress _targetIpAddress;
        private readonly int _targetPort;
        private readonly byte[] _sendPacket;
        private UdpClientCallbackContainer _callbackContainer;
        private bool _isRunning;
        
        private UdpClient _udpClient = null;
        private IPEndPoint _remoteIpEndPoint;
        private Task _updateProgressListenerTask;
        private readonly int _sendWaitTime;
        private ScanLogger _logger;
        public UpdateProgressListener(IPAddress targetIpAddress, ScanLogger logger, int targetPort = DefaultPort,
            int sendWaitTime = DefaultSendWaitTime, string updateInfoCommand = DefaultUpdateInfoCommand)
        {
            _targetIpAddress = targetIpAddress;
            _targetPort = targetPort;
            // The command is encoded once, and the same bytes are sent on every poll.
            _sendPacket = Encoding.UTF8.GetBytes(updateInfoCommand);
            _sendWaitTime = sendWaitTime;
            _isRunning = false;
            _logger = logger;
        }

        /// <summary>
        /// Returns false and does nothing if polling already runs; a failure in Connect or in the
        /// first Send propagates as an exception before the flag is set.
        /// </summary>
        public bool StartListener()
        {
            if (_isRunning)
            {
                return false;
            }

            InitialiseListener();
            return _isRunning;
        }

        public bool StopListener()
        {
            if (!_isRunning)
                return false;

            _isRunning = false;
            TearDownListener();
            // After teardown this is always true; false comes only from the early return when
            // polling was not running, which includes a loop that already stopped itself after an
            // error.
            return _isRunning == false;
        }

        private void InitialiseListener()
        {
            _remoteIpEndPoint = new IPEndPoint(_targetIpAddress, _targetPort);
            _udpClient = new UdpClient();
            _callbackContainer = new UdpClientCallbackContainer {UdpClient = _udpClient, IpEndPoint = _remoteIpEndPoint};

            _udpClient.Connect(_remoteIpEndPoint);
            _udpClient.Send(_sendPacket, _sendPacket.Length);
            // Set before the polling task starts, which ends as soon as it finds the flag cleared.
            _isRunning = true;
            _updateProgressListenerTask = Task.Factory.StartNew(SendUpdateProgressRequest);
        }
        

        private void TearDownListener()
        {
            _udpClient?.Close();
         

            // Waits at most 2 s for the loop, which may still be inside its sleep. Dispose is then
            // called only if the loop has ended.
            var taskDone = _updateProgressListenerTask.Wait(2000);
            if (taskDone)
                _updateProgressListenerTask.Dispose();
        }

        private void SendUpdateProgressRequest()
        {
            try
            {
                while (_isRunning)
                {
                    // Each pass starts a new receive and then sleeps, so with the default of 1000
                    // ms the device is asked about once per second whether or not it has answered.
                    var sendXBytes = _udpClient.Send(_sendPacket, _sendPacket.Length);
                    var asyncResult = _udpClient.BeginReceive(ReceiveCallback, _callbackContainer);
                    Thread.Sleep(_sendWaitTime);
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                // The flag check separates a failure during normal polling from the exception Send
                // throws once StopListener has closed the socket; only the first case is logged
                // and closes the client here.
                if (_isRunning)
                {
                    _logger.LogInformation($"Progress polling of {_targetIpAddress} stopped after an error", null);
                    _udpClient?.Close();
                    _isRunning = false;
                }
            }

        }

        private void ReceiveCallback(IAsyncResult asyncResult)
        {
            if (asyncResult?.AsyncState is UdpClientCallbackContainer container)
            {
                var udpClient = container.UdpClient;
                var remoteEndPoint = container.IpEndPoint;

                try
                {
                    // EndReceive throws ObjectDisposedException once the client is closed, which
                    // is the expected outcome for a receive still pending when polling stops.
                    var receivedObject = udpClient.EndReceive(asyncResult, ref remoteEndPoint);
                    OnReceiveEvent(receivedObject);
                }
                catch (ObjectDisposedException)
                {
                    _logger.LogInformation($"Received ObjectDisposedException while trying to receive progress from {_targetIpAddress}", null);

                }
                catch (SocketException)
                {
                    _logger.LogInformation($"Received SocketException while trying to receive progress from {_targetIpAddress}", null);
                }
            }
        }

        private void OnReceiveEvent(byte[] receivedResponse)
        {
            ReceiveEvent?.Invoke(UpdateProgress.Parse(receivedResponse));
        }
    }
}
