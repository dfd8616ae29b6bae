/*
 * Recursive depth-first lookups over a tree of signal group entries that find the first signal
 * belonging to a given data model at a matching address. All three overloads share the same walk
 * and differ only in how the address is matched: by address object, by the address's string form,
 * or by a parameter's address. At each entry the children are searched before the entry's own
 * signal list, so a match anywhere below an entry wins over a match in that entry itself. Each
 * overload returns the entry that owns the matching signal list together with the signal, or the
 * default tuple (null, null) when the input is null or nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.Extensions
{
    public static class SignalGroupTreeEntryEnumerableExtensions
    {
        /// <summary>
        /// Both comparisons use static object.Equals, so two nulls count as equal: a null
        /// signalAddress matches signals whose Address is null.
        /// </summary>
        public static (ISignalGroupTreeEntry entry, ISignal signal) FindSignal(
            this IEnumerable<ISignalGroupTreeEntry> entries,
            IDataModel dataModel,
            IAddress signalAddress)
        {
            if (entries == null)
            {
                return default;
            }

            foreach (var entry in entries)
            {
                if (entry.Children != null)
                {
                    // The returned entry is the nearest owner of the matching signal list, not the
                    // top-level ancestor that the search started from.
                    var childResult = FindSignal(entry.Children, dataModel, signalAddress);
                    // A miss comes back as the default tuple, whose signal is null, so testing the
                    // signal tells a real hit from a miss.
                    if (childResult.signal != null)
                    {
                        return childResult;
                    }
                }

                // An entry with no SignalGroupList or no Items is skipped through the
                // null-conditionals, and when several signals match, FirstOrDefault takes the
                // first one in list order.
                var foundSignal = entry.SignalGroupList?.Items?.FirstOrDefault(f =>
                    Equals(f.DataModel, dataModel) && Equals(f.Address, signalAddress));
                if (foundSignal != null)
                {
                    return (entry, foundSignal);
                }
            }
            // Reached when no entry at this level or below matches, yielding (null, null).
            return default;
        }

        public static (ISignalGroupTreeEntry entry, ISignal signal) FindSignal(
                    this IEnumerable<ISignalGroupTreeEntry> entries,
                    IDataModel dataModel,
                    string signalAddressText)
        {
            if (entries == null)
            {
                return default;
            }

            foreach (var entry in entries)
            {
                if (entry.Children != null)
                {
                    var childResult = FindSignal(entry.Children, dataModel, signalAddressText);
                    if (childResult.signal != null)
                    {
                        return childResult;
                    }
                }

                // A signal with a null Address gives null text, so it matches only when
                // signalAddressText is itself null; otherwise the strings are compared with string
                // equality, which is ordinal and case-sensitive.
                var foundSignal = entry.SignalGroupList?.Items?.FirstOrDefault(f =>
                    Equals(f.DataModel, dataModel) && Equals(f.Address?.ToString(), signalAddressText));
                if (foundSignal != null)
                {
                    return (entry, foundSignal);
                }
            }
            return default;
        }


        public static (ISignalGroupTreeEntry entry, ISignal signal) FindSignal(
            this IEnumerable<ISignalGroupTreeEntry> entries,
            IDataModel dataModel,
            IParameter parameter)
        {
            if (entries == null)
            {
                return default;
            }

            foreach (var entry in entries)
            {
                if (entry.Children != null)
                {
                    var childResult = FindSignal(entry.Children, dataModel, parameter);
                    if (childResult.signal != null)
                    {
                        return childResult;
                    }
                }

                // Uses the same equality as the IAddress overload, applied to the parameter's
                // ParameterAddress.
                var foundSignal = entry.SignalGroupList?.Items?.FirstOrDefault(f =>
                    Equals(f.DataModel, dataModel) && Equals(f.Address, parameter.ParameterAddress));
                if (foundSignal != null)
                {
                    return (entry, foundSignal);
                }
            }
            return default;
        }
    }
}
