namespace Zallevia.Engp.Contract
{
    using System;
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    /// ENGP Service Result with evaluation of service specific return codes.
    /// </summary>
    [IgnoreType]
    [Serializable]
    public class EngpServiceResultExt : Result, IEngpServiceResultExt
    {
        /// <summary>
        /// Gets or sets the method address.
        /// </summary>
        public EngpMethodAddress MethodAddress { get; set; }

        /// <summary>
        /// Gets or sets the ENGP return code.
        /// </summary>
        public ushort EngpReturnCode { get; set; }

        /// <summary>
        /// Gets or sets the inner results.
        /// </summary>
        public IEngpServiceResult[] InnerResults { get; set; }
    }
}
