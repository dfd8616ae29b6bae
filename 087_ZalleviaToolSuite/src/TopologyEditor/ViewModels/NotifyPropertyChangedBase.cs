/*
 * Base for view models that report changes through INotifyPropertyChanged. NotifyChanged raises
 * one event per given name, in the order given, through the overridable OnPropertyChanged.
 */
using System.ComponentModel;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        #region Contructor

        protected NotifyPropertyChangedBase()
        {
        }

        #endregion

        #region Protected - Methods

        /// <summary>
        /// When no names are passed, no event is raised.
        /// </summary>
        public virtual void NotifyChanged(params string[] propertyNames)
        {
            foreach (string propertyName in propertyNames)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Copying the delegate first means a handler that unsubscribes between the check and
            // the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// A null name is the WPF convention for "all properties changed".
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
