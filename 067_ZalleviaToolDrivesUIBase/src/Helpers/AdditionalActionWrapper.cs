using Zallevia.Parameter.Views;
using Zallevia.Tool.CommonUIComponents.AttachedExtensions;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Localisation;
using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class AdditionalActionWrapper : INotifyPropertyChanged, IDisposable
    {
        private RelayCommand _executeCommand;

        /// <summary>
        /// The <see cref="IAdditionalAction"/> this <see cref="AdditionalActionWrapper"/>
        /// wraps around.
        /// </summary>
        public IAdditionalAction AdditionalAction { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="additionalAction">The <see cref="IAdditionalAction"/> this
        /// <see cref="AdditionalActionWrapper"/> wraps around.</param>
        public AdditionalActionWrapper(IAdditionalAction additionalAction)
        {
            AdditionalAction = additionalAction;
            ExecuteCommand = new RelayCommand(
                (object adornerObject) => //try close adorner 
                {
                    if (AdditionalAction?.CloseAdornerOnClick ?? false)
                    {
                        if (adornerObject is ParameterAdorner adorner)
                        {
                            adorner.CloseAdornerPopup();
                        }
                    }

                    //now execute the passes task
                    Task.Run(() =>
                    {
                        AdditionalAction?.Execute?.Invoke();
                    });
                });
        }

        /// <summary>
        /// A <see cref="RelayCommand"/> that executes this <see cref="AdditionalActionWrapper"/>'s
        /// <see cref="IAdditionalAction.Execute"/> action.
        /// </summary>
        public RelayCommand ExecuteCommand
        {
            get { return _executeCommand; }
            private set
            {
                _executeCommand = value;
                this.OnPropertyChanged();
            }
        }
        public void Dispose()
        {
            ExecuteCommand = null;
        }
        #region INotifyPropertyChanged
        /// <summary>
        /// Event indicating a property has been changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Call with PropertyName of the changed Property to fire
        /// PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The Name of the changed property</param>
        protected void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName]
            string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
