/*
 * A single query that returns the context type and, through two out parameters, a signature Guid
 * and a description. The SuppressMessage attributes only silence code-analysis warnings and change
 * no behavior.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Diagnostics.CodeAnalysis;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringCommandContext
    {
        RefactoringContextType GetRefactoringContext(
            [SuppressMessage("Microsoft.Performance", "CA1021:AvoidOutParameters:AvoidOutParameters", MessageId = "0#", Justification = "Legacy passthrough for acquiring SignatureProject IDs.")]out Guid signatureGuid,
            [SuppressMessage("Microsoft.Performance", "CA1021:AvoidOutParameters:AvoidOutParameters", MessageId = "1#", Justification = "Legacy passthrough for acquiring SignatureProject IDs.")]out string stDescription
            );
    }
}
