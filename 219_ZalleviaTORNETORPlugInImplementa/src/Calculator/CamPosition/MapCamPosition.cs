/*
 * Converts cam master positions between a decimal device value scaled by 2^32 and a display
 * double, using the CamMasterPosition factor and unit factor from the parameter set. The display
 * side divides by 2^32 and by both factors, then rounds to the unit table's edit precision. The
 * device side multiplies back without rounding.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Unit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamPosition
{
  /// <summary>
  /// This class is a base class for the MapToDisplayValueCamPosition and
  /// MapToDeviceValueCamPosition classes.
  /// </summary>
  public abstract class MapCamPosition : EnhancedFunctionCalc
  {    
    /// <summary>
    /// With both factors 1, display value 1 maps to device value 4294967296 and back.
    /// </summary>
    private const double PositionMapFactor = 4294967296.0;

    protected MapCamPosition(IEditorServiceProvider serviceProvider)
      : base(serviceProvider)
    {
    }

    public static double CalculateDisplayValue(IEditorServiceProvider serviceProvider, decimal deviceValue)
    {
      double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.CamMasterPosition.Value;
      double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.CamMasterPosition.Value;
      UnitType unitType = serviceProvider.UnitTable["CamMasterPosition"];

      // The decimal is turned into a double first, so digits beyond double precision are lost.
      double displayValue = (double)((double)deviceValue / PositionMapFactor / factor / unitFactor);

      return Math.Round(displayValue, unitType.EditPrecision);
    }

    public static decimal CalculateDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
    {      
      double factor = ParamsAccessor.GetParams(serviceProvider).FactorGroup.CamMasterPosition.Value;
      double unitFactor = ParamsAccessor.GetParams(serviceProvider).UnitFactorGroup.CamMasterPosition.Value;
      double deviceValue = (displayValue * factor * unitFactor) * PositionMapFactor;

      return (decimal)deviceValue;
    }
  }
}
