namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  using System;

  using Zallevia.Common.Parameter;
  using Zallevia.EditorSDK;
  using Zallevia.EditorSDK.Forms;

  /// <summary>
  /// Keeps the two input type combo boxes from choosing the same type; NAMUR may be chosen in both.
  /// </summary>
  public class AxisOptionsTypeComboBoxFilter : CmmoBaseComboBoxFilter
  {
    int comboBoxIndex;

    /// <summary>
    /// Initializes a new instance of the <see cref="AxisOptionsTypeComboBoxFilter"/> class.
    /// </summary>
    /// <param name="index">The index.</param>
    public AxisOptionsTypeComboBoxFilter(int index)
    {
      // 1 filters the box for input 1 against input 2, and 2 filters the reverse; any other index
      // shows every entry.
      comboBoxIndex = index;
    }

    /// <summary>
    /// Inits the PSP.
    /// </summary>
    protected override void InitPsp()
    {
      // Both inputs are dependencies, so each box filters again when either value changes.
      AddVariableDependency(Params.CmmoBase.Data.Axis.Options.Input1.Type.FullName);
      AddVariableDependency(Params.CmmoBase.Data.Axis.Options.Input2.Type.FullName);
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
      bool visible = true;
      
      if (comboBoxIndex == 1)
      {
        CMMOBaseVarsT.AxisOptionsInputTypesEnum testValue = Params.CmmoBase.Data.Axis.Options.Input2.Type.Value;
        CMMOBaseVarsT.AxisOptionsInputTypesEnum currentValue = (CMMOBaseVarsT.AxisOptionsInputTypesEnum)enumEntry.Value;
        
        // NAMUR is never hidden. For example, if input 2 is NAMUR, input 1 can still pick NAMUR,
        // but any other type already set on input 2 is hidden here.
        if (currentValue != CMMOBaseVarsT.AxisOptionsInputTypesEnum.NAMUR)
        {
          visible = !(testValue == currentValue);
        }
      }
      else 
      if (comboBoxIndex == 2)
      {
        CMMOBaseVarsT.AxisOptionsInputTypesEnum testValue = Params.CmmoBase.Data.Axis.Options.Input1.Type.Value;
        CMMOBaseVarsT.AxisOptionsInputTypesEnum currentValue = (CMMOBaseVarsT.AxisOptionsInputTypesEnum)enumEntry.Value;
        
        if (currentValue != CMMOBaseVarsT.AxisOptionsInputTypesEnum.NAMUR)
        {
          visible = !(testValue == currentValue);
        }
      }
     
      return visible;
    }
  }
}
