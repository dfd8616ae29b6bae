/*
 * Combo box filter that, after the base setup, registers the developers mode variable as a
 * dependency, yet shows every enum entry whatever its value.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  using Zallevia.Common;
  using Zallevia.Common.Parameter;
  using Zallevia.EditorSDK;
  using Zallevia.EditorSDK.Forms;

  public class ExcmSizeComboBoxFilter : CmmoBaseComboBoxFilter
  {
    protected override void InitPsp()
    {
      base.InitPsp();
      AddVariableDependency(Params.CmmoBase.Data.DevelopersMode.FullName);
    }

    public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
    {
      return true;
    }
  }
}
