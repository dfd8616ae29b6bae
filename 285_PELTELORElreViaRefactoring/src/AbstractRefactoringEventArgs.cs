/*
 * Base event data for refactoring events: it carries the multi-operation and an integer source
 * project, both fixed at construction and read-only afterwards.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using _3S.CoDeSys.Core.UI;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public abstract class AbstractRefactoringEventArgs : EventArgs
	{
        public IMultiRefactoringOperation Operation { get; private set; }

        public int SourceProject { get; private set; }

        protected AbstractRefactoringEventArgs(int sourceProject, IMultiRefactoringOperation operation)
        {
            // A null operation is rejected, so Operation is never null on any instance.
            if (operation == null)
            {
                throw new ArgumentNullException("operation");
            }
            Operation = operation;
            SourceProject = sourceProject;
        }
    }
}
