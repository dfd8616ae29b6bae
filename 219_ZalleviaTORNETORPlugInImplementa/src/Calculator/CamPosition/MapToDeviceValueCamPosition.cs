using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamPosition
{
  /// <summary>
  /// Converts an input value from the display format into the device format.
  /// </summary>
  /// Operation: 
  /// - Input: a double from the display
  /// - Output: a decimal for the device
  /// Input parameters:
  /// - no
  /// Output parameters:
  /// - no
  public class MapToDeviceValueCamPosition : MapCamPosition
  {
    /// <summary>
    /// Result is a decimal so positions wider than a long fit without overflow.
    /// </summary>
    public MapToDeviceValueCamPosition(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDeviceValueCamPosition"; }
    }

    protected override Variant Calculate()
    {
      // Exactly one display operand is read.
      double displayValue = Operands[0].Var.Value.DoubleValue;
      return CalculateDeviceValue(ServiceProvider, displayValue);
    }
  }
}
