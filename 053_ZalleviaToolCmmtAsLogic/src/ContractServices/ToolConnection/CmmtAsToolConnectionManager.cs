/*
 * Adapts the shared ToolConnectionManager to the CMMT-AS. It names the addresses for catalog path
 * and controller ident code, the catalog path prefixes for ProfiNet and EtherCAT, and the product
 * codes accepted for each fieldbus. It also supplies the EtherCAT connector implementation. The
 * ILogic passed to the constructor goes straight to the base class, which owns all connection
 * behavior.
 */
using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.ToolToTool.Contract;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.ContractServices.ToolConnection
{
    [EssentialForLogicModuleAddressStrings(
        "I19",
        "P0.71.0.0"
        )]
    public class CmmtAsToolConnectionManager : ToolConnectionManager
    {
        protected override InternalParameterAddress CatalogPathParameterAddress => InternalParameterAddresses.I19;
        protected override ParameterAddress ControllerIdentCodeParameterAddress => ParameterAddresses.P0_71_0_0;

        /// <summary>
        /// Both prefixes are percent-encoded (%20 for a space, %26 for an ampersand) and end with a
        /// slash. Only the fieldbus folder segment differs between them.
        /// </summary>
        protected override string CatalogPathProfiNetText => "Device%20Types/ProfiNet%20Slave/Zallevia%20AG%20%26%20Co.%20KG/Electric%20Drives/";
        protected override string CatalogPathEtherCatText => "Device%20Types/EtherCAT%20Slave/Zallevia%20AG%20%26%20Co.%20KG/Electric%20Drives/";

        /// <summary>
        /// Factory hook that returns the CMMT-AS EtherCAT connector, built from the same logic,
        /// messenger and connector services the base passes in.
        /// </summary>
        protected override EtherCatConnector CreateEtherCatConnector(ILogic logic, IMessenger messenger, IToolConnector toolConnector, IToolConnectionService toolConnectionService)
        {
            return new CmmtAsEtherCatConnector(logic, messenger, toolConnector, toolConnectionService);
        }

        /// <summary>
        /// Seven EtherCAT part codes, each with the "-EC-S1" suffix; the ProfiNet and EtherNet/IP
        /// lists mirror them with "-PN-" and "-EP-".
        /// </summary>
        protected override List<string> EtherCatProducts { get; } = new List<string>()
        {
            "CMMT-AS-C2-3A-EC-S1",
            "CMMT-AS-C4-3A-EC-S1",
            "CMMT-AS-C2-11A-P3-EC-S1",
            "CMMT-AS-C3-11A-P3-EC-S1",
            "CMMT-AS-C5-11A-P3-EC-S1",
            "CMMT-AS-C7-11A-P3-EC-S1",
            "CMMT-AS-C12-11A-P3-EC-S1",
        };

        protected override List<string> ProfiNetProducts { get; } = new List<string>()
        {
            "CMMT-AS-C2-3A-PN-S1",
            "CMMT-AS-C4-3A-PN-S1",
            "CMMT-AS-C2-11A-P3-PN-S1",
            "CMMT-AS-C3-11A-P3-PN-S1",
            "CMMT-AS-C5-11A-P3-PN-S1",
            "CMMT-AS-C7-11A-P3-PN-S1",
            "CMMT-AS-C12-11A-P3-PN-S1"
        };

        protected override List<string> EthernetIpProducts { get; } = new List<string>()
        {
            "CMMT-AS-C2-3A-EP-S1",
            "CMMT-AS-C4-3A-EP-S1",
            "CMMT-AS-C2-11A-P3-EP-S1",
            "CMMT-AS-C3-11A-P3-EP-S1",
            "CMMT-AS-C5-11A-P3-EP-S1",
            "CMMT-AS-C7-11A-P3-EP-S1",
            "CMMT-AS-C12-11A-P3-EP-S1",
        };

        /// <summary>
        /// Adds no setup of its own; all state comes from the base constructor.
        /// </summary>
        public CmmtAsToolConnectionManager(ILogic logic) : base(logic)
        {
        }
    }
}
