/*
 * One paste name clash: the existing node, the clashing name, and the new object with its parent.
 */
using System;

namespace Zallevia.CoDeSys.Contract
{
    public interface ICdsPSPasteConflict
    {
        Guid ExistingNodeGuid { get; }

        string ConflictingName { get; }

        Guid NewObjectGuid { get; }

        Guid NewParentObjectGuid { get; }
    }
}
