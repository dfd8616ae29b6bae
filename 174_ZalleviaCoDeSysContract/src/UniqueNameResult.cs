using System;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Name proposal from the name helper, together with the Guid of the object whose name
    /// conflicted.
    /// </summary>
    [Serializable]
    public struct UniqueNameResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="UniqueNameResult"/> struct.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="conflictingObjectGuid">The conflicting object unique identifier.</param>
        public UniqueNameResult(string name, Guid conflictingObjectGuid)
        {
            Name = name;
            ConflictingObjectGuid = conflictingObjectGuid;
        }

        /// <summary>
        /// The name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// The unique identifier of the conflicting object
        /// </summary>
        public Guid ConflictingObjectGuid { get; private set; }
    }
}
