namespace _3S.CoDeSys.Refactoring
{
    // Types the refactoring contracts name; nothing invokes or implements them, so they carry no
    // members beyond what the names say.

    /// <summary>
    /// Handed to the execution arguments; a performer calls it to mark the refactoring as failed.
    /// </summary>
    [global::_3S.CoDeSys.Core.Components.ReleasedDelegateAttribute]
    public delegate void MarkAsFailureCallback();

    /// <summary>
    /// Registered by a performer; called once the structural changes of the refactoring are made.
    /// </summary>
    [global::_3S.CoDeSys.Core.Components.ReleasedDelegateAttribute]
    public delegate void StructuralRefactoringCallback();

    /// <summary>
    /// Kind of context a refactoring command is started in (IRefactoringCommandContext).
    /// </summary>
    public enum RefactoringContextType
    {
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
        None = 0,
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
        Signature = 1,
        [global::_3S.CoDeSys.Core.Components.ReleasedEnumMemberAttribute]
        Variable = 2
    }

    /// <summary>An object that performs refactorings on itself.</summary>
    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
    public interface ISupportExternalRefactoring
    {
    }

    /// <summary>An embedded object that performs refactorings on itself.</summary>
    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
    public interface ISupportEmbeddedExternalRefactoring
    {
    }
}
