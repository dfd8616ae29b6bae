/*
 * Shared base for the motor torque constant function pair. It uses the fixed scale 4096 together
 * with the UnitFactorGroup.UserDefinedMotorTorqueConstant factor, which is read on every call;
 * unlike the torque and velocity bases, no FactorGroup value is involved. Display values are
 * rounded to the unit's edit precision. Device values are held at a minimum of 41 and truncated
 * toward zero.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Params;
using System.Windows.Forms;
using Zallevia.EditorSDK.VerificationRules;
using Zallevia.EditorSDK.Error;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorTorqueConstant
{
    public abstract class MapUserDefinedMotorTorqueConstant : EnhancedFunctionCalc
    {
        #region Constructor
        protected MapUserDefinedMotorTorqueConstant(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        #endregion
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            //    (deviceValue / 4096.) * torqueUnitFactor

            UnitType displayUnit = serviceProvider.UnitTable["UserDefinedMotorTorqueConstant"];    // convention: motor parameter -> UserDefinedMotorTorqueConstant

            double torqueUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorTorqueConstant.Value; // convention: unit factor group -> name from of UserTable XML file

            // Division by 4096.0 happens in double before scaling, e.g. 2048 with a unit factor of
            // 2 gives 1.0.
            double result = (deviceValue / 4096.0) * torqueUnitFactor; 
            return Math.Round(result, displayUnit.EditPrecision);
        }

        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            // (displayValue * 4096.) / torqueUnitFactor

            double torqueUnitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.UserDefinedMotorTorqueConstant.Value; // convention: unit factor group -> name from of UserTable XML file
            double deviceInt64 = displayValue * 4096.0 / torqueUnitFactor;
            // Raises any smaller result, including zero and negative ones, to 41, so for finite
            // input the device value is never below 41; with a unit factor of 1, 0.005 gives
            // 20.48, which becomes 41.
            if (deviceInt64 < 41.0)
                deviceInt64 = 41.0;


            // Truncation comes after the floor, e.g. 4096.7 becomes 4096.
            return (long)deviceInt64;
        }


    }
}
