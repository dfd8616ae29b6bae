namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Calculators
{
  using Zallevia.EditorSDK;

  /// <summary>
  /// Converts a device value to a display value.
  /// </summary>
  public class MapToDisplayValue : Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators.MapToDisplayValue
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="MapToDisplayValue"/> class.
    /// </summary>
    /// <param name="serviceProvider">The service provider.</param>
    public MapToDisplayValue(IEditorServiceProvider serviceProvider)
      : base(serviceProvider)
    {
    }

    /// <summary>
    /// Calculates the gain display value.
    /// </summary>
    /// <param name="deviceValue">The device value.</param>
    /// <returns></returns>
    protected override double CalculateGainDisplayValue(double deviceValue)
    {
      // Uses this instance's service provider, so the result follows the axis binding it currently
      // resolves.
      return CalculateGainDisplayValue(base.ServiceProvider, deviceValue);
    }
    
    /// <summary>
    /// Calculates the gain display value.
    /// </summary>
    /// <param name="serviceProvider">The service provider to retrieve the axis binding.
    /// This must be set as soon as the axis drives bindings can be changed.</param>
    /// <param name="deviceValue">The value to be converted to the display value.</param>
    /// <returns></returns>
    public static double CalculateGainDisplayValue(IEditorServiceProvider serviceProvider, double deviceValue)
    {
      // Converts a device gain to a display gain through the shared CmmoBase conversion, keyed by
      // "Gain". This is the counterpart of MapToDeviceValue.CalculateGainDeviceValue.
      return CmmoBase.Calculators.MapToDisplayValue.CalculateDisplayValue(serviceProvider, deviceValue, "Gain");
    }
  }
}
