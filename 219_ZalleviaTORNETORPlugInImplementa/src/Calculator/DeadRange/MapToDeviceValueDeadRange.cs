using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.DeadRange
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
  public class MapToDeviceValueDeadRange : MapDeadRange
  {
    /// <summary>
    /// The conversion uses the position factor group, not a separate dead range factor.
    /// </summary>
    public MapToDeviceValueDeadRange(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDeviceValueDeadRange"; }
    }

    protected override Variant Calculate()
    {
      // Exactly one display operand is expected.
      double displayValue = Operands[0].Var.Value.DoubleValue;
      return CalculateDeviceValue(ServiceProvider, displayValue);
    }
  }
}
