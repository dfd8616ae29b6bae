/*
 * Shared base for the two motor current functions. It converts between device counts and display
 * current with the fixed factor 0xFFFF × √2, about 92680.49. Display values are rounded to the
 * "Current" unit's edit precision, while device values are truncated toward zero, so a value
 * converted one way and back can differ slightly.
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

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.UserDefinedMotorCurrent
{
    public abstract class MapUserDefinedMotorCurrent : EnhancedFunctionCalc
    {
        #region Constructor
        protected MapUserDefinedMotorCurrent(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        #endregion 
        public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, long deviceValue)
        {
            // The factor is recomputed on each call from the same constants, so both directions
            // use an identical value.
            double factor = 0xFFFF * Math.Sqrt(2);
            UnitType displayUnit = serviceProvider.UnitTable["Current"];

            double result = deviceValue / factor;
            return Math.Round(result, displayUnit.EditPrecision);
        }
        public static long CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
        {
            double factor = 0xFFFF * Math.Sqrt(2);

            double deviceInt64 = displayValue * factor;
            // The cast truncates toward zero, e.g. 2.5 gives 231701.2, stored as 231701.
            return (long)deviceInt64;
        }


    }
}
