using Arp.Base.Rsc.Commons.Services;
using Syritia.CommonRemoting.Internal;
using Syritia.CommonRemoting.Internal.Commands;
using Syritia.CommonRemoting.Security;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Security;

namespace Syritia.CommonRemoting
{
    /// <summary>
    /// The contract CommonRemotingProvider implements.
    /// </summary>
    public interface IRemotingAdapter : IServiceProvider, IDisposable
    {
        ISecurityLayer SecurityLayer { get; }
        bool IsConnected { get; }
        bool IsAuthenticated { get; }
        RemotingVersion CurrentRemotingVersion { get; }
        void Connect(TcpCommunicationSettings settings);
        bool Connect(TcpCommunicationSettings settings, bool throwException);
        void Connect(BindingCommunicationSettings settings);
        bool Connect(BindingCommunicationSettings settings, bool throwException);
        void Connect(ICommunicationChannel communicationChannel, bool offlineConnection);
        bool Connect(ICommunicationChannel communicationChannel, bool bufferStream, bool throwException);
        void Disconnect();
        void Disconnect(bool disconnectRemote);
        object GetService(Type serviceType);
        object GetService(int serviceProviderHandle, Type serviceType);
        object GetService(string serviceProviderName, Type serviceType);
        T GetService<T>() where T : class;
        T GetService<T>(int serviceProviderHandle) where T : class;
        T GetService<T>(string serviceProvider) where T : class;
        T GetService<T>(bool throwException) where T : class;
        T GetService<T>(int serviceProviderHandle, bool throwException) where T : class;
        T GetService<T>(string serviceProvider, bool throwException) where T : class;
        int GetServiceProvider(string serviceProviderName);
        int GetServiceInfo(string serviceProviderName);
        void Authenticate(SecurityToken authenticationToken);
        void ClearAuthentication();
        void ChangeAuthentication(SecurityToken authenticationToken);
    }
}
