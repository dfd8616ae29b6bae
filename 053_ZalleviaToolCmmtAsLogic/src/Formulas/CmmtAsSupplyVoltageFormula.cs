/*
 * Derives the actual supply voltage parameter from the load voltage held in internal value I57. It
 * acts only for electric drive components whose configured servo drive has a load voltage below
 * 360. At exactly 230 the parameter is reset to its default. Otherwise the load voltage is
 * multiplied by 1.41, reduced by 70, and clamped to the DC-link voltage limits read from two other
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.Formulas;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using ParameterAddresses = Zallevia.Tool.CmmtAs.CommonLib.ParameterAddresses;

namespace Zallevia.Tool.CmmtAs.Logic.Formulas
{
    /// <summary>
    /// The limit parameters are declared as targets, although the code only reads them, and I57 is
    /// the single input.
    /// </summary>
    [ToolParametersInput]
    [ToolParametersTarget(
        "P0.4814.0.0",
        "P1.2818.0.0",
        "P1.2819.0.0")]
    [InternalParametersInput(InternalParameterAddresses.I57_AddressString)]
    [InternalParametersTarget]
    public class CmmtAsSupplyVoltageFormula : Formula
    {
        public CmmtAsSupplyVoltageFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled)
            : base(messenger, logic, formulaIsDisabled)
        {
        }

        protected override void Calculate(
            IEnumerable<IToolParameter> toolParametersInputs,
            IEnumerable<IToolValue> internalParametersInputs,
            IEnumerable<IToolParameter> toolParametersTargets,
            IEnumerable<IToolValue> internalParametersTargets,
            string addressString, string propertyName)
        {
            // Only object-value changes, or an empty property name, trigger the calculation.
            if (propertyName != string.Empty && propertyName != "ObjectValue")
            {
                return;
            }
            
            IToolParameter actualSupplyVoltageParam = GetTargetToolParameter(ParameterAddresses.P0_4814_0_0);
            // Each limit becomes null when its parameter is missing, which later blocks the
            // calculation without raising an error.
            float? dcLinkVoltageMin = GetTargetToolParameter(ParameterAddresses.P1_2818_0_0)?.GetAs<float>();
            float? dcLinkVoltageMax = GetTargetToolParameter(ParameterAddresses.P1_2819_0_0)?.GetAs<float>();
            IToolValue loadVoltageTestDriveInput = GetInputToolValue(InternalParameterAddresses.I57);

            // Only servo drives with a load voltage below 360 V are handled
            if (!(Logic.DriveComponents is Drives.Interfaces.Logic.DriveComponents.IElectricDriveComponents logicDriveComponents) ||
                !(logicDriveComponents.ServoDriveConfigurationContainer?.ServoDrive?.LoadVoltage < 360) ||
                loadVoltageTestDriveInput == null)
            {
                // A missing servo drive or load voltage makes the lifted comparison with 360
                // return false, so these cases also exit here without writing anything.
                return;
            }

            // Calculate the Supply-Voltage
            var loadVoltage = loadVoltageTestDriveInput.GetAs<float>();

            // Set default value for LoadVoltage == 230, as treatment for max DC-Link voltage
            if (Math.Abs(loadVoltage - 230) < double.Epsilon)
            {
                // Comparing against double.Epsilon means only a value of exactly 230 takes this
                // branch. A value such as 230.5 uses the formula instead.
                actualSupplyVoltageParam?.SetAs(actualSupplyVoltageParam.ObjectDefault);
            }
            else
            {
                // Calculations for normal devices, which use the DC-link voltage
                if (dcLinkVoltageMax != null && dcLinkVoltageMin != null)
                {
                    // The factor 1.41 converts the load voltage to a peak value, and the offset of
                    // -70 is then subtracted from it.
                    const float supplyVoltagePeak = 1.41f;
                    const float safetyAdjustment = -70f;

                    // For example, a load voltage of 200 gives 200 × 1.41 − 70 = 212.
                    float actualSupplyVoltage = loadVoltage * supplyVoltagePeak + safetyAdjustment;
                    // The clamp needs both limits, so if either one is missing the parameter stays
                    // unchanged.
                    actualSupplyVoltageParam?.SetAs(GetValueInLimits(actualSupplyVoltage, (float)dcLinkVoltageMin, (float)dcLinkVoltageMax));
                }
            }
        }

        // Helper methode to clamp a value to a given range
        private float GetValueInLimits(float val, float min, float max)
        {
            // If min is greater than max, the result is max, because Math.Min is applied last.
            return Math.Min(Math.Max(val, min), max);
        }
    }
}
