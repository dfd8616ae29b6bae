/*
 * Adds an integer destination project to the base event data. The class is concrete with a public
 * constructor, so it can be created directly.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class AbstractRefactoringWithDestinationProjectEventArgs : AbstractRefactoringEventArgs
	{
        public int DestinationProject { get; private set; }

        public AbstractRefactoringWithDestinationProjectEventArgs(
            int sourceProject,
            int destinationProject,
            IMultiRefactoringOperation operation)
            : base(sourceProject,operation)
        {
            // The destination value is stored unchecked; only the operation is validated, in the
            // base.
            DestinationProject = destinationProject;
        }
	}
}
