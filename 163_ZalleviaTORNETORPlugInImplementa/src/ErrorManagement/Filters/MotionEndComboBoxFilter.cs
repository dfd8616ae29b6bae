using Zallevia.Common.Parameter;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.ErrorManagement.Filters
{
  /// <summary>
  /// MotionEndComboBoxFilter
  /// </summary>
  public class MotionEndComboBoxFilter : CmmoBaseComboBoxFilter
  {
    /// <summary>
    /// Combobox filter Evaluator.
    /// </summary>
    /// <param name="enumEntry">Current enum entry</param>
    /// <returns>True if visible, otherwise false</returns>
    public override bool EnumEntryVisible( ParaEnumEntry enumEntry )
    {
      // The error group's reaction sum acts as a bit mask of reactions allowed for this group.
      int currentType = currentErrorGroup.ErrorReactionSum.Value;
      int entryType = 0;
      // Entry value 1 is tested as a single bit; other values also test the same bit shifted left
      // by 3, so value 2 checks mask 0x12 (bits 1 and 4).
      if ( enumEntry.Value == 1 )
      {
        entryType = enumEntry.Value;
      }
      else
      {
        entryType = enumEntry.Value | ( enumEntry.Value << 3 );
      }
      // An entry is shown when any of its bits appears in the group's reaction sum; a sum of 0
      // hides every entry.
      return ( ( currentType & entryType ) != 0 );
    }

    private CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT currentErrorGroup;

    #region Constructor

    /// <summary>
    /// Constructor around a Error group element
    /// </summary>
    /// <param name="current">Current item for the group</param>
    public MotionEndComboBoxFilter( CMMOBaseVarsT.CmmoBaseT.DataT.ControllerT.ErrorManagementT.ErrorGroupsT.IItemT current )
    {
      currentErrorGroup = current;
    }

    #endregion
  }
}
