/*
 * Maps the address hooks of ElectricDeviceEngineeringDataDeviceToolService to fixed CMMT-AS device
 * parameter and internal parameter addresses. Each member only returns a constant, so changing a
 * value here moves which device entry the base class works on for that purpose. The protected
 * members cover device identity, catalog path, user units and supply voltage. The public ones
 * cover the low DC-link limit and the application mass.
 */
using Zallevia.EngineeringData.Contract;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;

using Zallevia.Tool.Drives.LogicBase.ContractServices.EngineeringData;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Composition;
using ParameterAddresses = Zallevia.Tool.CmmtAs.DeviceDescription.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.ContractServices.EngineeringData
{
    /// <summary>
    /// Exported as IEngineeringDataDeviceToolService and Shared, so one instance serves every
    /// consumer.
    /// </summary>
    [Export(typeof(IEngineeringDataDeviceToolService)), Shared]
    public class CmmtAsEngineeringDataDeviceToolService : ElectricDeviceEngineeringDataDeviceToolService
    {
        protected override ParameterAddress DeviceConfiguredParameterAddress => ParameterAddresses.P1_1207_0_0;
        /// <summary>
        /// Catalog path and supply voltage come from internal addresses (I-prefixed), not from the
        /// device's own parameter set.
        /// </summary>
        protected override InternalParameterAddress CatalogPathInternalParameterAddress => InternalParameterAddresses.I19;
        protected override ParameterAddress DeviceIdentCodeParameterAddress => ParameterAddresses.P0_71_0_0;
        protected override ParameterAddress DeviceNameParameterAddress => ParameterAddresses.P0_902_0_0;
        protected override ParameterAddress ActiveUserUnitToolParameterAddress => ParameterAddresses.P1_1150_0_0;

        protected override InternalParameterAddress SupplyVoltageInternalParameterAddress => InternalParameterAddresses.I57;

        #region DcLink
        /// <summary>
        /// The low DC-link limit uses three addresses: the user value, then its lower and upper
        /// bound.
        /// </summary>
        public override ParameterAddress DcLimitLowUserToolParameterAddress => ParameterAddresses.P0_4814_0_0;
        public override ParameterAddress DcLimitLowMinToolParameterAddress => ParameterAddresses.P1_2818_0_0;
        public override ParameterAddress DcLimitLowMaxToolParameterAddress => ParameterAddresses.P1_2819_0_0;
        #endregion

        #region Presets
        public override ParameterAddress ApplicationMassToolParameterAddress => ParameterAddresses.P1_1193_0_0;
        #endregion

    }
}
