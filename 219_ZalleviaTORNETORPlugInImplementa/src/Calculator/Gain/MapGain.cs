/*
 * Scales gain between an int device value and a display double by the fixed constant 65535.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Gain
{
  /// <summary>
  /// This class is a base class for the MapToDisplayValueGain and 
  /// MapToDeviceValueGain classes.
  /// </summary>
  public abstract class MapGain : EnhancedFunctionCalc
  {    
    private const double GainMapFactor = 65535;

    protected MapGain(IEditorServiceProvider serviceProvider)
      : base(serviceProvider)
    {
    }

    public static double CalculateDisplayValue(int deviceValue)
    {     
      // The result is rounded to two places regardless of unit settings, so 32768 shows as 0.5.
      double displayValue = Math.Round(deviceValue / GainMapFactor, 2);
      return displayValue;
    }

    public static int CalculateDeviceValue(double displayValue)
    {      
      double deviceValue = (displayValue * GainMapFactor);

      // The cast truncates toward zero, so 1.5 gives 98302 rather than 98303.
      return (int)deviceValue;
    }
  }

}
