namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    /// <summary>
    /// Interface for lazy wrapper that provides access to a value.
    /// </summary>
    /// <remarks>
    /// Used to access functionalities of the current tool that are only provided in certain contexts (that can not be assumed at instantiation time of the current tool).
    /// When the instance provided by the Value-property is not null, functionalities can be executed. 
    /// </remarks>
    /// <typeparam name="TType">Type of instance that can be provided by lazy evaluation.</typeparam>
    public interface ILazyRequest<out TType>
    {
        /// <summary>
        /// Instance that can be used to access the corresponding functionalities.
        /// </summary>
        /// <remarks>
        /// Can be null if there is currently no instance.
        /// </remarks>
        TType Value { get; }
    }
}
