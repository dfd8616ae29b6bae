using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Acceleration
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
  public class MapToDisplayValueAcceleration : MapAcceleration
  {
    /// <summary>
    /// Pairs with MapToDeviceValueAcceleration; the two share the factors and scale of
    /// MapAcceleration.
    /// </summary>
    public MapToDisplayValueAcceleration(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDisplayValueAcceleration"; }
    }

    protected override Variant Calculate()
    {
      // The operand is read as a long because the device stores acceleration as an integer.
      long deviceValue = Operands[0].Var.Value.LongValue;
      return CalculateDisplayValue(ServiceProvider, deviceValue);
    }
  }
}
