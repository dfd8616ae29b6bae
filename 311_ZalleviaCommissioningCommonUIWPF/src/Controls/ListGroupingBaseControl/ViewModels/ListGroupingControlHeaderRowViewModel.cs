/*
 * A header row view model that keeps an expanded state and pushes it to every item in its content
 * list. Expanding the row runs the inherited update command, and every assignment raises
 * ExpandedChanged and PropertyChanged. SetIsExpandedWithoutUpdate sets a flag around the
 * assignment so that the update command and ExpandedChanged are skipped, while the content items
 * and PropertyChanged still follow. Both update flags start false, so the command raises nothing
 * until they are set.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels
{
    /// <summary>
    /// ViewModel für die <see cref="ListGroupingBaseControl"/>, welche in der Liste aufgenommen sein kann. 
    /// </summary>
    public class ListGroupingControlHeaderRowViewModel : ListGroupingControlHeaderRowViewModelBase, IsHeaderMarker
    {
        #region Ctor

        public ListGroupingControlHeaderRowViewModel(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> content) : base(header, content)
        {
            // For a null header this runs the setter; UpdateParameters does nothing while both
            // update flags are still false, and no handlers are attached yet.
            if (header == null) IsExpanded = true;
            SetContentListIsExpanded();
        }

        #endregion

        #region Props
        public bool IsHeader => true;
        private bool _updateItemsEnabled;
        private bool _updateItemsVisible;
        private bool _isInSetIsExpandedWithoutUpdate;

        public event EventHandler ExpandedChanged;


        private bool _isExpanded = true;

        public bool IsExpanded
        {
            get => _isExpanded;

            set
            {
                // The value is not compared with the old one, so even an unchanged assignment
                // reruns the update and every notification.
                _isExpanded = value;

                // Only expanding asks for an update; collapsing never does.
                if (value && !_isInSetIsExpandedWithoutUpdate)
                {
                    UpdateItemsCommand?.Execute(null);
                }

                OnExpandedChanged();
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        /// <summary>
        /// For a header with Text "Pumps" and three non-header items this yields "Pumps (3)"; a
        /// null header yields " (3)".
        /// </summary>
        public override string HeaderText => $"{Header?.Text} ({ListCount})";

        #endregion

        #region Methodes

        public override bool UpdateItemsVisible
        {
            get => _updateItemsVisible;
            set
            {
                _updateItemsVisible = value;
                // The command's CanExecute depends on this flag and UpdateItemsEnabled, so it is
                // re-evaluated whenever either changes.
                UpdateItemsCommand?.InvalidateCanExecuteAsync();
                OnPropertyChanged(nameof(UpdateItemsVisible));
            }
        }

        public override bool UpdateItemsEnabled
        {
            get => _updateItemsEnabled;
            set
            {
                _updateItemsEnabled = value;
                UpdateItemsCommand?.InvalidateCanExecuteAsync();
                OnPropertyChanged(nameof(UpdateItemsEnabled));
            }
        }

        /// <summary>
        /// The flag is read by the IsExpanded setter and by OnExpandedChanged during the nested
        /// assignment.
        /// </summary>
        public void SetIsExpandedWithoutUpdate(bool isExpanded)
        {
            lock (this)
            {
                _isInSetIsExpandedWithoutUpdate = true;
                IsExpanded = isExpanded;
                _isInSetIsExpandedWithoutUpdate = false;
            }
        }

        private void OnExpandedChanged()
        {
            SetContentListIsExpanded();

            if (!_isInSetIsExpandedWithoutUpdate)
            {
                ExpandedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void SetContentListIsExpanded()
        {
            var x = this.ContentList;

            if (x == null) return;

            foreach (var isHeaderContentMarker in x)
            {
                // Each content item takes the row's current state, so collapsing the header
                // collapses all its items.
                isHeaderContentMarker.IsExpanded = IsExpanded;
            }
        }

        #endregion
    }
}
