// Stand-in for a controller's CommonRemoting service (TCP, optionally TLS): answers connect,
// service lookup, invoke and disconnect requests from a small variable store and a PLCnext
// controller's state (PlcnextDevice) of its own. Loopback only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Arp.Base.Rsc.Commons.Services;

namespace CommonRemotingControllerStandIn
{
    /// <summary>
    /// Wire format (little-endian), as the CommonRemoting client speaks it: every message starts
    /// with a 16-byte header - version u8, flags u8 (0x80 datagramming, 0x40 data tagging, 0x08
    /// secure), command u16, additional header size i16 (a secure header carries a 4-byte token),
    /// data length i16, service handle i16, method handle i16, provider handle i16, checksum i16
    /// (ones' complement of the 16-bit word sum, 0 = unchecked). Until the session is connected,
    /// requests are plain (header + data length bytes). ConnectRequest (7) asks for datagramming
    /// and tagging and is confirmed (8) with the flags granted; from then on every message is sent
    /// as datagrams (i32 length + bytes) closed by the i32 -1, and values carry a one-byte type tag
    /// with 0xFF ending the data. Lookups: GetService (0/1, name; also the client's version probe),
    /// GetServiceProvider (13/14, name; handle in the service-handle field), GetServiceExt (11/12,
    /// provider i16 + name); unknown names are answered with handle 0. Invoke (2/3): arguments in
    /// order, reply holds the return value; a failing call is answered with Error (4): code u32,
    /// ANSI message, empty object array. Disconnect (9/10) ends the session. Once users are added,
    /// writing a variable needs a secure header carrying a session token this controller issued.
    /// Providers: "Arp" (the variables, the login service and the PLCnext services of
    /// <see cref="PlcnextDevice"/>) and "Security" (password authentication). Once users are added,
    /// every PLCnext service call needs a session token too. With a <see cref="TlsEndpoint"/> every
    /// connection starts with a TLS handshake and the requests run inside it.
    /// </summary>
    public class Controller : IDisposable
    {
        public const string ProviderName = "Arp";
        public const uint UnknownVariableError = 0x00010002;
        public const uint UnknownMethodError = 0x00010003;
        public const uint AccessDeniedError = 0x00010004;
        public const uint ServiceFailedError = 0x00010005;

        private const ushort GetServiceRequest = 0x00, GetServiceConfirmation = 0x01, InvokeRequest = 0x02,
            InvokeConfirmation = 0x03, Error = 0x04, ConnectRequest = 0x07, ConnectConfirm = 0x08,
            DisconnectRequest = 0x09, DisconnectConfirm = 0x0a, GetServiceExtRequest = 0x0b,
            GetServiceExtConfirmation = 0x0c, GetServiceProviderRequest = 0x0d, GetServiceProviderConfirmation = 0x0e;
        private const byte TagI4 = 0x08, TagU4 = 0x09, TagUtf8String = 19, TagArray = 20, TagAnsiString = 26,
            TagObject = 28, TagEnd = 0xFF;
        private const short ArpProviderHandle = 1, SecurityProviderHandle = 2,
            VariableServiceHandle = 1, SessionServiceHandle = 2;

        private readonly TcpListener _listener;
        private readonly TlsEndpoint _tls;
        private readonly Dictionary<string, int> _variables = new Dictionary<string, int>();
        private readonly List<ServiceEntry> _services = new List<ServiceEntry>();
        private readonly object _syncRoot = new object();

        public Controller(int port, TlsEndpoint tls = null)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _tls = tls;
            AddServices(ArpProviderHandle, Device.ArpServices());
            AddServices(SecurityProviderHandle, Device.SecurityServices());
        }

        /// <summary>The PLCnext controller's state behind its services.</summary>
        public PlcnextDevice Device { get; } = new PlcnextDevice();

        /// <summary>The port listened on (useful when started with port 0).</summary>
        public int Port
        {
            get { return ((IPEndPoint)_listener.LocalEndpoint).Port; }
        }

        /// <summary>Sessions that ended with a disconnect request.</summary>
        public int ClosedSessions { get; private set; }

        public int? GetVariable(string name)
        {
            lock (_syncRoot)
            {
                int value;
                return _variables.TryGetValue(name, out value) ? value : (int?)null;
            }
        }

