using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Zallevia.Documents.Contract.ToolService;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    /// <summary>
    /// Wrapper for <see cref="IToggleButtonContentEntry"/>, wrapper implements <see cref="INotifyPropertyChanged"/>
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ToggleButtonContentEntryWrapper : DefaultContentEntryWrapper, IToggleButtonContentEntry
    {
        /// <summary>
        /// Constructor for remoting wrapper for <see cref="ToggleButtonContentEntryWrapper"/>
        /// </summary>
        /// <param name="wrappedObject"><see cref="IBaseContentEntry "/> to wrap</param>
        /// <param name="context"><see cref="WrapperContext"/> to use</param>
        public ToggleButtonContentEntryWrapper(IBaseContentEntry wrappedObject, WrapperContext context) : base(wrappedObject, context) { }

        /// <summary>
        /// Overrides <see cref="IToggleButtonContentEntry.PropertyChanged"/> to add and remove handler safely
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // The handler is attached to the wrapped entry, not to this wrapper, so the host
                // raises it directly; if the wrapped object is not an IToggleButtonContentEntry or
                // the call fails, the subscription is silently lost.
                SafeInvoke<IToggleButtonContentEntry>(entry => entry.PropertyChanged += value);
            }
            remove
            {
                // Removal must pass the same delegate instance that was added, otherwise the
                // wrapped entry keeps the handler.
                SafeInvoke<IToggleButtonContentEntry>(entry => entry.PropertyChanged -= value);
            }
        }

        /// <summary>
        /// Overrides <see cref="IToggleButtonContentEntry.IsChecked"/> to safely process the getter and setter.
        /// </summary>
        public bool IsChecked
        {
            // On failure the getter reports false, so callers cannot tell an unchecked button from
            // a failed remote call.
            get { return SafeInvoke<IToggleButtonContentEntry, bool>(entry => entry.IsChecked, () => default(bool)); }
            // A failed set is swallowed; the wrapper keeps no local copy, so the next get reads
            // whatever the wrapped entry holds.
            set { SafeInvoke<IToggleButtonContentEntry>(entry => { entry.IsChecked = value; }); }
        }

        /// <summary>
        /// Overrides <see cref="IToggleButtonContentEntry.IsEnabled"/> to safely process the getter and setter.
        /// </summary>
        public bool IsEnabled
        {
            // Falls back to false on failure, which shows the button as disabled rather than
            // throwing across the process boundary.
            get { return SafeInvoke<IToggleButtonContentEntry, bool>(entry => entry.IsEnabled, () => default(bool)); }
            set { SafeInvoke<IToggleButtonContentEntry>(entry => { entry.IsEnabled = value; }); }
        }
    }
}
