using System;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;

namespace Zallevia.ToolSuite.Graph
{
    /// <summary>
    /// An item within a tool suite graph.
    /// </summary>
    public abstract class GraphItem : Zallevia.ToolSuite.SDK.NotificationObject, IItemBase
    {
        private MetaData _metaData;
        private int? _orderId;
        private Guid _id;

        /// <summary>Initializes a new instance of the <see cref="GraphItem"/> class.</summary>
        protected GraphItem()
            : this(Guid.NewGuid()) { }

        /// <summary>Initializes a new instance of the <see cref="GraphItem"/> class.</summary>
        /// <param name="id">The id to assign to the object.</param>
        protected GraphItem(Guid id)
        {
            _id = id;
            ParameterSet = new ParameterSet(this);
        }

        private EventSource<IItemBase, string> _propertyChangedSource
            = new EventSource<IItemBase, string>();

        /// <summary>Gets the unique identifier of the item.</summary>
        public Guid Id => _id;

        /// <summary>Gets an object to store meta data for the item.</summary>
        public MetaData MetaData
        {
            get
            {
                if (_metaData != null)
                    return _metaData;
                // Created lazily; nested changes are forwarded with a "MetaData." prefix, for
                // example "MetaData.Name".
                _metaData = new MetaData();
                _metaData.PropertyChanged += (sender, args) =>
                {
                    OnPropertyChanged("MetaData." + args.PropertyName);
                };
                return _metaData;
            }
        }

        /// <summary>
        /// Gets or sets the numeric identifier which indicates the order of the item within the graph.
        /// </summary>
        public int OrderId
        {
            get { return _orderId.GetValueOrDefault(); }
            set
            {
                int? old = _orderId;
                _orderId = value;
                if (old == value)
                    return;
                // Going from unset to any value, including 0, also flips IsOrdered.
                if (old == null)
                    OnPropertyChanged(nameof(IsOrdered));
                OnPropertyChanged(nameof(OrderId));
            }
        }

        /// <summary>
        /// Gets an object containing all parameters of the item.
        /// </summary>
        public ParameterSet ParameterSet { get; private set; }

        /// <summary>
        /// Gets the index of the graph item.
        /// </summary>
        public virtual int Index => -1;

        IParameterSet IItemBase.ParameterSet => ParameterSet;

        IEventSource<IItemBase, string> IRemoteNotifyPropertyChanged<IItemBase>.PropertyChanged
            => _propertyChangedSource;

        /// <inheritdoc />
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Local listeners are always notified; remote listeners only while events are not
            // suspended.
            if (!EventsAreSuspended)
                _propertyChangedSource.Invoke(this, propertyName);
        }

        /// <summary>
        /// Clears the order identifier.
        /// </summary>
        public void ClearOrderId()
        {
            if (!IsOrdered)
                return;
            var oldOrderId = OrderId;
            _orderId = null;
            OnPropertyChanged(nameof(IsOrdered));
            // OrderId reads 0 when unset, so clearing an order of 0 raises only IsOrdered, while
            // clearing 5 raises both.
            if (OrderId != oldOrderId)
                OnPropertyChanged(nameof(OrderId));
        }

        /// <summary>
        /// Gets a flag that indicates if an order identifier has explicitly set.
        /// </summary>
        public bool IsOrdered => _orderId != null;

        /// <inheritdoc />
        public override bool IsEquivalentTo(object other)
        {
            if (!base.IsEquivalentTo(other))
                return false;
            var item = (GraphItem)other;
            // An item whose MetaData was never read counts as equal to one with an empty MetaData,
            // so calling the getter alone does not break equivalence.
            if (_metaData == null)
                return item._metaData == null || !item.MetaData.Items.Any();
            return MetaData.IsEquivalentTo(item.MetaData);
        }

        /// <inheritdoc />
        public override object Clone()
        {
            // base.Clone() copies the field reference, so the clone would share this item's
            // MetaData and its change handler; dropping it and copying into a fresh instance gives
            // the clone its own notifications.
            var item = (GraphItem)base.Clone();
            // A clone always gets a new identifier so it never collides with its source.
            item._id = Guid.NewGuid();
            item._propertyChangedSource = new EventSource<IItemBase, string>();
            item.ParameterSet = new ParameterSet(item);
            item.ParameterSet.ImportData(ParameterSet.ExportData());
            if (_metaData != null)
            {
                item._metaData = null;
                item.MetaData.CopyFrom(_metaData);
            }
            return item;
        }
    }
}
