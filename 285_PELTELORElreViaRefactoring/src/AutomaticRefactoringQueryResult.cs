namespace PELTELOR.ElreVia.Refactoring
{
	/// <summary>
	/// Outcome of an automatic refactoring query.
	/// </summary>
	public enum AutomaticRefactoringQueryResult
    {
        [global::PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
        PerformedViaRefactoring,
        [global::PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
        PerformWithoutRefactoring,
        [global::PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
        Aborted,
        [global::PELTELOR.ElreVia.Core.Components.ReleasedEnumMemberAttribute]
        Failed
    }
}
