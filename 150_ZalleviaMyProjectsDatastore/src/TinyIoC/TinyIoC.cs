#pragma warning disable 1591 // docs not required for compilation

namespace TinyIoC
{
    /// <summary>
    /// How to handle unregistered types at resolution time
    /// </summary>
    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt to resolve ANY unregistered type, including non-concrete types such as interfaces
        /// </summary>
        AttemptResolve,
        /// <summary>
        /// Unregistered types cannot be resolved
        /// </summary>
        Fail,
        /// <summary>
        /// Attempt to resolve unregistered types if they are specified in the list of types to allow unregistered resolution.
        /// </summary>
        GenericsOnly
    }

    /// <summary>
    /// How to handle named parameter resolution
    /// </summary>
    public enum NamedResolutionFailureActions
    {
        /// <summary>
        /// Attempt to resolve the type without using the supplied name.
        /// </summary>
        AttemptUnnamedResolution,
        /// <summary>
        /// Fail resolution if the type+name pair are not registered.
        /// </summary>
        Fail
    }

    /// <summary>
    /// How to handle an attempt to register an existing type+name pairing
    /// </summary>
    public enum DuplicateImplementationActions
    {
        /// <summary>
        /// Add the new registration, replacing the existing registration
        /// </summary>
        RegisterSingle,
        /// <summary>
        /// Add the new registration, keeping the existing registration
        /// </summary>
        RegisterMultiple,

        /// <summary>
        /// Throw an exception at the point of registration
        /// </summary>
        Fail
    }
}
