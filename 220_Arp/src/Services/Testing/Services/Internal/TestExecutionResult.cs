/*
 * Carries one test's outcome as a plain struct: its name, build version, duration, a TestResult
 * value, a reason text, and the assertions and log items gathered for it.
 */
namespace Arp.Services.Testing.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;

    public struct TestExecutionResult
    {
        [File(512)]
        public string TestName;    
        [File(64)]
        public string BuildVersion;
        public long Duration; 
        public TestResult Result;
        [File(512)]
        public string Reason; 
        public Assertion[] Assertions; 
        public LogItem[] LogItems;
    }

    /// <summary>
    /// None is 0, so a default TestExecutionResult reports None rather than Passed.
    /// </summary>
    public enum TestResult : int
    {
        None = 0,
        Passed = 1,
        Failed = 2,
        Error = 3,
        Skipped = 4,
        NotFound = 5,
        NoAssertion = 6
    }
}
