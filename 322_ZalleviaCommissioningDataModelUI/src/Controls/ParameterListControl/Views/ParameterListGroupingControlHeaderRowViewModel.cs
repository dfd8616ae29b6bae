using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Controls.ParameterListControl.Views
{
    /// <summary>
    ///     Header view model for the <see cref="ParameterListView" />.
    /// </summary>
    public class ParameterListGroupingControlHeaderRowViewModel : MergeResultContextMenuListGroupingControlHeaderRowViewModel, IParameterArrayGrouping
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterListGroupingControlHeaderRowViewModel"/> class.
        /// </summary>
        /// <param name="header">The header.</param>
        /// <param name="content">The content.</param>
        public ParameterListGroupingControlHeaderRowViewModel(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> content)
            : base(header, content)
        {
        }
        /// <summary>
        ///     Gets the parameter array address, if the group is related to an address, or a parameter array.
        /// </summary>
        /// <value>
        ///     The parameter array address.
        /// </value>
        public IParameterArrayAddress ParameterArrayAddress => null;
        /// <summary>
        ///     Gets a value indicating whether the header belongs to an array.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is array header; otherwise, <c>false</c>.
        /// </value>
        public bool IsArrayHeader => false;
        /// <summary>
        ///     Gets a value indicating whether this instance is array expanded.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance is array expanded; otherwise, <c>false</c>.
        /// </value>
        public bool IsArrayExpanded => false;

        /// <summary>
        ///     Gets the address.
        /// </summary>
        /// <value>
        ///     The address.
        /// </value>
        public IAddress Address => null;
    }
}
