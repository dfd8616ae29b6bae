// The drives UI base's ViewModelBase (067) with the setter of the older generation's configured parts and part view
// models, which derive from it, raise their changes through OnPropertyChanged and set their fields through SetProperty.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Zallevia.Tool.Drives.UIBase;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    public abstract class PropertyChangedBase : ViewModelBase
    {
        /// <summary>Stores the value and raises PropertyChanged when it differs from the field's.</summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
