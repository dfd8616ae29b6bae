using System;

namespace Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.ViewModels
{
    /// <summary>
    /// Passes a BaseFilterViewModel while raising an event.
    /// </summary>
    public class BaseFilterViewModelEventArgs : EventArgs
    {
        #region public members

        #region constructor

        /// <summary>
        /// initializes BaseFilterViewModelEventArgs with BaseFilterViewModel member
        /// </summary>
        /// <param name="idFilterViewModel"></param>
        public BaseFilterViewModelEventArgs(BaseFilterViewModel idFilterViewModel)
        {
            // The view model is stored as given and exposed read-only to event handlers.
            BaseFilterViewModel = idFilterViewModel;
        }

        #endregion constructor

        #region properties

        /// <summary>
        /// the passed BaseFilterViewModel
        /// </summary>
        public BaseFilterViewModel BaseFilterViewModel { get; }

        #endregion properties

        #endregion public members
    }
}
