/*
 * Four-valued outcome returned by every TryQueryAndPerform method of the automatic helper
 * interfaces; members take implicit values 0 to 3 in declaration order.
 */
namespace _3S.CoDeSys.Refactoring
{
	public enum AutomaticRefactoringQueryResult
    {
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
        PerformedViaRefactoring,
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
        PerformWithoutRefactoring,
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
        Aborted,
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
        Failed
    }
}
