using Zallevia.Common.Parameter;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Filters
{
    /// <summary>
    /// Returns all enum entry, depending on the excenter size
    /// </summary>
    public class WorkspaceXComboBoxFilter : CmmoBaseComboBoxFilter
    {
        /// <summary>
        /// Additional variables for the filter can be set here
        /// for example the limit for a variable
        /// </summary>
        /// <param name="enumEntry">The ParameterEnumEntry to be checked for visibility</param>
        /// <returns>True iff the given enum entry should appear</returns>
        public override bool EnumEntryVisible(ParaEnumEntry enumEntry)
        {
            // The excenter size is read again on each call, so visibility follows the current
            // configuration.
            bool enumEntryVisible = Managers.CmmoBaseLogic.IsValidWorkspaceXEntry(
                Params.CmmoBase.Data.Configuration.Excm.Size.Value,
                (CMMOBaseVarsT.WorkspaceXItemsEnum)enumEntry.Value);

            return enumEntryVisible;
        }

        protected override void InitPsp()
        {
            base.InitPsp();
            // Registering the size as a dependency makes the filter re-run when the size changes,
            // so the list does not keep stale entries.
            AddVariableDependency(Params.CmmoBase.Data.Configuration.Excm.Size.FullName);
        }
    }
}
