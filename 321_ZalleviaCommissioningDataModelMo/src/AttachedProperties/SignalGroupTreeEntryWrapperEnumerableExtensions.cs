/*
 * Searches a tree of signal group wrappers depth-first for the signal whose data model and address
 * match a key, given as address text, as a parameter address or as a parameter. Each overload
 * searches an entry's children before that entry's own items. The deepest matching wrapper is
 * therefore returned together with its signal. A null entry sequence, or no match at all, gives
 * (null, null).
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.AttachedProperties
{
    public static class SignalGroupTreeEntryWrapperEnumerableExtensions
    {
        public static (SignalGroupTreeEntryWrapper sgteWrapper, ISignal signal) FindSignal(this IEnumerable<SignalGroupTreeEntryWrapper> entries, IDataModel dataModel, string parameterAddressText)
        {
            if (entries == null)
                return (null, null);

            foreach (var entry in entries)
            {
                if (entry.Children != null)
                {
                    // A child result counts only when it holds a signal; otherwise the search goes
                    // on with this entry's own items.
                    var result = entry.Children.FindSignal(dataModel, parameterAddressText);
                    if (result.signal != null)
                        return result;
                }

                // ReSharper disable once MergeConditionalExpression
                // ReSharper disable once SimplifyConditionalTernaryExpression
                // ReSharper disable once PossibleNullReferenceException
                if (entry.ItemsList?.FirstOrDefault(x => Equals(x.Signal.DataModel, dataModel) && Equals(x.Address?.ToString(), parameterAddressText)) is {} x)
                {
                    // Both the data model and the address string must match. An item with a null
                    // Address gives a null string, which matches a null parameterAddressText. Each
                    // item needs a non-null Signal, because its DataModel is read directly.
                    return (entry, x.Signal);
                }
            }

            // The recursive calls above treat the null signal as no match and move on.
            return (null, null);
        }
        
        public static (SignalGroupTreeEntryWrapper sgteWrapper, ISignal signal) FindSignal(this IEnumerable<SignalGroupTreeEntryWrapper> entries, IDataModel dataModel, IParameterAddress parameterAddress)
        {
            if (entries == null)
                return (null, null);

            foreach (var entry in entries)
            {
                if (entry.Children != null)
                {
                    var result = entry.Children.FindSignal(dataModel, parameterAddress);
                    if (result.signal != null)
                        return result;
                }

                // ReSharper disable once MergeConditionalExpression
                // ReSharper disable once SimplifyConditionalTernaryExpression
                // ReSharper disable once PossibleNullReferenceException
                if (entry.ItemsList?.FirstOrDefault(x => Equals(x.Signal.DataModel, dataModel) && Equals(x.Address, parameterAddress)) is {} x)
                {
                    // Equals(object, object) uses the address type's own equality when both sides
                    // are non-null.
                    return (entry, x.Signal);
                }
            }

            return (null, null);
        }
        
        public static (SignalGroupTreeEntryWrapper sgteWrapper, ISignal signal) FindSignal(this IEnumerable<SignalGroupTreeEntryWrapper> entries, IDataModel dataModel, IParameter parameter)
        {
            if (entries == null)
                return (null, null);

            foreach (var entry in entries)
            {
                if (entry.Children != null)
                {
                    var result = entry.Children.FindSignal(dataModel, parameter);
                    if (result.signal != null)
                        return result;
                }

                // ReSharper disable once MergeConditionalExpression
                // ReSharper disable once SimplifyConditionalTernaryExpression
                // ReSharper disable once PossibleNullReferenceException
                if (entry.ItemsList?.FirstOrDefault(x => Equals(x.Signal.DataModel, dataModel) && Equals(x.Address, parameter.ParameterAddress)) is {} x)
                {
                    // Same match as the address overload, but the address comes from
                    // parameter.ParameterAddress, read for each item whose data model matches.
                    return (entry, x.Signal);
                }
            }

            return (null, null);
        }
    }
}
