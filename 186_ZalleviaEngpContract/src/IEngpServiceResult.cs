namespace Zallevia.Engp.Contract
{
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    /// ENGP Service Result without evaluation of service specific return codes.
    /// </summary>
    [IgnoreType]
    public interface IEngpServiceResult : IResult
    {
        /// <summary>
        /// Gets or sets the method address.
        /// </summary>
        EngpMethodAddress MethodAddress { get; }

        /// <summary>
        /// Gets or sets the ENGP return code.
        /// </summary>
        ushort EngpReturnCode { get; }
    }
}
