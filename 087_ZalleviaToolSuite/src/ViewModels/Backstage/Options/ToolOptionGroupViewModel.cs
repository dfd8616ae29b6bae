using System.Collections.Generic;
using Zallevia.ToolSuite.Core.Managers.Configuration;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Options
{
    /// <summary>
    /// Contains the data for one tool option group.
    /// </summary>
    public class ToolOptionGroupViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolOptionGroupViewModel"/> class.
        /// </summary>
        public ToolOptionGroupViewModel(string groupKey)
        {
            // The key doubles as the title and the order is 0, so a group built from a key alone
            // sorts before any group with a positive order.
            GroupName = groupKey;
            GroupTitle = groupKey;
            Order = 0;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolOptionGroupViewModel"/> class.
        /// </summary>
        public ToolOptionGroupViewModel(ToolOptionGroup group)
        {
            GroupName = group.GroupName;
            GroupTitle = group.GroupTitle;
            Order = group.Order;
        }

        /// <summary>
        /// Settable so the owner can replace the list with a sorted copy once every option has been
        /// added.
        /// </summary>
        public List<ToolOptionViewModel> ToolOptions { get; set; }= new List<ToolOptionViewModel>();

        /// <summary>
        /// Gets the group key name.
        /// As receiving event from the tool configuration, this is the internal option key.
        /// </summary>
        public string GroupName { get; }

        public string GroupTitle { get; }

        public int Order { get; }
    }
}
