using System;
using System.Collections;
using Zallevia.Scan.Forms;
using System.Windows.Forms;

namespace Zallevia.Scan {
    /// <summary>
    /// List of scan views.
    /// </summary>
    public class ScanControlViewList : IDisposable {
        #region VARIABLES

        private readonly ArrayList scanViews;
        #endregion /* VARIABLES */

        #region CONSTRUCTION

        /// <summary>
        /// Initializes a new instance of the <see cref="ScanControlViewList"/> class.
        /// </summary>
        public ScanControlViewList() {
            scanViews = new ArrayList();
        }

        #endregion /*CONSTRUCTION*/

        #region METHODS
        /// <summary>
        /// Adds the specified view.
        /// </summary>
        /// <param name="view">The view.</param>
        public void Add(IControlView view) {
            scanViews.Add(view);
        }
        /// <summary>
        /// Removes the specified view.
        /// </summary>
        /// <param name="view">The view.</param>
        public void Remove(IControlView view) {
            // The Contains check makes removing a view that is not present a no-op.
            if (scanViews.Contains(view))
                scanViews.Remove(view);
        }

        /// <summary>
        /// Method to trigger UpdateUI method in each control views 
        /// ScanControl temporarily disables the LostAssignment events
        /// before executing the command.
        ///  </summary>
        /// <param name="command">Execute command which triggers UpdateUI in the views</param>
        public void BeforeCommand(Commands command)
        {
            // Each view call is isolated by try/catch so one failing view cannot keep the rest
            // from being notified.
            if ((scanViews == null)|| (scanViews.Count == 0))
                return;

            foreach (IControlView controlView in scanViews)
            {
                try
                {
                    controlView.BeforeCommand(command);
                }
				catch(Exception) { }
            }            
        }

        /// <summary>
        /// Method to trigger UpdateUI method in each control views 
        /// ScanControl restores its LostAssignment event settings after
        ///  execution of a command
        ///  </summary>
        /// <param name="command">Execute command which triggers UpdateUI in the views</param>
        public void AfterCommand(Commands command)
		{
			if ((scanViews == null)
				|| (scanViews.Count == 0))
				return;

			foreach (IControlView controlView in scanViews)
			{
				try
				{
					controlView.AfterCommand(command);
				}
				catch(Exception) { } 
			}
		}
        
		/// <summary>
		/// Sets the progress values and refreshes UI.
		/// </summary>
		/// <param name="maxValue">The maximum value.</param>
		public void SetProgress(double maxValue, double currentProgressValue)
		{
            foreach (IControlView controlView in scanViews)
            {
                try
                {
                    // The value passed to each view is the product maxValue *
                    // currentProgressValue, truncated toward zero; for example 200 and 0.375 give
                    // 75.
                    controlView.SetProgressValue((int)(maxValue * (currentProgressValue)));
                }
				catch(Exception) { }
            }
		}
        
		/// <summary>
		/// Sets the state of ScanControl object.
		/// </summary>
		/// <param name="busy">If set to <c>true</c> [busy].</param>
		public void SetBusy(bool busy)
        {
            // Unlike BeforeCommand, there is no empty check, but iterating an empty list does
            // nothing anyway.
            foreach (IControlView controlView in scanViews)
            {
                try
                {
                    controlView.SetBusy(busy);
                }
				catch(Exception) { }
            }
        }

        /// <summary>
        /// Clears the view lists
        /// </summary>
        public void Dispose()
        {
	        // Clears the references only; the views are not disposed.
	        scanViews.Clear();
        }
        #endregion /* METHODS */
    }        

}
