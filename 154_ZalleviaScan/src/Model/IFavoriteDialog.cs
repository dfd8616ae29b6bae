/*
 * Backs a dialog for picking device types and an address. Device types are listed in full or by
 * name, one is selected by name with its image available, and Add and Cancel are its two actions,
 * with property change notification.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan.Model
{
    public interface IFavoriteDialog : IModel, INotifyPropertyChanged
    {
        void Add();

        void Cancel();

        IList<IDeviceType> GetDeviceTypes(string name);

        IList<IDeviceType> GetDeviceTypes();

        DeviceImage GetSelectedDeviceTypeImage();

        IList<IDeviceType> SelectedDeviceTypes { get; }

        void SetSelectedDeviceType(string deviceTypeName);

        void SetDeviceAddress(string address);
    }
}
