namespace Evvario.Communication
{
    /// <summary>
    /// Reasons of PLC related errors.
    /// </summary>
    public enum PlcError
    {
        /// <summary>The requested feature is not supported on the PLC.</summary>
        NotSupportedOnPlc = 0,
        /// <summary>The service communication version does not match.</summary>
        WrongSvcCommVersion = 1,
        /// <summary>The host name cannot be resolved to an IP address.</summary>
        CannotResolveToIpAddress = 2,
        /// <summary>The host name resolves to an IPv6 address only, which is not supported.</summary>
        CannotResolveToIpAddressIPv6NotSupported = 3,
    }
}
