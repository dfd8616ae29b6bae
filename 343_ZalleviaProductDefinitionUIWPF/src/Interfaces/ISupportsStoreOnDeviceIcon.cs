/*
 * Change-notifying item exposing whether its store-on-device icon is shown.
 */
using System.ComponentModel;

namespace Zallevia.ProductDefinition.UI.WPF.Interfaces
{
    public interface ISupportsStoreOnDeviceIcon : INotifyPropertyChanged
    {
        bool StoreOnDeviceIconVisible { get; }
    }
}
