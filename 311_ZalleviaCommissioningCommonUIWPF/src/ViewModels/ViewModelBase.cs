/*
 * Base for view models that raises PropertyChanged after running an overridable per-property hook,
 * and exposes debug-level flags read from DebugConfiguration on each access.
 */
using Zallevia.Commissioning.Common.Interfaces.Helpers;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Zallevia.Commissioning.Common.UI.WPF.ViewModels
{
    public abstract class ViewModelBase : DisposableBase, INotifyPropertyChanged
    {
        public bool IsDebug => DebugConfiguration.DebugFeatureLevel == DebugFeatureLevel.Debug;
        public bool IsNotRelease => DebugConfiguration.DebugFeatureLevel != DebugFeatureLevel.Release;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no argument, CallerMemberName supplies the calling property's name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            try
            {
                // Runs before subscribers are notified; any exception it throws is discarded so
                // the event below still fires.
                HandlePropertyChanges(propertyName);
            }
            catch { }

            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Use this to hook some more stuff when a property changes.
        /// </summary>
        protected virtual void HandlePropertyChanges(string? propertyName) { }
    }
}
