namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
    using Zallevia.Commissioning.DataModel.Modules.Signals;
    using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
    using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard;

    /// <summary>
    /// Contains extensions for the <see cref="IEnumerable{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/>.
    /// </summary>
    public static class SignalGroupTreeEntryEnumerableExtensions
    {
        /// <summary>
        /// Creates an <see cref="IReadOnlyList{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/>.
        /// </summary>
        /// <param name="treeList">
        /// The source list.
        /// </param>
        /// <param name="allSignalsName">
        /// The name of the All Signals category.
        /// </param>
        /// <param name="containingSignals">
        /// List of Signals that are already added.
        /// </param>
        /// <param name="list">
        /// The initial list of <see cref="SignalGroupTreeEntryWrapper"/> to add the based created List to.
        /// </param>
        /// <returns>
        /// An <see cref="IReadOnlyList{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/>
        /// combining a list of <paramref name="treeList"/> with the <see cref="SignalGroupList"/>.
        /// Returns <c>null</c> if <paramref name="treeList"/> is null or 0.
        /// </returns>
        public static IReadOnlyList<SignalGroupTreeEntryWrapper> ParameterTreeCreate(
            this IEnumerable<ISignalGroupTreeEntry> treeList,
            string allSignalsName,
            IEnumerable<ISignal> containingSignals,
            List<SignalGroupTreeEntryWrapper> list = null)
        {
            // Builds the tree with every signal type kept; only signals already in
            // containingSignals are left out.
            return CreateTree(treeList, allSignalsName, containingSignals, false, list);
        }

        /// <summary>
        /// Creates an <see cref="IReadOnlyList{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/> for Bit parameters.
        /// </summary>
        /// <param name="treeList">
        /// The source list.
        /// </param>
        /// <param name="allSignalsName">
        /// The name of the All Signals category.
        /// </param>
        /// <param name="containingSignals">
        /// List of Signals that are already added.
        /// </param>
        /// <param name="list">
        /// The initial list of <see cref="SignalGroupTreeEntryWrapper"/> to add the based created List to.
        /// </param>
        /// <returns>
        /// An <see cref="IReadOnlyList{T}"/> of <see cref="SignalGroupTreeEntryWrapper"/>
        /// combining a list of <paramref name="treeList"/> with the <see cref="SignalGroupList"/>.
        /// Returns <c>null</c> if <paramref name="treeList"/> is null or 0.
        /// </returns>
        public static IReadOnlyList<SignalGroupTreeEntryWrapper> BitParameterTreeCreate(
            this IEnumerable<ISignalGroupTreeEntry> treeList,
            string allSignalsName,
            IEnumerable<ISignal> containingSignals,
            List<SignalGroupTreeEntryWrapper> list = null)
        {
            // Same as ParameterTreeCreate, but at every level only unsigned integer signals
            // without a physical unit are kept, so single bits can be picked from them.
            return CreateTree(treeList, allSignalsName, containingSignals, true, list);
        }

        /// <summary>
        /// Shared body of both public builders. Returns null when treeList is null or empty, so a
        /// level without child groups gets no children list at all rather than an empty one with a
        /// lone "all signals" group.
        /// </summary>
        private static IReadOnlyList<SignalGroupTreeEntryWrapper> CreateTree(
            this IEnumerable<ISignalGroupTreeEntry> treeList,
            string allSignalsName,
            IEnumerable<ISignal> containingSignals,
            bool useBitParameterTree = false,
            List<SignalGroupTreeEntryWrapper> list = null)
        {
            // Materialised once so the Contains checks at each level do not re-enumerate the
            // caller's sequence.
            IReadOnlyCollection<ISignal> containingSignalsCollection = containingSignals?.ToList();

            // An array is reused as it is; any other sequence is copied so it is enumerated only
            // once.
            var localTreeList = treeList as ISignalGroupTreeEntry[] ?? treeList?.ToArray();

            if (localTreeList == null || !localTreeList.Any())
            {
                return null;
            }
            // Collects the signals of this level and of all deeper levels for the "all signals"
            // group appended below.
            var allSignalsList = new List<ISignal>();

            // When list is supplied, the new groups are appended to it and the same instance is
            // returned, so the caller's list is changed.
            list = InnerParameterTreeCreate(localTreeList, containingSignalsCollection, allSignalsList, useBitParameterTree, list);

            // A signal can arrive more than once, e.g. from a group and again from a child's "all
            // signals" group, so duplicates are dropped before the combined group is built.
            allSignalsList = allSignalsList.Distinct().ToList();

            var allSignalWrapperEntries = allSignalsList.Select(x => new SignalWrapper(x)).ToList();

            // The "all signals" group is always added last at each level, after the real groups.
            list?.Add(new SignalGroupTreeEntryWrapper(
                new SignalGroupTreeEntry(
                    allSignalsName,
                    new SignalGroupList(true, allSignalsList),
                    null),
                allSignalWrapperEntries));

            return list;
        }

        private static List<SignalGroupTreeEntryWrapper> InnerParameterTreeCreate(
            this IEnumerable<ISignalGroupTreeEntry> treeList,
            IReadOnlyCollection<ISignal> containingSignals,
            List<ISignal> allSignalsList,
            bool filterBitSignals,
            List<SignalGroupTreeEntryWrapper> list = null)
        {
            if (treeList == null)
            {
                return list;
            }

            if (list == null)
            {
                list = new List<SignalGroupTreeEntryWrapper>();
            }

            foreach (ISignalGroupTreeEntry item in treeList)
            {
                if (item != null)
                {
                    ISignalGroupTreeEntry signalGroupTreeEntry = item;
                    var tmpItemsList = signalGroupTreeEntry.SignalGroupList?.Items;
                    List<SignalWrapper> signalsEntries = null;
                    if (tmpItemsList != null)
                    {
                        if (filterBitSignals)
                        {
                            // Filtering happens before excluding chosen signals and before
                            // collecting, so the "all signals" group holds only signals that
                            // passed the filter.
                            tmpItemsList = tmpItemsList.Where(SupportsBitSelection).ToList();
                        }

                        // Skipped for a null or empty collection, so nothing is excluded then.
                        if (containingSignals?.Any() == true)
                        {
                            tmpItemsList = tmpItemsList.Where(signal => !containingSignals.Contains(signal)).ToList();
                        }

                        allSignalsList.AddRange(tmpItemsList);
                        signalsEntries = tmpItemsList.Select(x => new SignalWrapper(x)).ToList();
                    }

                    // Recurses through the public builders, so each child level gets its own "all
                    // signals" group under the localized name, not allSignalsName, and its own
                    // fresh list.
                    IReadOnlyList<SignalGroupTreeEntryWrapper> children =
                        filterBitSignals
                            ? BitParameterTreeCreate(
                                signalGroupTreeEntry.Children,
                                LocalizedTexts.TraceChannelWizardAllSignalsText,
                                containingSignals)
                            : ParameterTreeCreate(
                                signalGroupTreeEntry.Children,
                                LocalizedTexts.TraceChannelWizardAllSignalsText,
                                containingSignals);

                    var signalGroupTreeEntryWrapper = new SignalGroupTreeEntryWrapper(signalGroupTreeEntry, signalsEntries, children);

                    // A child's items include its "all signals" group, which already holds every
                    // signal below it; this is why duplicates are removed in CreateTree.
                    if (signalGroupTreeEntryWrapper.Children != null)
                    {
                        allSignalsList.AddRange(signalGroupTreeEntryWrapper.Children.SelectMany(x => x.ItemsList?.Select(y => y.Signal) ?? Array.Empty<ISignal>()));
                    }

                    list.Add(signalGroupTreeEntryWrapper);
                }
            }

            return list;
        }

        /// <summary>
        /// True only for value signals of type byte, ushort, uint or ulong with no physical unit
        /// selected; any other signal is never offered in the bit tree.
        /// </summary>
        private static bool SupportsBitSelection(ISignal signal)
        {
            if (signal is not IValueSignal valueSignal)
            {
                return false;
            }

            var allowedValueTypes = new List<Type> { typeof(byte), typeof(ushort), typeof(uint), typeof(ulong) };
            return allowedValueTypes.Contains(valueSignal.ValueType) && valueSignal.SelectedPhysicalUnitDefinition == null;
        }
    }
}
