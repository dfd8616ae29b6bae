/*
 * Lists document versions as DocumentItemFunctionViewModel entries, newest first. The constructor
 * adds one entry per DocumentInfo and sets FilteredItems.CustomSort to a comparer in inverted
 * mode. The comparer orders by the date parsed from each item's Date string and falls back to an
 * ordinal comparison of Version on ties or when neither date parses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.ToolSuite.Core;
using IContentHandler = Zallevia.MyProjects.Facade.Interfaces.IContentHandler;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Document
{
    public class VersionListFunctionViewModel : ListFunctionViewModel
    {
        public VersionListFunctionViewModel(IFunctionHost host, IFunctionViewModel previousFunctionViewModel, 
            SystemInstancesBase systemInstances, IDialogService dialogService, IList<DocumentInfo> docInfos, string title)
            : base(host, previousFunctionViewModel, title, "VersionList")
        {
            // Inverting the ascending comparer yields a descending order: the latest parsable date
            // first, unparsable dates last.
            FilteredItems.CustomSort = DocumentInfoComparer.Inverted; 

            foreach (var info in docInfos)
            {
                // Create is called once per document, so every entry receives its own call's
                // result.
                AddItem(new DocumentItemFunctionViewModel(host, this, info, null,
                    systemInstances.Create<IContentHandler>(), systemInstances, dialogService));
            }
        }

        /// <summary>
        /// Implements both comparer interfaces; the non-generic overload casts its arguments and
        /// forwards to the generic one.
        /// </summary>
        private class DocumentInfoComparer : IComparer<IFunctionViewModel>, IComparer
        {
            public static readonly DocumentInfoComparer Inverted = new DocumentInfoComparer(true);

            private readonly bool _inverted;

            private DocumentInfoComparer(bool inverted = false)
            {
                _inverted = inverted;
            }

            /// <summary>
            /// Swapping the arguments reverses every result. Both items must be
            /// DocumentItemFunctionViewModel, otherwise the cast throws InvalidCastException.
            /// </summary>
            public int Compare(IFunctionViewModel x, IFunctionViewModel y)
            {
                if (_inverted)
                {
                    var tmp = y;
                    y = x;
                    x = tmp;
                }

                var firstItem = (DocumentItemFunctionViewModel)x;
                var secondItem = (DocumentItemFunctionViewModel)y;
                return CompareSingle(firstItem, secondItem);
            }

            /// <summary>
            /// Nulls sort lowest, and two nulls are equal.
            /// </summary>
            private int CompareSingle(DocumentItemFunctionViewModel first, DocumentItemFunctionViewModel second)
            {
                if (first == null && second == null)
                {
                    return 0;
                }

                if (first == null)
                {
                    return -1;
                }

                if (second == null)
                {
                    return 1;
                }

                // An unparsable date sorts its item lower; parsing uses the current
                // culture. Two unparsable dates are ordered by version string.
                bool firstParsed = DateTime.TryParse(first.Date, out DateTime start);
                bool secondParsed = DateTime.TryParse(second.Date, out DateTime end);
                if (!firstParsed || !secondParsed)
                {
                    if (firstParsed == secondParsed)
                    {
                        return string.CompareOrdinal(first.Version, second.Version);
                    }

                    return firstParsed ? 1 : -1;
                }

                // Equal dates fall back to ordinal Version order, which compares characters, not
                // numbers: "2.0" sorts above "10.0" because '2' is greater than '1'.
                var dateCompare = start.CompareTo(end);

                return dateCompare == 0
                    ? string.CompareOrdinal(first.Version, second.Version)
                    : dateCompare;
            }

            public int Compare(object x, object y)
            {
                return Compare((IFunctionViewModel) x, (IFunctionViewModel) y);
            }
        }
    }
}
