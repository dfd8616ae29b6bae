using Arp.Base.Rsc.Commons.Services;
using System.Collections.Generic;

namespace Arp.Services.Testing.Services.Internal
{
    /// <summary>
    /// Service for test execution.
    /// </summary>
    [RscService("Arp")]
    public interface ITestExecutionService
    {
        /// <summary>
        /// Try to run a C++ function, marked with the appropriate attribute for test discovery
        /// and assertion generation.
        /// </summary>
        /// <param name="testName">Test function name.</param>
        /// <param name="buildVersion">Firmware build version which is used to build the tests.</param>
        /// <returns>Test execution results.</returns>
        [RscMethod(1)]
        IEnumerator<TestExecutionResult> RunTest(
            [MaxStringSizeAttribute(512)] string testName,
            [MaxStringSizeAttribute(64)] string buildVersion
        );
    }
}
