/*
 * Builds a flat list of wrappers from signal group entries and ends it with one more entry that
 * groups every collected signal under a given name. The public method checks and materializes the
 * inputs. The private helper wraps each entry in order and fills a shared signal list. The public
 * method then removes duplicates from that list to build the closing entry.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Signals;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.AttachedProperties
{
    public static class SignalGroupTreeEntryEnumerableExtensions
    {
        public static List<SignalGroupTreeEntryWrapper> ParameterTreeCreate(this IEnumerable<ISignalGroupTreeEntry> treeList, string allSignalsName, IEnumerable<ISignal> containingSignals, List<SignalGroupTreeEntryWrapper> list = null)
        {
            // Materialized once, so the helper's repeated Contains checks run over a list instead
            // of enumerating the source each time; a null argument stays null and then filters
            // nothing out.
            var cs = containingSignals?.ToList();
            var iSignalGroupTreeEntries = treeList as ISignalGroupTreeEntry[] ?? treeList?.ToArray();
            // A null or empty tree returns null, not a list holding only the all-signals entry.
            if (iSignalGroupTreeEntries == null || !iSignalGroupTreeEntries.Any())
                return null;

            var allSignalsList = new List<ISignal>();
            // If the caller passes a list, the new wrappers are added after its existing items.
            list = InnerParameterTreeCreate(iSignalGroupTreeEntries, cs, allSignalsList, list);
            // Added last, after all wrappers. Distinct keeps first occurrences, so entries holding
            // {s1, s2} and {s2, s3}, with s3 already contained, give s1 and s2 here, plus any
            // child signals.
            list?.Add(new SignalGroupTreeEntryWrapper(new SignalGroupTreeEntry(allSignalsName, new SignalGroupList(true,
                allSignalsList.Distinct().ToList()))));

            return list;
        }

        private static List<SignalGroupTreeEntryWrapper> InnerParameterTreeCreate(this IEnumerable<ISignalGroupTreeEntry> treeList, IReadOnlyCollection<ISignal> containingSignals, List<ISignal> allSignalsList, List<SignalGroupTreeEntryWrapper> list = null)
        {
            if (treeList == null)
                return list;

            if (list == null)
                list = new List<SignalGroupTreeEntryWrapper>();

            foreach (var sgte in treeList)
            {
                if (sgte is {} e)
                {
                
                    List<ISignal> currentList = new List<ISignal>();
                    if (e.SignalGroupList != null)
                    {
                        foreach (var x in e.SignalGroupList.Items)
                        {
                            // Signals already in containingSignals stay out of the all-signals
                            // list; when containingSignals is null, every item is kept.
                            if (!(containingSignals?.Contains(x) ?? false))
                            {
                                currentList.Add(x);
                            }
                        }
                    }
                    
                    allSignalsList.AddRange(currentList);

                    var wrapper = new SignalGroupTreeEntryWrapper(e, containingSignals);

                    if (wrapper.Children != null)
                    {
                        // Child signals are added as the children expose them, without the
                        // containingSignals check above.
                        allSignalsList.AddRange(wrapper.Children.SelectMany(x => x.ItemsList?.Select(y => y.Signal) ?? System.Array.Empty<ISignal>()));
                    }

                    list.Add(wrapper);
                }
            }

            return list;
        }
    }
}
