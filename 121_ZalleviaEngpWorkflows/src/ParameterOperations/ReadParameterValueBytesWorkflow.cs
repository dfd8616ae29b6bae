using Zallevia.Common;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Methods.ParameterOperations;
using Zallevia.Engp.Parser.Interface;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Engp.Workflows.ParameterOperations
{
    /// <summary>
    /// workflow to read parameter attribute value bytes, using the method Get Value
    /// </summary>
    public class ReadParameterValueBytesWorkflow : ReadParameterValueWorkflow<byte[]>
    {
        /// <summary>
        /// the logger to use for logging 
        /// </summary>
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(ReadParameterValueBytesWorkflow));

        /// <summary>
        /// constructor
        /// </summary>
        public ReadParameterValueBytesWorkflow(IEngpPackageIdProvider packageIdProvider,
            uint parameterId, ushort parameterInstanceNo)
            : base(packageIdProvider, parameterId, parameterInstanceNo)
        {
        }

        /// <summary>
        /// Workflow description
        /// </summary>
        public override string Description => "Read Parameter Byte Value";
    }
}
