using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Degree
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
  public class MapToDisplayValueDegree : MapDegree
  {
    /// <summary>
    /// Pairs with MapToDeviceValueDegree through the fixed constants in MapDegree.
    /// </summary>
    public MapToDisplayValueDegree(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDisplayValueDegree"; }
    }

    protected override Variant Calculate()
    {
      long deviceValue = Operands[0].Var.Value.LongValue;
      return CalculateDisplayValue(ServiceProvider, deviceValue);
    }
  }
}
