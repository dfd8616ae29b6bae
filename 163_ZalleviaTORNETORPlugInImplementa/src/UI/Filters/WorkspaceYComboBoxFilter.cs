using Zallevia.Common.Parameter;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
    /// <summary>
    /// Returns all enum entry, depending on the excenter size
    /// </summary>
    public class WorkspaceYComboBoxFilter : CmmoBaseComboBoxFilter
    {
        /// <summary>
        /// Additional variables for the filter can be set here
        /// for example the limit for a variable
        /// </summary>
        /// <param name="enumEntry">The ParameterEnumEntry to be checked for visibility</param>
        /// <returns>True iff the given enum entry should appear</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // Same rule as the X filter, applied to the Y workspace enum and checked against the
            // excenter size.
            bool enumEntryVisible = Managers.CmmoBaseLogic.IsValidWorkspaceYEntry(
                Params.CmmoBase.Data.Configuration.Excm.Size.Value,
                (CMMOBaseVarsT.WorkspaceYItemsEnum)enumEntry.Value);

            return enumEntryVisible;
        }

        protected override void InitPsp()
        {
            base.InitPsp();
            // Without this dependency, changing the excenter size would not refresh the Y list.
            AddVariableDependency(Params.CmmoBase.Data.Configuration.Excm.Size.FullName);
        }
    }
}
