/*
 * Collects order codes dropped onto a list: the GongSolutions drag-drop handler accepts only
 * product view models, and each drop appends that product's order code to MainList.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Authentication;
using GongSolutions.Wpf.DragDrop;

namespace Zallevia.ToolSuite.ViewModels
{
    public class MainListViewModel : INotifyPropertyChanged, IDropTarget
    {
        public MainListViewModel()
        {
            MainList = new ObservableCollection<string>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<string> MainList { get; }

        public void DragOver(IDropInfo dropInfo)
        {
            // Only product payloads are marked as copyable; for other data Effects is left
            // untouched here.
            if (dropInfo.Data is Backstage.ProductViewModel)
            {
                dropInfo.Effects = System.Windows.DragDropEffects.Copy;
            }
        }

        public void Drop(IDropInfo dropInfo)
        {
            var productVo = dropInfo.Data as Backstage.ProductViewModel;
            if (productVo != null)
            {
                // There is no duplicate check, so dropping the same product twice adds its order
                // code twice.
                MainList.Add(productVo.OrderCode);
            }
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
