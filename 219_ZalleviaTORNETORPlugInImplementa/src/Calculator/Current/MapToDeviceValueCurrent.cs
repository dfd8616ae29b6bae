using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Current
{
  /// <summary>
  /// Converts an input value from the display format into the device format.
  /// </summary>
  /// Operation: 
  /// - Input: a double from the display
  /// - Output: an int for the device
  /// Input parameters:
  /// - no
  /// Output parameters:
  /// - no
  public class MapToDeviceValueCurrent : MapCurrent
  {
    /// <summary>
    /// This direction needs no parameter set because the current factor is a constant in
    /// MapCurrent.
    /// </summary>
    public MapToDeviceValueCurrent(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDeviceValueCurrent"; }
    }

    protected override Variant Calculate()
    {
      // The display value is read as a double and truncated to an int device value.
      double displayValue = Operands[0].Var.Value.DoubleValue;
      return CalculateDeviceValue(displayValue);
    }
  }
}
