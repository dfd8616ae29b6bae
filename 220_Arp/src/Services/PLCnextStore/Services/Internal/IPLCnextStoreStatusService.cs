/*
 * Declares a status and settings interface with ten numbered methods and the enums it exchanges;
 * CloudStatus is the return type of both GetM2MStatus and GetPLCnextStoreStatus.
 */
using Arp.Base.Rsc.Commons.Services;
using System;

namespace Arp.Services.PLCnextStore.Services.Internal
{
    public enum CloudStatus
    {
        None = 0,
        ServiceAvailable = 1,
        ServiceNotAvailable = 2,
        DnsFailure = 3,
        InternetFailure = 4,
        ServiceInMaintenance = 5,
    }

    /// <summary>
    /// Offline is 0, so a default-initialized ConnectionState reads as Offline.
    /// </summary>
    public enum ConnectionState
    {
        Offline = 0,
        Connecting = 1,
        Online = 2,
        DisconnectTriggered = 3,
        Disconnecting = 4,
        Deregister = 5
    };

    [RscService("Arp"), Wbm, Secure]
    public interface IPLCnextStoreStatusService
    {
        [RscMethod(1)]
        void SetEnabledState(EnabledState state);

        [RscMethod(2)]
        EnabledState GetEnabledState();

        [RscMethod(3)]
        void DeregisterFromProficloud();

        [RscMethod(4)]
        [return: MaxStringSize(512)]
        string GetCloudUuid();

        [RscMethod(5)]
        CloudStatus GetM2MStatus();

        [RscMethod(6)]
        ConnectionState GetConnectionStatus();

        [RscMethod(7)]
        RegistrationState GetRegistrationStatus();

        [RscMethod(8)]
        CloudStatus GetPLCnextStoreStatus();

        [RscMethod(9)]
        [return: MaxStringSize(128)]
        string GetSystemTime();

        [RscMethod(10)]
        void Reconnect();
    }

    /// <summary>
    /// Registered is 0, so a default-initialized RegistrationState reads as Registered rather than
    /// NotRegistered.
    /// </summary>
    public enum RegistrationState
    {
        Registered = 0,
        NotRegistered = 1
    };

    /// <summary>
    /// Marked Flags with power-of-two members so that settings combine bitwise: Proficloud |
    /// AppStore is 1 + 4 = 5, and None (0) has no bits set.
    /// </summary>
    [Flags]
    public enum EnabledState
    {
        None = 0,
        Proficloud = 1,
        Tsd = 2,
        AppStore = 4,
    };
}
