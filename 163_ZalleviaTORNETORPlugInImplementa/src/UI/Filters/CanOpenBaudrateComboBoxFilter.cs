namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  using Zallevia.Common.Parameter;
  using Zallevia.EditorSDK;
  using Zallevia.EditorSDK.Forms;

  /// <summary>
  /// This  Filter filters the defective Baudrate value "255" and the value "7".
  /// </summary>
  public class CanOpenBaudrateComboBoxFilter : CmmoBaseComboBoxFilter
  {
    /// <summary>
    /// Hides two raw values, 255 and 7; every other baud rate stays visible.
    /// </summary>
    public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
    {
      if (enumEntry.Value == 255)
      {
        return false;
      }
      if (enumEntry.Value == 7)
      {
        return false;
      }
      return true;
    }
  }
}
