/*
 * Describes the window that shows diagnosis messages. Callers give it a title, a message list and
 * a service provider, then show it under a parent and owner, and listen for its clear, load and
 * closing events.
 */
using System;
using System.Windows.Forms;

namespace Zallevia.Scan.Diagnose
{
    public interface IDiagnosisGui
    {
        event EventHandler<EventArgs> ClearDiagnosis;
        event EventHandler<EventArgs> Load;
        event EventHandler<System.ComponentModel.CancelEventArgs> Closing;
        void SetTitle(string title);
        void SetMessageList(Zallevia.Scan.Forms.MessageDialog.MessageList list);
        void ShowDiagnosis(System.Windows.Forms.Control parent, IWin32Window owner);
        void SetServiceProvider(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider);
    }
}
