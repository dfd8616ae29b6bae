/*
 * Core disposable operation contract: descriptive text, optional preconfiguration and
 * reconfiguration dialogs, a header panel, a configuration-updated event, a cross-reference
 * search, four lifecycle callbacks and a conflict test against another operation. The callbacks
 * receive the execution, committed and aborted event data types defined alongside.
 */
namespace _3S.CoDeSys.Refactoring
{
    #region using

    using System;
    using System.Windows.Forms;
    #endregion using

    [global::_3S.CoDeSys.Core.Components.ReleasedInterfaceAttribute]
	public interface IRefactoringOperation : IDisposable
	{
        string Description { get; }

        string ToolTip { get; }

        string Reason { get; }

        bool IsPreconfigured { get; }

        DialogResult ShowPreconfigurationDialog(IWin32Window parent);

        Control HeaderPanel { get; }

        bool IsReconfigurable { get; }

        void ShowReconfigurationDialog(IWin32Window parent);

        event EventHandler ConfigurationUpdated;

        /// <summary>
        /// The found references come back through the out parameter rather than a return value.
        /// </summary>
        void FindCrossReferences(out ICrossRefCollection crossReferences);

        void OnRefactoringPerforming(object sender, RefactoringExecutionEventArgs args);

        void OnRefactoringPerformed(object sender, RefactoringExecutionEventArgs args);

        void OnRefactoringCommitted(object sender, RefactoringCommittedEventArgs args);

        void OnRefactoringAborted(object sender, RefactoringAbortedEventArgs args);

        bool Conflicts(IRefactoringOperation other);
    }
}
