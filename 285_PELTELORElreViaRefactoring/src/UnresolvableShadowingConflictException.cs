/*
 * Exception carrying a message, the unresolvable cross-reference node, a cross-reference
 * collection and the multi-operation involved.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using _3S.CoDeSys.LanguageModelUtilities;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedClassAttribute]
	public class UnresolvableShadowingConflictException : Exception
	{
        public UnresolvableShadowingConflictException(
            string msg,
            ICrossReferenceNode unresolvable,
            ICrossRefCollection crossReferences,
            IMultiRefactoringOperation operation)
            : base(msg)
        {
            // Unlike the event data classes, none of these arguments is checked, so any of the
            // three properties may be null.
            UnresolvableNode = unresolvable;
            CrossReferences = crossReferences;
            Operation = operation;
        }

        public ICrossReferenceNode UnresolvableNode { get; private set; }

        public ICrossRefCollection CrossReferences { get; private set; }

        public IMultiRefactoringOperation Operation { get; private set; }
	}
}
