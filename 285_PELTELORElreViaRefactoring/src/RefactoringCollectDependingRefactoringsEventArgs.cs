/*
 * Cancellable event data that forwards each added operation to a delegate supplied by its creator,
 * so handlers add operations without direct access to the target collection.
 */
namespace _3S.CoDeSys.Refactoring
{
    using System;

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
    public class RefactoringCollectDependingRefactoringsEventArgs : RefactoringCancelEventArgs
    {
        readonly Action<IRefactoringOperation> _addOperation;

        public void AddOperation(IRefactoringOperation additionalOperation)
        {
            // The delegate receives the argument unchanged; any null check is up to the delegate.
            _addOperation(additionalOperation);
        }

        public RefactoringCollectDependingRefactoringsEventArgs(int sourceProject, IMultiRefactoringOperation operation, Action<IRefactoringOperation> addOperation)
            : base(sourceProject, operation)
        {
            if (addOperation == null)
            {
                throw new ArgumentNullException("addOperation");
            }
            _addOperation = addOperation;
        }
    }
}
