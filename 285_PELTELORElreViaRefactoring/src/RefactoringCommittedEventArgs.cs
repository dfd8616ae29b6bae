/*
 * Event data for a committed refactoring. It adds nothing to the execution data, so it carries
 * only the source, destination, operation and cross-references, the last two required non-null.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System.Diagnostics.CodeAnalysis;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class RefactoringCommittedEventArgs : AbstractRefactoringExecutionEventArgs
	{
        public RefactoringCommittedEventArgs(
            int sourceProject,
            int destinationProject,
            IMultiRefactoringOperation operation,
            ICrossRefCollection crossReferences)
            : base(sourceProject, destinationProject, operation, crossReferences)
        {
        }
	}
}
