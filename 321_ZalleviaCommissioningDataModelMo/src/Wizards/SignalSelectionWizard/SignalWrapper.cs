/*
 * Wraps one signal as an item row of the grouped signal list, exposing its name, address and
 * safety flag. It also supplies a group header built from the signal's category. Setting the
 * signal rebuilds that header. Equality and hashing defer to the wrapped signal, so two wrappers
 * of the same signal compare equal and can stand for each other in selections and lookups.
 */
using System.Diagnostics;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard
{
    [DebuggerDisplay("{Address}, {Name}")]
    public class SignalWrapper : ViewModelBase, INameFilteredItem, IAddressFilteredItem, IsHeaderContentMarker
    {
        private ISignal _signal;
        private IListGroupingControlHeader _header;
        private bool _isExpanded = true;

        public SignalWrapper(ISignal signal)
        {
            Signal = signal;
        }

        /// <summary>
        /// Always marks an item row in the grouping list, never a header row.
        /// </summary>
        public bool IsHeader => false;
        public IListGroupingControlHeader Header
        {
            get => _header;
            private set
            {
                _header = value;
                OnPropertyChanged(nameof(Header));
            }
        }

        public IAddress Address => Signal?.Address;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (value == _isExpanded)
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool ShowNotification => false;
        public string AddressString => Signal?.Address.ToString();
        public string Name => Signal?.Name;
        public bool IsSafety => Signal.IsSafety;

        public ISignal Signal
        {
            get => _signal;
            private set
            {
                _signal = value;
                // A null signal gives a null header; otherwise the header text is the signal's
                // category.
                if (_signal != null)
                {
                    Header = new TextListGroupingControlHeader(_signal?.SignalCategory);
                }
                else
                {
                    Header = null;
                }
            }
        }

        public override bool Equals(object other)
        {
            // Compares the wrapped signals with object.Equals, treating any argument that is not a
            // SignalWrapper as having a null signal.
            return Equals(Signal, (other as SignalWrapper)?.Signal);
        }

        public override int GetHashCode()
        {
            // A null signal hashes to 0, matching the null case in Equals so equal wrappers keep
            // equal hashes.
            return Signal?.GetHashCode() ?? 0;
        }
    }
}
