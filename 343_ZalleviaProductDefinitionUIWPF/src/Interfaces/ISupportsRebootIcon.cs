/*
 * Change-notifying item exposing whether its reboot icon is shown.
 */
using System.ComponentModel;

namespace Zallevia.ProductDefinition.UI.WPF.Interfaces
{
    public interface ISupportsRebootIcon : INotifyPropertyChanged
    {
        bool RebootIconVisible { get; }
    }
}
