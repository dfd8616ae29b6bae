// The CMMO-ST's operation mode page filters its control profile and control interface boxes with them.
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  using Zallevia.Common.Parameter;

  /// <summary>
  /// Hides the entry that marks an invalid control profile; every profile the device names stays visible.
  /// </summary>
  public class ApplicationDataControlProfileComboBoxFilter : CmmoBaseComboBoxFilter
  {
    public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
    {
      return enumEntry.Value != (int)CMMOBaseVarsT.ControlProfilesEnum.InvalidEnumEntry;
    }
  }

  /// <summary>
  /// Hides the entry for no control interface; every interface the device names stays visible.
  /// </summary>
  public class ApplicationDataControlInterfaceComboBoxFilter : CmmoBaseComboBoxFilter
  {
    public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
    {
      return enumEntry.Value != (int)CMMOBaseVarsT.ControlInterfacesEnum.NotAvailable;
    }
  }
}
