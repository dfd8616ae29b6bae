/*
 * Hides record sequence conditions whose comparator function is switched off in the used
 * functions. InitPsp registers the four comparator flags as variable dependencies, and
 * EnumEntryVisible maps each comparator condition to its flag's value. Every other condition stays
 * visible.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  using System;

  using Zallevia.Common;
  using Zallevia.Common.Parameter;
  using Zallevia.EditorSDK;
  using Zallevia.EditorSDK.Forms;

  public class RecordSequenceComboBoxFilter : CmmoBaseComboBoxFilter
  {
    protected override void InitPsp()
    {
      base.InitPsp();
      AddVariableDependency(Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.FullName);
      AddVariableDependency(Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.FullName);
      AddVariableDependency(Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.FullName);
      AddVariableDependency(Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.FullName);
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
      if (enumEntry == null)
      {
        // A null entry is rejected instead of being treated as visible.
        throw new System.ArgumentNullException("enumEntry");
      }

      // The entry's raw value is read as a sequence condition. For example, with ForceComparator
      // false, the ForceComparatorActive entry is hidden, while PositionComparatorActive still
      // follows its own flag.
      switch ((CMMOBaseVarsT.SetSequenceConditionsEnum)enumEntry.Value)
      {
        case CMMOBaseVarsT.SetSequenceConditionsEnum.PositionComparatorActive:
          return Params.CmmoBase.Data.ApplicationData.UsedFunctions.PositionComparator.Value;

        case CMMOBaseVarsT.SetSequenceConditionsEnum.VelocityComparatorActive:
          return Params.CmmoBase.Data.ApplicationData.UsedFunctions.VelocityComparator.Value;
          
        case CMMOBaseVarsT.SetSequenceConditionsEnum.ForceComparatorActive:
          return Params.CmmoBase.Data.ApplicationData.UsedFunctions.ForceComparator.Value;

        case CMMOBaseVarsT.SetSequenceConditionsEnum.TimeComparatorActive:
          return Params.CmmoBase.Data.ApplicationData.UsedFunctions.TimeComparator.Value;

        // Any condition not tied to one of the four comparators is always shown.
        default:
          return true;
      }
		}
	}
}
