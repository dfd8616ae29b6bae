using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamPositionSmall
{
  /// <summary>
  /// Converts an input value from the device format into the display format.
  /// </summary>
  /// Operation: 
  /// - Input: a long for the device
  /// - Output: a double for the display
  /// Input parameters:
  /// - no
  /// Output parameters:
  /// - no
  public class MapToDisplayValueCamPositionSmall : MapCamPositionSmall
  {
    /// <summary>
    /// Pairs with MapToDeviceValueCamPositionSmall through the 65536 scale.
    /// </summary>
    public MapToDisplayValueCamPositionSmall(IEditorServiceProvider serviceProvider)
      : base(serviceProvider)
    {
    }

    protected override int RequiredOperands
    {
      get { return 1; }
    }

    protected override int MaxOperands
    {
      get { return RequiredOperands; }
    }

    protected override string Operation
    {
      get { return "MapToDisplayValueCamPositionSmall"; }
    }

    protected override Variant Calculate()
    {
      // Read as a long and divided by 65536 and the cam master factors.
      long deviceValue = Operands[0].Var.Value.LongValue;
      return CalculateDisplayValue(ServiceProvider, deviceValue);
    }
  }
}
