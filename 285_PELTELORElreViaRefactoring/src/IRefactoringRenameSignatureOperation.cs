namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using PELTELOR.ElreVia.Core.LanguageModel;
    #endregion using

    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringRenameSignatureOperation : IRefactoringRenameOperation
    {
        /// <summary>
        /// When set, affected modules are reloaded before the cross references are searched.
        /// </summary>
        bool ReloadAffectedModulesForCrossRefRetrieval { get; set; }
    }
}
