/*
 * Abstract base for grouping header rows that holds the header, its content items and an update
 * command. The command's execute path and its CanExecute predicate both require UpdateItemsVisible
 * and UpdateItemsEnabled, which subclasses implement; when both are true, running it raises
 * UpdateRequested with the row's header. ListCount counts only content items that are not
 * themselves header rows.
 */
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.Common.UI.WPF.Controls.ListGroupingBaseControl.ViewModels
{
    public abstract class ListGroupingControlHeaderRowViewModelBase : ViewModelBase
    {
        #region Abstracts

        public abstract string HeaderText { get; }
        public abstract bool UpdateItemsVisible { get; set; }
        public abstract bool UpdateItemsEnabled { get; set; }

        #endregion

        #region Events

        public event EventHandler<ListGroupingControlHeaderEventArgs> UpdateRequested;

        #endregion

        #region Ctor

        public ListGroupingControlHeaderRowViewModelBase(IListGroupingControlHeader header, IEnumerable<IsHeaderContentMarker> content)
        {
            Header = header;
            ContentList = content;

            // The predicate only governs bound controls; code that calls Execute directly bypasses
            // it, so UpdateParameters checks the same two flags again.
            this.UpdateItemsCommand = new RelayCommand(UpdateParameters, () => UpdateItemsVisible && UpdateItemsEnabled);
        }

        #endregion

        #region Props

        public IEnumerable<IsHeaderContentMarker> ContentList { get; }

        public IListGroupingControlHeader Header { get; }

        /// <summary>
        /// A null content list counts as 0; the list is enumerated again on each read.
        /// </summary>
        public int ListCount => this.ContentList?.Count(x => x is not ListGroupingControlHeaderRowViewModelBase) ?? 0;
        
        public RelayCommand UpdateItemsCommand { get; }

        public bool ShowNotification => false;

        #endregion

        #region Methodes

        private void UpdateParameters(object obj)
        {
            if (UpdateItemsVisible && UpdateItemsEnabled)
            {
                // Handlers receive the Header, which may be null, rather than the row itself as
                // event data.
                UpdateRequested?.Invoke(this, new ListGroupingControlHeaderEventArgs(Header)); 
            }
        }

        #endregion
    }
}
