using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.Current
{
  /// <summary>
  /// Converts an input value from the device format into the display format.
  /// </summary>
  /// Operation: 
  /// - Input: an int for the device
  /// - Output: a double for the display
  /// Input parameters:
  /// - no
  /// Output parameters:
  /// - no
  public class MapToDisplayValueCurrent : MapCurrent
  {
    /// <summary>
    /// Pairs with MapToDeviceValueCurrent through the fixed factor in MapCurrent.
    /// </summary>
    public MapToDisplayValueCurrent(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDisplayValueCurrent"; }
    }

    protected override Variant Calculate()
    {
      // Read as an int; device values outside the int range cannot be passed here.
      int deviceValue = Operands[0].Var.Value.IntValue;
      return CalculateDisplayValue(ServiceProvider, deviceValue);
    }
  }
}
