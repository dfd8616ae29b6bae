using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamPositionSmall
{
  /// <summary>
  /// Converts an input value from the display format into the device format.
  /// </summary>
  /// Operation: 
  /// - Input: a double from the display
  /// - Output: an long for the device
  /// Input parameters:
  /// - no
  /// Output parameters:
  /// - no
  public class MapToDeviceValueCamPositionSmall : MapCamPositionSmall
  {
    /// <summary>
    /// This is the 16-bit scaled form of the cam position conversion.
    /// </summary>
    public MapToDeviceValueCamPositionSmall(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDeviceValueCamPositionSmall"; }
    }

    protected override Variant Calculate()
    {
      // Exactly one display operand is read.
      double displayValue = Operands[0].Var.Value.DoubleValue;
      return CalculateDeviceValue(ServiceProvider, displayValue);
    }
  }
}
