namespace PELTELOR.ElreVia.Refactoring
{
    #region using

    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    #endregion using

    /// <summary>
    /// A group of operations that is itself an operation; only the selected sub operations run.
    /// </summary>
    [global::PELTELOR.ElreVia.Core.Components.ReleasedInterfaceAttribute]
	public interface IMultiRefactoringOperation : IRefactoringOperation, IList<IRefactoringOperation>
    {
        ICollection<IRefactoringOperation> SelectedSubOperations { get; }
   }
}
