/*
 * Groups navigation link items under a title for display; both are set once in the constructor,
 * and the list passed in is kept as is, not copied, so later changes to it still show.
 */
using System.Collections.Generic;
using Zallevia.SuiteUI.Contract.Navigation;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    public class LinkCategory
    {
        public LinkCategory(List<LinkItem> items, string title)
        {
            Items = items;
            Title = title;
        }

        public List<LinkItem> Items { get; }

        public string Title { get; }
    }

}
