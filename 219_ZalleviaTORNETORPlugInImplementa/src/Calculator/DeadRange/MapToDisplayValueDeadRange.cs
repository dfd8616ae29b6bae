using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.DeadRange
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
  public class MapToDisplayValueDeadRange : MapDeadRange
  {
    /// <summary>
    /// Pairs with MapToDeviceValueDeadRange; both use the same factors.
    /// </summary>
    public MapToDisplayValueDeadRange(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDisplayValueDeadRange"; }
    }

    protected override Variant Calculate()
    {
      // Read as a long, so position values wider than 32 bits are kept.
      long deviceValue = Operands[0].Var.Value.LongValue;
      return CalculateDisplayValue(ServiceProvider, deviceValue);
    }
  }
}
