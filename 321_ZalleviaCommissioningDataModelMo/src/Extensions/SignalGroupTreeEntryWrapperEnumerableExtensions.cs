namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
    using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard;
    using Zallevia.ProductDefinition.Interfaces.Addresses;

    /// <summary>
    /// Contains extensions for the <see cref="IEnumerable{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/>.
    /// </summary>
    public static class SignalGroupTreeEntryWrapperEnumerableExtensions
    {
        /// <summary>
        /// Finds a Signal of a <see cref="SignalGroupTreeEntryWrapper"/>.
        /// </summary>
        /// <param name="entries">
        /// The <see cref="IEnumerable{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/> to use.
        /// </param>
        /// <param name="dataModel">
        /// The <see cref="IDataModel"/> the found <see cref="ISignal"/> should belong to.
        /// </param>
        /// <param name="parameterAddressText">
        /// The Address of the <see cref="IParameter"/> the <see cref="ISignal"/> should represent.
        /// </param>
        /// <returns>
        /// A tuple of the <see cref="SignalGroupTreeEntryWrapper"/> an Item was found in
        /// and that Item's <see cref="ISignal"/> or <c>null</c> if no Item fits the criteria.
        /// </returns>
        public static (SignalGroupTreeEntryWrapper Group, ISignal Signal) FindSignal(this IEnumerable<SignalGroupTreeEntryWrapper> entries, IDataModel dataModel, string parameterAddressText)
        {
            // A null sequence yields (null, null), the same result as no match, so recursion into
            // missing children needs no special case.
            if (entries == null)
            {
                return (null, null);
            }

            foreach (SignalGroupTreeEntryWrapper entry in entries)
            {
                // Children are searched before the entry's own items, so a match deeper in the
                // tree wins over one in this group, and the first hit in order ends the search.
                if (entry.Children != null)
                {
                    (SignalGroupTreeEntryWrapper Group, ISignal Signal) result = FindSignal(entry.Children, dataModel, parameterAddressText);

                    // Only a found signal stops the search; an empty result from the children
                    // falls through to this entry's items.
                    if (result.Signal != null)
                    {
                        return result;
                    }
                }

                // Addresses are compared by their text form; an item with a null address gives
                // null and matches only a null parameterAddressText. Items from a different data
                // model never match, even with the same address.
                var item = entry.ItemsList?.FirstOrDefault(
                    x => Equals(x.Signal.DataModel, dataModel) && Equals(x.Address?.ToString(), parameterAddressText));
                if (item != null)
                {
                    return (entry, item.Signal);
                }
            }

            return (null, null);
        }

        /// <summary>
        /// Finds a Signal of a <see cref="SignalGroupTreeEntryWrapper"/>.
        /// </summary>
        /// <param name="entries">
        /// The <see cref="IEnumerable{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/> to use.
        /// </param>
        /// <param name="dataModel">
        /// The <see cref="IDataModel"/> the found <see cref="ISignal"/> should belong to.
        /// </param>
        /// <param name="parameterAddress">
        /// The Address of the <see cref="IParameter"/> the <see cref="ISignal"/> should represent.
        /// </param>
        /// <returns>
        /// A tuple of the <see cref="SignalGroupTreeEntryWrapper"/> an Item was found in
        /// and that Item's <see cref="ISignal"/> or <c>null</c> if no Item fits the criteria.
        /// </returns>
        public static (SignalGroupTreeEntryWrapper Group, ISignal Signal) FindSignal(this IEnumerable<SignalGroupTreeEntryWrapper> entries, IDataModel dataModel, IParameterAddress parameterAddress)
        {
            if (entries == null)
            {
                return (null, null);
            }

            foreach (SignalGroupTreeEntryWrapper entry in entries)
            {
                if (entry.Children != null)
                {
                    (SignalGroupTreeEntryWrapper Group, ISignal Signal) result = FindSignal(entry.Children, dataModel, parameterAddress);

                    if (result.Signal != null)
                    {
                        return result;
                    }
                }

                // Compares the address objects with object.Equals, so the match depends on how
                // IParameterAddress defines equality, not on the text form used by the string
                // overload.
                var item = entry.ItemsList?.FirstOrDefault(
                    x => Equals(x.Signal.DataModel, dataModel) && Equals(x.Address, parameterAddress));
                if (item != null)
                {
                    return (entry, item.Signal);
                }
            }

            return (null, null);
        }

        /// <summary>
        /// Finds a Signal of a <see cref="SignalGroupTreeEntryWrapper"/>.
        /// </summary>
        /// <param name="entries">
        /// The <see cref="IEnumerable{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/> to use.
        /// </param>
        /// <param name="dataModel">
        /// The <see cref="IDataModel"/> the found <see cref="ISignal"/> should belong to.
        /// </param>
        /// <param name="parameter">
        /// The <see cref="IParameter"/> the <see cref="ISignal"/> should represent.
        /// </param>
        /// <returns>
        /// A tuple of the <see cref="SignalGroupTreeEntryWrapper"/> an Item was found in
        /// and that Item's <see cref="ISignal"/> or <c>null</c> if no Item fits the criteria.
        /// </returns>
        public static (SignalGroupTreeEntryWrapper Group, ISignal Signal) FindSignal(this IEnumerable<SignalGroupTreeEntryWrapper> entries, IDataModel dataModel, IParameter parameter)
        {
            if (entries == null)
            {
                return (null, null);
            }

            foreach (SignalGroupTreeEntryWrapper entry in entries)
            {
                if (entry.Children != null)
                {
                    (SignalGroupTreeEntryWrapper Group, ISignal Signal) result = FindSignal(entry.Children, dataModel, parameter);

                    if (result.Signal != null)
                    {
                        return result;
                    }
                }

                // parameter must not be null; its ParameterAddress is read for every item checked.
                // Apart from that, the search runs like the address overload.
                var item = entry.ItemsList?.FirstOrDefault(
                    x => Equals(x.Signal.DataModel, dataModel) && Equals(x.Address, parameter.ParameterAddress));
                if (item != null)
                {
                    return (entry, item.Signal);
                }
            }

            return (null, null);
        }
    }
}
