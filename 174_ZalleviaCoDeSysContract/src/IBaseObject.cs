using System;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Base object with an instance identifier.
    /// </summary>
    [IgnoreType]
    public interface IBaseObject
    {
        /// <summary>
        /// Gets the unique identifier of this instance.
        /// </summary>
        Guid InstanceGuid { get; }
    }
}
