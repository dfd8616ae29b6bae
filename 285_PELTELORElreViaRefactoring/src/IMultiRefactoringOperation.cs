/*
 * An operation that is itself a list of operations, so a composite can be passed wherever a single
 * operation is expected.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IMultiRefactoringOperation : IRefactoringOperation, IList<IRefactoringOperation>
    {
        ICollection<IRefactoringOperation> SelectedSubOperations { get; }
   }
}
