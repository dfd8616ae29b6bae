using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Degree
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
  public class MapToDeviceValueDegree : MapDegree
  {
    /// <summary>
    /// This direction needs no parameter set; the degree scaling is fixed in MapDegree.
    /// </summary>
    public MapToDeviceValueDegree(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDeviceValueDegree"; }
    }

    protected override Variant Calculate()
    {
      // Exactly one display operand is read.
      double displayValue = Operands[0].Var.Value.DoubleValue;
      return CalculateDeviceValue(displayValue);
    }
  }
}
