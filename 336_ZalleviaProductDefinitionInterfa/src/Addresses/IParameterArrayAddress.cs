namespace Zallevia.ProductDefinition.Interfaces.Addresses
{
    /// <summary>
    ///     Provides functionality to the address which is used for parameters.
    /// </summary>
    public interface IParameterArrayAddress : IAddress
    {
        /// <summary>
        /// Gets the array size. The array size is zero if this <see cref="IParameterArrayAddress"/> is not related to an array parameter.
        /// Otherwise the array size is the count of all indices which are usable to access the value of the array parameter.
        /// </summary>
        uint? ArraySize { get; }
    }
}
