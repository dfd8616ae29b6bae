/*
 * Model contract exposing a diagnosis message list with change notification and a call to empty
 * it.
 */
using System.ComponentModel;
using Zallevia.Scan.Interfaces;


namespace Zallevia.Scan.Diagnose
{
    public interface IDiagnoseManager : IModel, INotifyPropertyChanged
    {
        DiagnoseMessageList MessageList { get; }
        void ClearMessageList();
    }
}
