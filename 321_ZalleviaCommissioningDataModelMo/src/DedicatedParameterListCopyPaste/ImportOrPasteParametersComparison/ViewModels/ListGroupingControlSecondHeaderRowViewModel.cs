/*
 * View model for a second-level group header row, adding a second expansion state beside the base
 * row's own. Changing IsSecondExpanded pushes the state to each content item that implements
 * IsSecondHeaderContentMarker, runs UpdateItemsCommand when expanding, and raises
 * SecondExpandedChanged. SetIsSecondExpandedWithoutUpdate changes the state while suppressing both
 * the command and the event.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.ViewModels
{
    public class ListGroupingControlSecondHeaderRowViewModel : ListGroupingControlSecondHeaderRowViewModelBase, IsSecondHeaderMarker
    {
        public event EventHandler SecondExpandedChanged;
        
        private bool _isSecondExpanded = true;


        public ListGroupingControlSecondHeaderRowViewModel(IListGroupingControlHeader header, IListGroupingControlHeader secondHeader, IEnumerable<IsSecondHeaderContentMarker> content) : base(header, secondHeader, content)
        {
            // A missing header or second header makes the row start expanded on that level.
            // Setting IsSecondExpanded here also runs UpdateItemsCommand if it is already non-null
            // at this point.
            if (header == null)
            {
                IsExpanded = true;
            }

            if (secondHeader == null)
            {
                IsSecondExpanded = true;
            }

            // Always called, so content items receive the initial second-level state even when the
            // setter above did not run.
            SetContentListIsExpanded();
        }

        /// <summary>
        /// Example: a second header with text "Motor" and a ListCount of 4 gives "Motor (4)"; a
        /// null second header gives " (4)".
        /// </summary>
        public override string HeaderText => $"{SecondHeader?.Text} ({ListCount})";

        #region UpdateItemsSingleButton

        private bool _updateItemsEnabled;
        public override bool UpdateItemsEnabled
        {
            get => _updateItemsEnabled;
            set
            {
                // No equality check, so every assignment asks the command to re-evaluate whether
                // it can run and raises PropertyChanged.
                _updateItemsEnabled = value;
                UpdateItemsCommand?.InvalidateCanExecuteAsync();
                OnPropertyChanged();
            }
        }


        private bool _updateItemsVisible;
        public override bool UpdateItemsVisible
        {
            get => _updateItemsVisible;
            set
            {
                _updateItemsVisible = value;
                UpdateItemsCommand?.InvalidateCanExecuteAsync();
                OnPropertyChanged();
            }
        }

        #endregion

        #region isSecondHeader

        private bool _isInSetIsExpandedWithoutUpdate;

        public void SetIsSecondExpandedWithoutUpdate(bool isExpanded)
        {
            lock (this)
            {
                // The flag suppresses UpdateItemsCommand and SecondExpandedChanged, but content
                // items are still updated and PropertyChanged is still raised.
                _isInSetIsExpandedWithoutUpdate = true;

                IsSecondExpanded = isExpanded;

                _isInSetIsExpandedWithoutUpdate = false;
            }
        }

        #endregion

        public bool IsSecondHeader => true;

        public bool IsSecondExpanded
        {
            get => _isSecondExpanded;
            set
            {
                // No equality check, so setting true again runs UpdateItemsCommand again;
                // collapsing never runs it.
                _isSecondExpanded = value;

                if (value && !_isInSetIsExpandedWithoutUpdate)
                {
                    UpdateItemsCommand?.Execute(null);
                }

                OnExpandedChanged();
                OnPropertyChanged();
            }
        }

        private void OnExpandedChanged()
        {
            SetContentListIsExpanded();

            if (!_isInSetIsExpandedWithoutUpdate)
            {
                SecondExpandedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void SetContentListIsExpanded()
        {
            // Only content items that implement the marker receive the state, and a null
            // ContentList leaves nothing to update.
            IEnumerable<IsSecondHeaderContentMarker> secondContentList = ContentList?.OfType<IsSecondHeaderContentMarker>();

            if (secondContentList != null)
            {
                foreach (IsSecondHeaderContentMarker content in secondContentList)
                {
                    content.IsSecondExpanded = IsSecondExpanded;
                }
            }
        }

        private bool _isExpanded;

        public bool IsHeader => false;

        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                // Unlike IsSecondExpanded, this setter ignores unchanged values.
                if (value == _isExpanded)
                {
                    return;
                }

                _isExpanded = value;
                OnPropertyChanged();
            }
        }
    }
}
