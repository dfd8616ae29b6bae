namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  using System;

  using Zallevia.Common;
  using Zallevia.Common.Parameter;
  using Zallevia.EditorSDK;
  using Zallevia.EditorSDK.Forms;

  public class RecordTypeComboBoxFilter : CmmoBaseComboBoxFilter
  {
    protected override void InitPsp()
    {
      base.InitPsp();
    }

    /// <summary>
    /// Determines whether the enum entry is visible.
    /// </summary>
    /// <param name="enumEntry">The enum entry.</param>
    /// <returns>
    /// <c>true</c> if the enum entry is visible; otherwise, <c>false</c>.
    /// </returns>
		public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
		{
      // A null entry throws; every other record type is shown.
      if (enumEntry == null)
      {
        throw new System.ArgumentNullException("enumEntry");
      }

      return true;
		}
	}
}