        public void AddUser(string name, string password)
        {
            Device.AddUser(name, password);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(AcceptLoop) { IsBackground = true, Name = "CommonRemoting controller stand-in" }.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            var datagramming = false;
            var tagging = false;
            try
            {
                using (client)
                using (var stream = _tls == null ? client.GetStream() : _tls.Accept(client.GetStream()))
                {
                    var reader = new BinaryReader(stream);
                    var writer = new BinaryWriter(stream);
                    while (true)
                    {
                        var request = datagramming ? ReadDatagrams(reader) : ReadPlain(reader);
                        if (request == null)
                        {
                            return;
                        }

                        var command = BitConverter.ToUInt16(request, 2);
                        var version = request[0];
                        var body = new MemoryStream();
                        var reply = new BinaryWriter(body);
                        var payload = new BinaryReader(new MemoryStream(request, 16 + BitConverter.ToInt16(request, 4), request.Length - 16 - BitConverter.ToInt16(request, 4)));
                        switch (command)
                        {
                            case ConnectRequest:
                                // Grants what is asked for; the reply itself still goes out plain.
                                version = Math.Min(version, (byte)4);
                                WriteHeader(reply, version, (byte)(request[1] & 0xC0), ConnectConfirm, 0, 0, 0);
                                Send(writer, body, false);
                                datagramming = (request[1] & 0x80) != 0;
                                tagging = version >= 4 && (request[1] & 0x40) != 0;
                                continue;
                            case GetServiceRequest:
                                WriteHeader(reply, version, Flags(datagramming, tagging), GetServiceConfirmation, FindService(ReadName(payload)), 0, 0);
                                break;
                            case GetServiceProviderRequest:
                                WriteHeader(reply, version, Flags(datagramming, tagging), GetServiceProviderConfirmation,
                                    FindProvider(ReadName(payload)), 0, 0);
                                break;
                            case GetServiceExtRequest:
                                var providerHandle = payload.ReadInt16();
                                var serviceName = ReadName(payload);
                                var serviceHandle = providerHandle == ArpProviderHandle ? FindService(serviceName) : (short)0;
                                if (serviceHandle == 0)
                                {
                                    var entry = _services.FirstOrDefault(e => e.Provider == providerHandle && e.Contract.FullName == serviceName);
                                    serviceHandle = entry == null ? (short)0 : entry.Handle;
                                }
                                WriteHeader(reply, version, Flags(datagramming, tagging), GetServiceExtConfirmation, serviceHandle, 0, providerHandle);
                                break;
                            case InvokeRequest:
                                Invoke(request, payload, reply, version, datagramming, tagging);
                                break;
                            case DisconnectRequest:
                                lock (_syncRoot)
                                {
                                    ClosedSessions++;
                                }
                                WriteHeader(reply, version, Flags(datagramming, tagging), DisconnectConfirm, 0, 0, 0);
                                Send(writer, body, datagramming);
                                return;
                            default:
                                // Not spoken by this controller: the session is dropped.
                                return;
                        }
                        Send(writer, body, datagramming);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        private void Invoke(byte[] request, BinaryReader payload, BinaryWriter reply, byte version, bool datagramming, bool tagging)
        {
            var serviceHandle = BitConverter.ToInt16(request, 8);
            var methodHandle = BitConverter.ToInt16(request, 10);
            var flags = Flags(datagramming, tagging);
            var service = _services.FirstOrDefault(e => e.Handle == serviceHandle);
            if (service != null)
            {
                InvokeService(service, request, payload, reply, version, flags, tagging);
                return;
            }
            var known = methodHandle == 1 || (serviceHandle == VariableServiceHandle && methodHandle == 2);
            var name = known && (serviceHandle == VariableServiceHandle || serviceHandle == SessionServiceHandle) ? ReadString(payload, tagging) : null;
            if (name == null)
            {
                WriteError(reply, version, flags, tagging, UnknownMethodError, "unknown service or method");
                return;
            }

            if (serviceHandle == SessionServiceHandle)
            {
                var password = ReadString(payload, tagging);
                ReadEnd(payload, tagging);
                var token = Device.CreateSession(name, password);
                if (token == null)
                {
                    WriteError(reply, version, flags, tagging, AccessDeniedError, "wrong user name or password");
                    return;
                }
                WriteHeader(reply, version, flags, InvokeConfirmation, serviceHandle, methodHandle, ArpProviderHandle);
                if (tagging)
                {
                    reply.Write(TagU4);
                }
                reply.Write(token.Value);
            }
            else if (methodHandle == 1)
            {
                var value = ReadInt32(payload, tagging);
                ReadEnd(payload, tagging);
                if (!IsAuthenticated(request))
                {
                    WriteError(reply, version, flags, tagging, AccessDeniedError, "session not authenticated");
                    return;
                }
                lock (_syncRoot)
                {
                    _variables[name] = value;
                }
                WriteHeader(reply, version, flags, InvokeConfirmation, serviceHandle, methodHandle, ArpProviderHandle);
            }
            else
            {
                ReadEnd(payload, tagging);
                var result = GetVariable(name);
                if (result == null)
                {
                    WriteError(reply, version, flags, tagging, UnknownVariableError, "unknown variable " + name);
                    return;
                }
                WriteHeader(reply, version, flags, InvokeConfirmation, serviceHandle, methodHandle, ArpProviderHandle);
                if (tagging)
                {
                    reply.Write(TagI4);
                }
                reply.Write(result.Value);
            }
            if (tagging)
            {
                reply.Write(TagEnd);
            }
        }

        /// <summary>
        /// Calls the method of a PLCnext service: arguments in parameter order (out and ref ones are
        /// not sent), then the reply carries the out and ref values in order and the return value.
        /// </summary>
        private void InvokeService(ServiceEntry service, byte[] request, BinaryReader payload, BinaryWriter reply, byte version, byte flags, bool tagging)
        {
            var method = new[] { service.Contract }.Concat(service.Contract.GetInterfaces()).SelectMany(t => t.GetMethods())
                .FirstOrDefault(m => m.GetCustomAttribute<RscMethodAttribute>()?.Index == BitConverter.ToInt16(request, 10));
            var parameters = method == null ? new ParameterInfo[0] : method.GetParameters();
            var implementation = method == null ? null
                : service.Implementation.GetType().GetMethod(method.Name, parameters.Select(p => p.ParameterType).ToArray());
            if (implementation == null)
            {
                WriteError(reply, version, flags, tagging, UnknownMethodError, "unknown service or method");
                return;
            }
            if (service.Provider != SecurityProviderHandle && !IsAuthenticated(request))
            {
                WriteError(reply, version, flags, tagging, AccessDeniedError, "session not authenticated");
                return;
            }

            var arguments = parameters.Select(p => p.ParameterType.IsByRef
                ? (p.ParameterType.GetElementType().IsValueType ? Activator.CreateInstance(p.ParameterType.GetElementType()) : null)
                : RscWire.Read(payload, p.ParameterType, tagging)).ToArray();
            if (tagging)
            {
                RscWire.ReadEnd(payload);
            }
            object result;
            try
            {
                result = implementation.Invoke(service.Implementation, arguments);
            }
            catch (TargetInvocationException e)
            {
                WriteError(reply, version, flags, tagging, ServiceFailedError, e.InnerException.Message);
                return;
            }

            WriteHeader(reply, version, flags, InvokeConfirmation, service.Handle, BitConverter.ToInt16(request, 10), service.Provider);
            for (var i = 0; i < parameters.Length; i++)
            {
                if (parameters[i].ParameterType.IsByRef)
                {
                    RscWire.Write(reply, parameters[i].ParameterType.GetElementType(), arguments[i], tagging);
                }
            }
            if (method.ReturnType != typeof(void))
            {
                RscWire.Write(reply, method.ReturnType, result, tagging);
            }
            if (tagging)
            {
                reply.Write(TagEnd);
            }
        }

        /// <summary>
        /// True when no users are set up, or the request's secure header carries a session token this
        /// controller issued.
        /// </summary>
        private bool IsAuthenticated(byte[] request)
        {
            var secure = (request[1] & 0x08) != 0 && BitConverter.ToInt16(request, 4) == 4;
            return !Device.HasUsers || (secure && Device.IsSessionToken(BitConverter.ToUInt32(request, 16)));
        }

        private short FindProvider(string name)
        {
            return name == ProviderName ? ArpProviderHandle : name == "Security" ? SecurityProviderHandle : (short)0;
        }

        private void AddServices(short provider, IEnumerable<KeyValuePair<Type, object>> services)
        {
            foreach (var service in services)
            {
                _services.Add(new ServiceEntry
                {
                    Provider = provider,
                    Handle = (short)(SessionServiceHandle + 1 + _services.Count),
                    Contract = service.Key,
                    Implementation = service.Value,
                });
            }
        }

        private class ServiceEntry
        {
            public short Provider;
            public short Handle;
            public Type Contract;
            public object Implementation;
        }

        private static short FindService(string name)
        {
            return name == typeof(IVariableService).FullName ? VariableServiceHandle
                : name == typeof(ISessionService).FullName ? SessionServiceHandle : (short)0;
        }

        private static void WriteError(BinaryWriter reply, byte version, byte flags, bool tagging, uint code, string message)
        {
            WriteHeader(reply, version, flags, Error, 0, 0, 0);
            if (tagging)
            {
                reply.Write(TagU4);
            }
            reply.Write(code);
            if (tagging)
            {
                reply.Write(TagAnsiString);
            }
            var bytes = Encoding.ASCII.GetBytes(message);
            reply.Write((ushort)(bytes.Length + 1));
            reply.Write(bytes);
            reply.Write((byte)0);
            if (tagging)
            {
                reply.Write(TagArray);
                reply.Write(TagObject);
            }
            reply.Write(0);
            if (tagging)
            {
                reply.Write(TagEnd);
            }
        }

        private static string ReadString(BinaryReader payload, bool tagging)
        {
            if (tagging && payload.ReadByte() != TagUtf8String)
            {
                return null;
            }
            var length = payload.ReadUInt16();
            return Encoding.UTF8.GetString(payload.ReadBytes(length), 0, length - 1);
        }

        private static int ReadInt32(BinaryReader payload, bool tagging)
        {
            if (tagging && payload.ReadByte() != TagI4)
            {
                throw new IOException("Protocol violation - I4 expected");
            }
            return payload.ReadInt32();
        }

        private static void ReadEnd(BinaryReader payload, bool tagging)
        {
            if (tagging && payload.ReadByte() != TagEnd)
            {
                throw new IOException("Protocol violation - data tag end expected");
            }
        }

        private static string ReadName(BinaryReader payload)
        {
            var bytes = new List<byte>();
            for (var b = payload.ReadByte(); b != 0; b = payload.ReadByte())
            {
                bytes.Add(b);
            }
            return Encoding.UTF8.GetString(bytes.ToArray());
        }

        private static byte Flags(bool datagramming, bool tagging)
        {
            return (byte)((datagramming ? 0x80 : 0) | (tagging ? 0x40 : 0));
        }

        private static void WriteHeader(BinaryWriter writer, byte version, byte flags, ushort command, short serviceHandle, short methodHandle, short providerHandle)
        {
            var header = new byte[16];
            header[0] = version;
            header[1] = flags;
            BitConverter.GetBytes(command).CopyTo(header, 2);
            BitConverter.GetBytes(serviceHandle).CopyTo(header, 8);
            BitConverter.GetBytes(methodHandle).CopyTo(header, 10);
            BitConverter.GetBytes(providerHandle).CopyTo(header, 12);
            BitConverter.GetBytes((ushort)~WordSum(header)).CopyTo(header, 14);
            writer.Write(header);
        }

        private static ushort WordSum(byte[] header)
        {
            uint sum = 0;
            for (var i = 0; i < 16; i += 2)
            {
                sum += BitConverter.ToUInt16(header, i);
            }
            sum = (sum & 0xFFFF) + (sum >> 16);
            sum += sum >> 16;
            return (ushort)sum;
        }

        private static void Send(BinaryWriter writer, MemoryStream body, bool datagramming)
        {
            if (datagramming)
            {
                writer.Write((int)body.Length);
            }
            writer.Write(body.GetBuffer(), 0, (int)body.Length);
            if (datagramming)
            {
                writer.Write(-1);
            }
            writer.Flush();
        }

        /// <summary>A plain request: header, additional header and data length bytes.</summary>
        private static byte[] ReadPlain(BinaryReader reader)
        {
            var header = ReadExactly(reader, 16);
            if (header == null)
            {
                return null;
            }
            CheckHeader(header);
            var rest = ReadExactly(reader, BitConverter.ToInt16(header, 4) + BitConverter.ToInt16(header, 6));
            var request = new byte[16 + rest.Length];
            header.CopyTo(request, 0);
            rest.CopyTo(request, 16);
            return request;
        }

        /// <summary>A framed request: datagrams (length + bytes) up to the end tag -1.</summary>
        private static byte[] ReadDatagrams(BinaryReader reader)
        {
            var request = new MemoryStream();
            var first = ReadExactly(reader, 4);
            if (first == null)
            {
                return null;
            }
            for (var length = BitConverter.ToInt32(first, 0); length != -1; length = reader.ReadInt32())
            {
                request.Write(reader.ReadBytes(length), 0, length);
            }
            var bytes = request.ToArray();
            CheckHeader(bytes);
            return bytes;
        }

        private static void CheckHeader(byte[] request)
        {
            if (request.Length < 16 || (BitConverter.ToInt16(request, 14) != 0 && WordSum(request) != 0xFFFF))
            {
                throw new IOException("Invalid remoting header");
            }
        }

        private static byte[] ReadExactly(BinaryReader reader, int count)
        {
            var bytes = reader.ReadBytes(count);
            if (bytes.Length == 0 && count > 0)
            {
                return null;
            }
            if (bytes.Length < count)
            {
                throw new IOException("Connection closed within a request");
            }
            return bytes;
        }
    }
}
