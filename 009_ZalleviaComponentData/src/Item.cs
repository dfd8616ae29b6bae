/*
 * Base item that can belong to at most one hierarchical collection and can mute its own property
 * change notifications. Its Index and whether its id may change both come from the parent
 * collection. SuspendEvents and ResumeEvents set the flag, then report the new state through both
 * the public EventControlChanged event and the interface's event source. While the flag is set,
 * RaisePropertyChanged drops notifications instead of queuing them.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;
using System;
using System.ComponentModel;

namespace Zallevia.ComponentData
{
    /// <inheritdoc />
    public abstract class Item<TContract, TData> : ImportExportItem<TData>, INotificationControl<IItemBase>
        where TContract : IItemBase
        where TData : ItemData
    {
        bool _eventsSuspended;
        readonly EventSource<IItemBase, bool> _eventControlChanged = new EventSource<IItemBase, bool>();
        IHierarchicalCollection _parentCollection;

        /// <inheritdoc />
        public EventSource<TContract, PropertyChangedEventArgs> PropertyChangedEventSource { get; } = new EventSource<TContract, PropertyChangedEventArgs>();

        /// <inheritdoc />
        protected Item() : base() { }

        /// <inheritdoc />
        protected Item(Guid id): base(id) { }

        /// <inheritdoc />
        public override int Index => ParentCollection?.IndexOf(this) ?? -1;

        /// <inheritdoc />
        public IHierarchicalCollection ParentCollection
        {
            get => _parentCollection;
            internal set
            {
                // Moving an item to another collection needs the parent set to null first;
                // assigning null or the same collection again is always accepted.
                if (_parentCollection != null && value != null && !ReferenceEquals(_parentCollection, value))
                {
                    throw new InvalidOperationException($"Item '{this}' is already in a parent collection ({_parentCollection.Parent}/{_parentCollection})!!");
                }
                _parentCollection = value;
            }
        }

        /// <inheritdoc />
        public event EventHandler<bool> EventControlChanged;

        /// <inheritdoc />
        protected override void RaisePropertyChanged(string propertyName = null)
        {
            // Changes made while suspended are discarded, and ResumeEvents does not replay them.
            if (EventsSuspended)
            {
                return;
            }

            base.RaisePropertyChanged(propertyName);
            // Casting through object lets the compiler accept the conversion to the generic
            // TContract; it throws at run time if the concrete class does not implement TContract.
            PropertyChangedEventSource.Invoke((TContract)(object)this, () => new PropertyChangedEventArgs(propertyName));
        }
        

        /// <summary>
        /// Suspends property change notifications of the item.
        /// </summary>
        public void SuspendEvents()
        {
            // The flag is set before the handlers run, so they already see EventsSuspended as
            // true.
            _eventsSuspended = true;
            EventControlChanged?.Invoke(this, true);
            _eventControlChanged.Invoke(this, true);
        }

        /// <summary>
        /// Resumes property change notifications of the item.
        /// </summary>
        public void ResumeEvents()
        {
            // Clearing the flag first means handlers reacting to the resume can raise property
            // changes that are not dropped.
            _eventsSuspended = false;
            EventControlChanged?.Invoke(this, false);
            _eventControlChanged.Invoke(this, false);
        }

        /// <inheritdoc />
        IEventSource<IItemBase, bool> INotificationControl<IItemBase>.EventControlChanged => _eventControlChanged;

        /// <inheritdoc />
        protected override bool CanUpdateId => ParentCollection == null;

        /// <inheritdoc />
        public bool EventsSuspended => _eventsSuspended;
    }
}
