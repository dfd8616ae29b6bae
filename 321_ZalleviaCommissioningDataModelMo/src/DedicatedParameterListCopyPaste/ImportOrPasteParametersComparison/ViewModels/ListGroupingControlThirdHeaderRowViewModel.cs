using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.ViewModels
{
    // The import/paste compare control builds one per third-level group (constructor: first, second and third header and
    // the rows of the group), as the second header row.

    /// <summary>
    /// Row for the third header level, itself a row of its second-level group; its IsThirdExpanded state is pushed to
    /// every row of the group.
    /// </summary>
    public class ListGroupingControlThirdHeaderRowViewModel : ListGroupingControlSecondHeaderRowViewModelBase, IsThirdHeaderMarker
    {
        private bool _isExpanded = true;
        private bool _isSecondExpanded = true;
        private bool _isThirdExpanded = true;

        public ListGroupingControlThirdHeaderRowViewModel(IListGroupingControlHeader header, IListGroupingControlHeader secondHeader,
            IListGroupingControlHeader thirdHeader, IEnumerable<IsThirdHeaderContentMarker> content)
            : base(header, secondHeader, content)
        {
            ThirdHeader = thirdHeader;
            SetContentListIsExpanded();
        }

        public event EventHandler ThirdExpandedChanged;

        public IListGroupingControlHeader ThirdHeader { get; }

        /// <summary>Example: a third header "Axis 1" with 2 items shows "Axis 1 (2)".</summary>
        public override string HeaderText => $"{ThirdHeader?.Text} ({ListCount})";

        public override bool UpdateItemsEnabled { get; set; }

        public override bool UpdateItemsVisible { get; set; }

        public bool IsThirdHeader => true;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (value == _isExpanded)
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        public bool IsSecondExpanded
        {
            get => _isSecondExpanded;
            set
            {
                if (value == _isSecondExpanded)
                {
                    return;
                }

                _isSecondExpanded = value;
                OnPropertyChanged();
            }
        }

        public bool IsThirdExpanded
        {
            get => _isThirdExpanded;
            set
            {
                if (value == _isThirdExpanded)
                {
                    return;
                }

                _isThirdExpanded = value;
                SetContentListIsExpanded();
                ThirdExpandedChanged?.Invoke(this, EventArgs.Empty);
                OnPropertyChanged();
            }
        }

        private void SetContentListIsExpanded()
        {
            foreach (var content in ContentList?.OfType<IsThirdHeaderContentMarker>() ?? Enumerable.Empty<IsThirdHeaderContentMarker>())
            {
                content.IsThirdExpanded = IsThirdExpanded;
            }
        }
    }
}
