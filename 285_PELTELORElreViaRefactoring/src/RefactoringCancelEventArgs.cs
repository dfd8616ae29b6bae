/*
 * Cancellable event data: a handler calls Cancel with an exception, and Cancelled is true exactly
 * when an exception has been recorded.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Diagnostics.CodeAnalysis;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class RefactoringCancelEventArgs : AbstractRefactoringEventArgs
	{
        public Exception Exception { get; private set; }

        public RefactoringCancelEventArgs(int sourceProject, IMultiRefactoringOperation operation)
            : base(sourceProject, operation)
        {
        }

        [SuppressMessage("Gendarme.Rules.Design.Generic", "DoNotExposeNestedGenericsRule")]
        public void Cancel(Exception exception)
        {
            // Null is rejected because Cancelled is derived from Exception being non-null, so a
            // null here could not mark the event as cancelled.
            if (exception == null)
            {
                throw new ArgumentNullException("exception");
            }
            Exception = exception;
        }

        public bool Cancelled
        {
            // Repeated Cancel calls keep only the last exception, and Cancelled stays true.
            get { return Exception != null; }
        }
	}
}
