/*
 * Adds a cross-reference collection to the destination-project event data; the operation has
 * already been validated by the base constructor before this one checks its own argument.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public abstract class AbstractRefactoringExecutionEventArgs : AbstractRefactoringWithDestinationProjectEventArgs
	{
        public ICrossRefCollection CrossReferences { get; private set; }

        protected AbstractRefactoringExecutionEventArgs(
            int sourceProject,
            int destinationProject, 
            IMultiRefactoringOperation operation, 
            ICrossRefCollection crossReferences)
            : base(sourceProject, destinationProject, operation)
        {
            // The base constructor runs first, so a null operation throws before a null
            // crossReferences does. CrossReferences is never null once construction succeeds.
            if (crossReferences == null)
            {
                throw new ArgumentNullException("crossReferences");
            }
            CrossReferences = crossReferences;
        }
	}
}
