/*
 * A list of cross-reference nodes that also supports lookup by Guid, mapping each node to an
 * operation, union with another collection, and splitting into sub-collections keyed by a long
 * position id.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Collections.Generic;
    using _3S.CoDeSys.LanguageModelUtilities;

    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface ICrossRefCollection : IList<ICrossReferenceNode>
    {
        bool ContainsKey(Guid key);

        ICollection<Guid> AffectedSignatureGuids { get; }

        bool TryGetForSignature(Guid signature, out ICrossRefCollection crossReferences);

        /// <summary>
        /// The Guid indexer and TryGetForSignature both return the same collection type, so their
        /// results can be queried again.
        /// </summary>
        ICrossRefCollection this[Guid key] { get; }

        IRefactoringOperation GetOperationFor(ICrossReferenceNode node);

        IRefactoringOperation this[ICrossReferenceNode node] { get; }

        ICrossRefCollection GetUnion(ICrossRefCollection other);

        IDictionary<long, ICrossRefCollection> SplitByPositionId();
	}
}
