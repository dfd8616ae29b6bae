using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Core CoDeSys object.
    /// </summary>
    public interface ICdsObject : IBaseObject, ICast
    {
        /// <summary>
        /// Finishes all modifications on the object.
        /// </summary>
        /// <param name="commitChanges">If <c>true</c> the changes will be commited.</param>
        void FinishModification(bool commitChanges);
    }
}
