/*
 * Computes a rated torque target value for an electric drive. If the motor is not user-defined and
 * carries a rated torque, that value is copied; otherwise the torque constant is multiplied by the
 * rated current. A missing input parameter or a missing motor configuration container leaves the
 * target unchanged.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public abstract class RatedTorqueFormula : Formula
    {
        protected RatedTorqueFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected abstract ParameterAddress TorqueConstantParameterAddress { get; }
        protected abstract ParameterAddress RatedCurrentParameterAddress { get; }
        protected abstract InternalParameterAddress RatedTorqueInternalParameterAddress { get; }

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets, string addressString = null, string propertyName = null)
        {
            // Null, empty and ObjectValue property names pass, compared ordinally; any other name
            // ends the calculation.
            if (propertyName != null &&
                !string.Equals(propertyName, string.Empty, System.StringComparison.Ordinal) &&
                !string.Equals(propertyName, nameof(Zallevia.Tool.Drives.CommonLibBase.Interfaces.ICalculatable.ObjectValue), System.StringComparison.Ordinal))
            {
                return;
            }

            var torqueConstantParameter = GetInputToolParameter(TorqueConstantParameterAddress);
            var ratedCurrentParameter = GetInputToolParameter(RatedCurrentParameterAddress);
            // The target may be null; every write below is null-conditional, so the calculation
            // then has no effect.
            var ratedTorqueParameter = GetTargetToolValue(RatedTorqueInternalParameterAddress);

            if (torqueConstantParameter != null && ratedCurrentParameter != null)
            {
                // Drive components that are not IElectricDriveComponents give a null container,
                // and nothing is written.
                var eDriveComponents = (Logic?.DriveComponents as IElectricDriveComponents);
                var motorConfigurationContainer = eDriveComponents?.MotorConfigurationContainer;

                if (motorConfigurationContainer != null)
                {
                    if (!motorConfigurationContainer.IsMotorUserDefined)
                    {
                        if (motorConfigurationContainer?.Motor?.RatedTorque != null)
                        {
                            // The early return keeps the motor's stored rated torque instead of
                            // the computed product.
                            ratedTorqueParameter?.SetAs<double?>(motorConfigurationContainer.Motor.RatedTorque);
                            return;
                        }
                        // Used when the motor has no rated torque; for example, a torque constant
                        // of 0.8 times a rated current of 2.5 gives 2.0.
                        var ratedTorqueValue = (torqueConstantParameter.GetAs<double>() * ratedCurrentParameter.GetAs<double>());
                        ratedTorqueParameter?.SetAs<double>(ratedTorqueValue);
                    }
                    else
                    {
                        // User-defined motors skip the motor lookup and always use the product.
                        var ratedTorqueValue = (torqueConstantParameter.GetAs<double>() * ratedCurrentParameter.GetAs<double>());
                        ratedTorqueParameter?.SetAs<double>(ratedTorqueValue);
                    }

                }
            }
        }

    }
}
