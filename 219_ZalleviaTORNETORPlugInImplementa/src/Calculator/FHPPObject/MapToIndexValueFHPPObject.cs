using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Calculator.FHPPObject
{
  /// <summary>
  /// Extracts the index value from an FHPP object device value.
  /// </summary>
  /// Operation: 
  /// - Input: an int from the device
  /// - Output: the index as an int
  /// Input parameters:
  /// - no
  /// Output parameters:
  /// - no
  public class MapToIndexValueFHPPObject : MapFHPPObject
  {
    /// <summary>
    /// Pairs with the PNU extractor; both read the same packed device value.
    /// </summary>
    public MapToIndexValueFHPPObject(IEditorServiceProvider serviceProvider)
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
      get { return "MapToIndexValueFHPPObject"; }
    }

    protected override Variant Calculate()
    {
      // Exactly one packed device value is read.
      int deviceValue = Operands[0].Var.Value.IntValue;
      return CalculateIndexValue(ServiceProvider, (int)deviceValue);
    }
  }
}
