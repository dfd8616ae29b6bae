using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Acceleration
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
  public class MapToDeviceValueAcceleration : MapAcceleration
  {
    /// <summary>
    /// The base class reads the acceleration factors through the service provider on every
    /// conversion, so factor changes apply immediately.
    /// </summary>
    public MapToDeviceValueAcceleration(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDeviceValueAcceleration"; }
    }

    protected override Variant Calculate()
    {
      // Exactly one operand is read; RequiredOperands and MaxOperands both being 1 keep the
      // operand list to that size.
      double displayValue = Operands[0].Var.Value.DoubleValue;
      return CalculateDeviceValue(ServiceProvider, displayValue);
    }
  }
}
