using System.ComponentModel;
using Zallevia.Scan.Interfaces;

namespace Zallevia.Scan
{
    /// <summary>
    /// Base of the models: creates its view by name through SystemInstances.ViewFactory and announces property changes.
    /// </summary>
    public abstract class ModelBase : IModel
    {
        private string text;

        protected ModelBase(string viewName)
        {
            View = SystemInstances.ViewFactory != null ? SystemInstances.ViewFactory.Create(viewName, this) : null;
        }

        protected ModelBase(IView view)
        {
            View = view;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IView View { get; private set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                OnPropertyChanged("Text");
            }
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
