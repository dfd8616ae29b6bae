namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.Calculators
{
  using Zallevia.EditorSDK;
  /// <summary>
  /// Converts a display value to a device value.
  /// </summary>
  public class MapToDeviceValue : Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Calculators.MapToDeviceValue
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="MapToDeviceValue"/> class.
    /// </summary>
    /// <param name="serviceProvider">The service provider.</param>
    public MapToDeviceValue(IEditorServiceProvider serviceProvider)
      : base(serviceProvider)
    {
    }

    /// <summary>
    /// Calculates the gain device value.
    /// </summary>
    /// <param name="displayValue">The display value.</param>
    /// <returns></returns>
    protected override long CalculateGainDeviceValue(double displayValue)
    {
      // Uses this instance's service provider, so the result follows the axis binding it currently
      // resolves.
      return CalculateGainDeviceValue(base.ServiceProvider, displayValue);
    }

    /// <summary>
    /// Calculates the gain device value.
    /// </summary>
    /// <param name="serviceProvider">The service provider to retrieve the axis binding.
    /// This must be set as soon as the axis drives bindings can be changed.</param>
    /// <param name="displayValue">The display value to be converted to the device value.</param>
    /// <returns></returns>
    public static long CalculateGainDeviceValue(IEditorServiceProvider serviceProvider, double displayValue)
    {
      // Converts a display gain to a device gain through the shared CmmoBase conversion, keyed by
      // "Gain". The service provider must be current whenever the axis drive bindings can change.
      return CmmoBase.Calculators.MapToDeviceValue.CalculateDeviceValue(serviceProvider, displayValue, "Gain");
    }
  }
}
