/*
 * Private predicates that test a parameter or physical quantity against reference values held
 * elsewhere on this data model. Each uses two-argument Equals, so a null reference value gives
 * false unless the compared value is also null.
 */
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.DataModelBase
{
    public abstract partial class DataModelBase : IDataModel, IService, INeedMessenger, INeedInitialise, INeedArchitectureSpecific
    {
        private bool IsActiveUserUnitParameter(IParameterInfo x)
        {
            // Only the address is compared, so any parameter info whose identifier carries the
            // matching address qualifies.
            return Equals(x.ParameterIdentifier.ParameterAddress, ActiveUserUnitParameterAddress);
        }

        /// <summary>
        /// Each quantity check matches one of the position, speed, acceleration or jerk reference
        /// quantities.
        /// </summary>
        private bool IsPositionQuantity(IPhysicalQuantity x)
        {
            return Equals(x, PhysicalQuantityPosition);
        }

        private bool IsSpeedQuantity(IPhysicalQuantity x)
        {
            return Equals(x, PhysicalQuantitySpeed);
        }

        private bool IsAccelerationQuantity(IPhysicalQuantity x)
        {
            return Equals(x, PhysicalQuantityAcceleration);
        }

        private bool IsJerkQuantity(IPhysicalQuantity x)
        {
            return Equals(x, PhysicalQuantityJerk);
        }
    }
};
