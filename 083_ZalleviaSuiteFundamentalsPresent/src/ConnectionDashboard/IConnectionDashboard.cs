/*
 * Contract for a connection dashboard with popup state, a rename attempt, connect and disconnect
 * actions, an asynchronous help command, change notification and disposal.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Zallevia.SuiteFundamentals.Presentation.ConnectionDashboard
{
    public interface IConnectionDashboard : INotifyPropertyChanged, IDisposable
    {
        Boolean IsPopupOpen { get; set; }

        Boolean TryBeginRenameComponent();

        void Connect();

        void Disconnect();

        Task ExecuteShowConnectionbarHelpAsync();
    }
}
