using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.CamPosition
{
  /// <summary>
  /// Converts an input value from the device format into the display format.
  /// </summary>
  /// Operation: 
  /// - Input: a decimal for the device
  /// - Output: a double for the display
  /// Input parameters:
  /// - no
  /// Output parameters:
  /// - no
  public class MapToDisplayValueCamPosition : MapCamPosition
  {
    /// <summary>
    /// Pairs with MapToDeviceValueCamPosition; both use the cam master factors.
    /// </summary>
    public MapToDisplayValueCamPosition(IEditorServiceProvider serviceProvider)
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
      get { return "MapToDisplayValueCamPosition"; }
    }

    protected override Variant Calculate()
    {
      // Read as a decimal to match the wide device value produced by the inverse conversion.
      decimal deviceValue = Operands[0].Var.Value.DecimalValue;
      return CalculateDisplayValue(ServiceProvider, deviceValue);
    }
  }
}
