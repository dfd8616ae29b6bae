/*
 * Wraps an IValueSignal for a watch list and forwards a subset of its properties. It re-raises the
 * signal's PropertyChanged notifications under the wrapper's own property names, so bindings on
 * the wrapper stay current. The constructor assigns Signal, which subscribes to the signal, and
 * builds a grouping header from the signal's category and a data-model index. Sorting compares the
 * header first and then Index, so items order by group and then by position inside the group.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList.Headers;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.WatchList
{
    [DebuggerDisplay("<ValueSignalWrapper> {Signal.Address}, {Signal.Name}: ObjectValue = {Signal.ObjectValue}")]
    public class ValueSignalWrapper : ViewModelBase, IComparable<ValueSignalWrapper>, IComparable
    {
        private IValueSignal _signal;
        private int _index;

        public ValueSignalWrapper(IValueSignal signal, int dataModelIndex)
        {
            // Assigning through the property rather than the field attaches the PropertyChanged
            // handler. A null signal throws before any header is created.
            Signal = signal ?? throw new ArgumentNullException(nameof(signal));
            Header = new WatchlistListGroupingControlHeader(signal.SignalCategory, dataModelIndex);
        }

        public Common.UI.WPF.Controls.ListGroupingBaseControl.Headers.ListGroupingControlHeaderBase Header { get; }

        public IValueSignal Signal
        {
            get
            {
                return _signal;
            }
            set
            { 
                // An equal signal is ignored, so the handler is never attached twice to the same
                // instance.
                if (Equals(value, _signal))
                {
                    return;
                }

                // Detaching from the previous signal stops it from raising change notifications on
                // this wrapper after it has been replaced.
                if (_signal != null)
                {
                    _signal.PropertyChanged -= SignalOnPropertyChanged;
                }

                _signal = value;      

                if (_signal != null)
                {
                    _signal.PropertyChanged += SignalOnPropertyChanged;
                }

                OnPropertyChanged(nameof(Signal));
            }
        }

        public string AddressString => Signal?.Address?.ToString();

        /// <summary>
        /// With no signal, the wrapper counts as a safety signal.
        /// </summary>
        public bool IsSafety => Signal?.IsSafety ?? true;

        public string Name => Signal.Name;

        public string Unit => Signal.Unit;

        public string DataTypeText => Signal.DataTypeText;

        public string BindableValueText => Signal.BindableValueText;

        public int Index
        {
            get => _index;
            set
            {
                if (value == _index)
                {
                    return;
                }

                _index = value;

                OnPropertyChanged(nameof(Index));
            }
        }

        private void SignalOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {            
            // A null or empty property name means that all properties changed. It is re-raised as
            // empty, so every binding on the wrapper refreshes.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(string.Empty);
                return;
            }

            if (e.PropertyName == nameof(BindableValueText))
            {
                OnPropertyChanged(nameof(BindableValueText));
                return;
            }

            // Signal property names map to wrapper names, for example a change of Address raises
            // AddressString.
            if(e.PropertyName == nameof(ISignal.Address))
            {
                OnPropertyChanged(nameof(AddressString));
                return;
            }

            if (e.PropertyName == nameof(ISignal.IsSafety))
            {
                OnPropertyChanged(nameof(IsSafety));
                return;
            }

            if (e.PropertyName == nameof(ISignal.Name))
            {
                OnPropertyChanged(nameof(Name));
                return;
            }

            if (e.PropertyName == nameof(Signal.Unit))
            {
                OnPropertyChanged(nameof(Unit));
                return;
            }   
            
            if(e.PropertyName == nameof(Signal.DataTypeText))
            {
                OnPropertyChanged(nameof(DataTypeText));
            }
        }
        
        public string GetObjectValueAsBitString()
        {
            return Signal?.GetObjectValueAsBitString();
        }

        /// <summary>
        /// Example: with equal headers and Index 2 against 5, the result is negative. A null other
        /// returns -1, so any wrapper sorts before null.
        /// </summary>
        public int CompareTo(ValueSignalWrapper other)
        {
            if (other != null)
            {
                int headCompare = Header.CompareTo(other.Header);
                if (headCompare != 0)
                {
                    return headCompare;
                }

                // 2nd same: compare index
                return Index.CompareTo(other.Index);
            }
            else return -1;
        }

        /// <summary>
        /// A non-wrapper argument becomes null and therefore yields -1.
        /// </summary>
        public int CompareTo(object obj) => CompareTo(obj as ValueSignalWrapper);
    }
}
