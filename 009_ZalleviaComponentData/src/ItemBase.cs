/*
 * Root item that gives each instance an id, a new random GUID unless one is supplied, and a
 * parameter set built with a reference to the item. Index returns -2 here, which differs from the
 * -1 an Item reports when it has no parent collection.
 */
using Zallevia.ComponentData.Contract;
using Zallevia.Common.Contract;
using System;

namespace Zallevia.ComponentData
{
    /// <inheritdoc />
    public abstract class ItemBase : RemoteBindableBase<IItemBase>, IItemBase
    {
        /// <inheritdoc />
        protected ItemBase() : this(Guid.NewGuid()) { }

        /// <inheritdoc />
        protected ItemBase(Guid id)
        {
            Id = id;
            ParameterSet = new ParameterSet(this);
        }

        /// <inheritdoc />
        public Guid Id { get; protected set; }
        /// <inheritdoc />
        public ParameterSet ParameterSet { get; protected set; }

        /// <inheritdoc />
        public virtual int Index => -2;

        /// <inheritdoc />
        IParameterSet IItemBase.ParameterSet => ParameterSet;
        
    }
}
