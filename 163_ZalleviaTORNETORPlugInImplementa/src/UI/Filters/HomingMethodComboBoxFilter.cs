namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
  using System;

  using Zallevia.Common.Parameter;

  /// <summary>
  /// Only NoReference is ever shown. The dependencies make the list refilter when inputs, operation
  /// mode or product type change.
  /// </summary>
  internal class HomingMethodComboBoxFilter : CmmoBaseComboBoxFilter
  {
    /// <summary>
    /// Inits the PSP.
    /// </summary>
    protected override void InitPsp()
    {
      base.InitPsp();

      AddVariableDependency(Params.CmmoBase.Data.Axis.Options.Input1.Type.FullName);
      AddVariableDependency(Params.CmmoBase.Data.Axis.Options.Input2.Type.FullName);
      AddVariableDependency(Params.CmmoBase.Data.Motor.Operation.OperationMode.FullName);
      AddVariableDependency(Params.CmmoBase.Data.Identification.ProductType.FullName);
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

      // A null entry throws instead of being treated as visible.
      if (enumEntry == null)
      {
        throw new ArgumentNullException("enumEntry");
      }

      CMMOBaseVarsT.HomingMethodTargetsEnum currentTarget = (CMMOBaseVarsT.HomingMethodTargetsEnum)enumEntry.Value;

      // Every other homing target is hidden, whatever the dependent variables hold.
      if (currentTarget != CMMOBaseVarsT.HomingMethodTargetsEnum.NoReference)
      {
        visible = false;
      }

      return visible;
    }
  }
}
