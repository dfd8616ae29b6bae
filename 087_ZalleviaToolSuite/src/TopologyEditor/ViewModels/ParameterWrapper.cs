using System;
using System.ComponentModel;
using System.Linq;
using Zallevia.ComponentData;

namespace Zallevia.ToolSuite.TopologyEditor.ViewModels
{
    /// <summary>
    /// Watches one named parameter of a parameter set: whether it exists and its value, with a change notification
    /// whenever the set reports the parameter changed, added or removed.
    /// </summary>
    public sealed class ParameterWrapper<T> : INotifyPropertyChanged, IDisposable
    {
        private readonly ParameterSet _parameterSet;
        private readonly string _parameterName;

        public ParameterWrapper(ParameterSet parameterSet, string parameterName)
        {
            _parameterSet = parameterSet;
            _parameterName = parameterName;
            _parameterSet.ParametersChanged += ParameterSetOnParametersChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool ParameterExists => _parameterSet.ContainsParameter(_parameterName);

        /// <summary>
        /// The parameter's value; default when it does not exist.
        /// </summary>
        public T ParameterValue => _parameterSet.GetValue<T>(_parameterName);

        public void Dispose()
        {
            _parameterSet.ParametersChanged -= ParameterSetOnParametersChanged;
        }

        private void ParameterSetOnParametersChanged(object sender, string[] names)
        {
            if (names.Contains(_parameterName))
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ParameterExists)));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ParameterValue)));
            }
        }
    }
}
