namespace Zallevia.Commissioning.DataModel.Modules.Signals
{
    using System;
    using System.Diagnostics;
    using Common;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Interfaces.Signals;
    using ProductDefinition.Interfaces.Addresses;

    /// <summary>
    /// This class represents a signal.
    /// </summary>
    [DebuggerDisplay("{" + nameof(Address) + "}, {" + nameof(Name) + "}")]
    public abstract class SignalBase : ObservableBase, ISignal
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SignalBase"/> class.
        /// </summary>
        /// <param name="dataModel">
        /// The data model.
        /// </param>
        /// <param name="address">
        /// The address.
        /// </param>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="description">
        /// The description.
        /// </param>
        /// <param name="signalCategory">
        /// The signal category.
        /// </param>
        /// <param name="isSafety">
        /// The is safety.
        /// </param>
        protected SignalBase(IDataModel dataModel, IAddress address, string name, string description, string signalCategory, bool isSafety)
        {
            DataModel = dataModel;
            Address = address;
            Name = name;
            Description = description;
            SignalCategory = signalCategory;
            IsSafety = isSafety;
        }

        #endregion
        #region Properties

        /// <inheritdoc />
        public IDataModel DataModel { get; }

        /// <inheritdoc />
        public IAddress Address { get; }

        /// <inheritdoc />
        public string Name { get; }

        /// <inheritdoc />
        public string Description { get; }

        /// <inheritdoc />
        public string SignalCategory { get; }

        /// <inheritdoc />
        public bool IsSafety { get; }

        #endregion
        #region Methods

        /// <inheritdoc />
        public virtual bool ContainsText(string searchText)
        {
            // searchText must not be null; ToLower uses the current culture, so matching depends
            // on it.
            var lowerText = searchText.ToLower();

            // Each field may be null; a null field never matches instead of throwing.
            if (Name?.ToLower().Contains(lowerText) == true)
            {
                return true;
            }

            if (Description?.ToLower().Contains(lowerText) == true)
            {
                return true;
            }

            if (Address?.ToString()?.ToLower().Contains(lowerText) == true)
            {
                return true;
            }

            if (SignalCategory?.ToLower().Contains(lowerText) == true)
            {
                return true;
            }

            return false;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (!(obj is ISignal otherSignal))
            {
                return false;
            }

            return Equals(Address, otherSignal.Address) && Equals(DataModel, otherSignal.DataModel);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash uses the same two values as Equals, so equal signals hash alike.
            return HashCode.Combine(Address, DataModel);
        }

        #endregion
    }
}
