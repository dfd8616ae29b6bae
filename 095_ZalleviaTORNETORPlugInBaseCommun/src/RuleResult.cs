// The rule sets spell the same results in several ways; the aliases share one value. The numbers are chosen because
// no file names them.
namespace Zallevia.TORNETOR.PlugInBase.Communication
{
    /// <summary>
    /// Result of one rule step. Error stops the rule at its step (no Step() call in the rule sets); ErrorReject is an error
    /// after which the rule has still stepped; NotImplemented marks a rule that could not be found or applied.
    /// </summary>
    public enum RuleResult
    {
        Ok = 0,
        OK = Ok,
        Okay = Ok,
        Success = Ok,

        Error = 1,
        ERROR = Error,
        ErrorContinue = Error,
        Fail = Error,
        Failed = Error,

        ErrorReject = 2,
        Abort = ErrorReject,

        NotImplemented = 3,
        RuleUndefined = NotImplemented,

        /// <summary>The answer is not complete yet: the telegram is received once more and decoded again.</summary>
        Wait = 4,

        /// <summary>The answer was decoded with a remark (Result); the method logs it and goes on.</summary>
        Warning = 5
    }

    /// <summary>
    /// States of the CMAX rules (167), cast to RuleResult by RuleExecutor and the rules.
    /// </summary>
    public enum RuleState
    {
        Success = RuleResult.Ok,
        Failed = RuleResult.Error,
        UserCanceled = RuleResult.ErrorReject
    }
}
