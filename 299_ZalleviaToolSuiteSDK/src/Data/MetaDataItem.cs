using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.SDK.Data
{
    /// <summary>
    /// One named, typed value of a <see cref="MetaData"/> set. ValueChanged tells the owning set
    /// that the value was replaced.
    /// </summary>
    public abstract class MetaDataItem : IEquivalence
    {
        protected MetaDataItem(string name)
        {
            Name = name ?? string.Empty;
        }

        public string Name { get; }

        public abstract Type ValueType { get; }

        public abstract object ValueObject { get; }

        public event EventHandler ValueChanged;

        protected void OnValueChanged()
        {
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A value can be copied to an item of the same name and value type.
        /// </summary>
        public bool CanCopyValueTo(MetaDataItem target)
        {
            return target != null && target.Name == Name && target.ValueType == ValueType;
        }

        public abstract void CopyValueTo(MetaDataItem target);

        public abstract MetaDataItem Clone();

        public bool IsEquivalentTo(object other)
        {
            var item = other as MetaDataItem;
            return item != null && item.Name == Name && item.ValueType == ValueType
                   && Equivalence.IsEquivalentTo(ValueObject, item.ValueObject);
        }
    }

    public class MetaDataItem<T> : MetaDataItem
    {
        private T _value;

        public MetaDataItem(string name) : base(name)
        {
        }

        public T Value
        {
            get { return _value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(_value, value))
                    return;
                _value = value;
                OnValueChanged();
            }
        }

        public override Type ValueType => typeof(T);

        public override object ValueObject => _value;

        public override void CopyValueTo(MetaDataItem target)
        {
            if (!CanCopyValueTo(target))
                throw new InvalidOperationException($"Cannot copy meta data '{Name}' of type '{ValueType}' to '{target?.Name}'");
            ((MetaDataItem<T>)target).Value = _value;
        }

        public override MetaDataItem Clone()
        {
            return new MetaDataItem<T>(Name) { _value = _value };
        }
    }
}
