using System.ComponentModel;

namespace Zallevia.ToolSuite.ViewModels
{
    /// <summary>
    /// Base for view models that raise PropertyChanged; handlers run on the thread that raises the
    /// change.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        #region Methods

        /// <summary>
        ///     Notifies the Changes of the properties
        /// </summary>
        /// <param name="propertyNames"><see cref="string" />[] - names</param>
        public virtual void NotifyChanged(params string[] propertyNames)
        {
            // Raises one event per name in the given order; an empty array raises nothing.
            foreach(var name in propertyNames)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        ///     Called when [property changed].
        /// </summary>
        /// <param name="e"><see cref="PropertyChangedEventArgs" /> E</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e) { this.PropertyChanged?.Invoke(this, e); }

        /// <summary>
        /// A null or empty name tells bindings that all properties changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = null) { this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
