/*
 * Base for job results, each of which renders itself as HTTP response content.
 */
using System.Net.Http;

namespace Zallevia.ToolSuite.Rest.Models.Jobs.Results
{
    public abstract class JobResult
    {
        public abstract HttpContent FormatAsHttpContent();
    }
}
