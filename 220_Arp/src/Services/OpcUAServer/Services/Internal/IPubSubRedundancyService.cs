using Arp.Base.Rsc.Commons.Services;

namespace Arp.Services.OpcUAServer.Services.Internal
{
    /// <summary>
    ///  This is the RS service interface to the dynamic publish subscribe redundancy service.
    ///  Currently it is only working for OPC UA connections.
    ///  PLCs which are configured to OPC UA do publish their data to the Proficloud.
    ///  When the property "IsRedundancyActive" is active, the Proficloud changes to the mirror publish layout.
    /// </summary>
    [RscService("Arp")]
    public interface IPubSubRedundancyService
    {
        /// <summary>
        /// This method dynamically adopts the Publish/Subscribe layout.
        /// </summary>
        /// <param name="enable"> true, The Publish/Subscribe layout is mirrored, which means Sender and Receiver changes. All PLCs publish with a mirrored PubSubLayout. 
        ///                       false, The normal layout is valid. </param>
        [RscMethod(1)]
        void ActivateRedundancyMode(bool enable);

        /// <summary>
        /// This property shows if the dynamic publish subscribe redundancy service is active. 
        /// The PLC is in active redundancy mode with an OPC UA connection. 
        /// For all other communication protocols, the Property returns always false.
        /// </summary>
        /// <returns>  true, The Publish/Subscribe is mirrored. 
        ///              false, The Publish/Subscribe is NOT mirrored. </returns>
        [RscMethod(2)]
        bool IsRedundancyModeActive();

        /// <summary>
        /// This is a backup function to the PLCs of InterFW3.0 1st gen devices. 
        /// After a power off/on cycle, it is common that the Proficloud proxy publish and subscribe variables are changed.
        /// This method checks that all PLCs of the parameterized Proficloud proxies
        /// are getting the correct ProficloudIsPrimary variable and are using the correct publish layout.
        /// </summary>  
        /// <param name="enable"> true, The PLC is the primary PLC; 
        ///                       false, The PLC is the secondary PLC </param>
        [RscMethod(3)]
        void SetIsPrimary(bool enable);
    }
}
