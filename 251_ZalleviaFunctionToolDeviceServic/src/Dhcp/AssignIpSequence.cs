/*
 * Runs one DHCP offer/acknowledge exchange for a single discovered client. ExecuteAsync subscribes
 * to the server's DataReceived event, sends an offer built from the discover message and the
 * configured address settings, and then waits up to one second for a matching request.
 * OnDhcpDataReceived finishes that wait with true when the request names the offer's server
 * identifier and with false otherwise, and only true leads to an acknowledge. A semaphore keeps
 * runs from overlapping, and the finally block unsubscribes the handler and clears the per-run
 * fields.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Scan.Net.Dhcp;

namespace Zallevia.FunctionTool.DeviceServices.Dhcp;

public class AssignIpSequence
{
    private readonly DhcpServer _dhcpServer;
    private readonly IPEndPoint _localEndPoint;
    private readonly DhcpMessage _discover;
    /// <summary>
    /// ExecuteAsync and the event handler share _offer, _request and the completion source, so only
    /// one run at a time may hold them.
    /// </summary>
    private readonly SemaphoreSlim _mutex = new(1, 1);

    private DhcpMessage _offer;
    private DhcpMessage _request;
    private TaskCompletionSource<bool> _offerCompletionSource;

    public AssignIpSequence(DhcpServer dhcpServer, IPEndPoint localEndPoint, DhcpMessage discover, IPAddress address, IPAddress subnetMask)
    {
        _dhcpServer = dhcpServer;
        _localEndPoint = localEndPoint;
        _discover = discover;

        Address = address;
        SubnetMask = subnetMask;
    }

    public IPAddress Address { get; }
    public IPAddress SubnetMask { get; }
    public IPAddress Dns { get; set; }
    public IPAddress Gateway { get; set; }
    public uint? IpAddressLeaseTime { get; set; }
    public uint? RenewalTimeValue { get; set; }
    public uint? RebindingTimeValue { get; set; }

    public async Task<bool> ExecuteAsync()
    {
        await _mutex.WaitAsync();
        using var cts = new CancellationTokenSource();
        try
        {
            // Until the offer callback below stores _offer, the handler finds it null and ignores
            // every message, even though it is already subscribed.
            _offerCompletionSource = new();
            _dhcpServer.DataReceived += OnDhcpDataReceived;
            // An unset lease time is sent as 0 through GetValueOrDefault. The callback stores the
            // offer, which arms the handler, and adjusts its options before it goes out.
            _dhcpServer.SendOffer(_localEndPoint, _discover, Address, SubnetMask, IpAddressLeaseTime.GetValueOrDefault(), offer =>
            {
                _offer = offer;
                var options = _offer.Options;
                if (RenewalTimeValue.HasValue)
                    options.RenewalTimeValue = RenewalTimeValue.Value;
                if (RebindingTimeValue.HasValue)
                    options.RebindingTimeValue = RebindingTimeValue.Value;

                // DNS and router options are added only when the client listed them in its
                // parameter request list and the value is set and not 0.0.0.0.
                var discoverParameterRequestList = _discover.Options.ParameterRequestList;
                if (discoverParameterRequestList.Contains(DhcpOptionCode.DomainNameServerOption) 
                    && Dns != null && !Dns.Equals(IPAddress.Any))
                    options.DomainNameServer = [Dns];

                if (discoverParameterRequestList.Contains(DhcpOptionCode.RouterOption) 
                    && Gateway != null && !Gateway.Equals(IPAddress.Any))
                    options.Router = [Gateway];
            });

            // If no matching request arrives within 1000 ms, a TimeoutException is thrown.
            // Cancelling cts in finally ends the pending delay when the request wins the race.
            var timeoutTask = Task.Delay(1000, cts.Token);
            if (await Task.WhenAny(_offerCompletionSource.Task, timeoutTask) == timeoutTask)
                throw new TimeoutException();

            // Result does not block here, because WhenAny has already returned the completed
            // completion task.
            if (_offerCompletionSource.Task.Result)
            {
                _dhcpServer.SendAck(_localEndPoint, _offer, _request);
                return true;
            }

            return false;
        }
        finally
        {
            _dhcpServer.DataReceived -= OnDhcpDataReceived;
            cts.Cancel();
            _offerCompletionSource = null;
            _offer = null;
            _request = null;
            _mutex.Release();
        }
    }

    private void OnDhcpDataReceived(object s, DhcpDataEventArgs args)
    {
        // The fields are copied to locals because the finally block of ExecuteAsync may null them
        // while this handler runs.
        var offer = _offer;
        var completionSource = _offerCompletionSource;
        if (offer == null || completionSource == null) 
            return;

        var message = args.Message;
        // Only a Request from the discovered hardware address that carries the offer's transaction
        // ID counts; all other traffic is ignored.
        if (message.Options.MessageType == DhcpMessageType.Request
            && message.ClientHardwareAddress.SequenceEqual(_discover.ClientHardwareAddress)
            && message.TransactionId == offer.TransactionId)
        {
            if (Equals(message.Options.ServerIdentifier,offer.Options.ServerIdentifier))
            {
                _request = message;
                // TrySetResult is used because more matching requests can arrive after the first
                // one has decided the outcome; those later results are dropped.
                completionSource.TrySetResult(true);
            }
            else
            {
                completionSource.TrySetResult(false);
            }
        }
    }
}
