namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using PELTELOR.ElreVia.LanguageModelUtilities;

    #endregion using

    /// <summary>
    /// Chooses the operation that owns a cross reference node.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedDelegateAttribute]
	public delegate IRefactoringOperation CrossRefNodeMapper(ICrossReferenceNode node);
}
