// The same class as Zallevia.Tool.Common.ObservableBase, which the commissioning and product definition code derives from
// under Zallevia.Commissioning.Common.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.Commissioning.Common
{
    [Serializable]
    public abstract class ObservableBase : DisposableBase, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
