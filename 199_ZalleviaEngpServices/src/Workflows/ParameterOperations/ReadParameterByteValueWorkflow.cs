namespace Zallevia.Engp.Services.Workflows.ParameterOperations
{
    using Zallevia.Common.Contract.Log;
    using Zallevia.Engp.Contract;

    /// <summary>
    /// Represents Zallevia ENGP workflow to read a parameter 'dataware.param_readParamValue' and returns the result in 'byte[]' payload.
    /// </summary>
    public class ReadParameterByteValueWorkflow : ReadParameterValueWorkflow<byte[]>
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ReadParameterByteValueWorkflow));

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadParameterByteValueWorkflow"/> class.
        /// </summary>
        public ReadParameterByteValueWorkflow(IEngpPackageIdProvider packageIdProvider, uint parameterId, ushort parameterInstanceNo)
            : base(packageIdProvider, parameterId, parameterInstanceNo)
        {
        }

        /// <inheritdoc />
        public override string Description => "Read Parameter Byte Value";
    }
}
