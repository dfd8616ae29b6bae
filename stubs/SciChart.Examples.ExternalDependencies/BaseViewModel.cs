// Stand-in for SciChart.Examples.ExternalDependencies (not served): the view model base of the chart library's examples,
// which the graph type choices of the trace UI (326) derive from: property change notification.
using System.ComponentModel;

namespace SciChart.Examples.ExternalDependencies.Common
{
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
