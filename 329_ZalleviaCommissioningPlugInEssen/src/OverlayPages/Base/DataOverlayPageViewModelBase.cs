/*
 * Extends DataPageViewModelBase for overlay pages with a title, a close command and a Finished
 * event.
 */
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
using System;


namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.OverlayPages.Base
{
	public class DataOverlayPageViewModelBase : DataPageViewModelBase, IOverlayPageViewModel
	{
		private RelayCommand _closeCommand;
		private string _title;

		public event EventHandler Finished;

		public DataOverlayPageViewModelBase()
		{
			// Closing starts SuspendAsync without awaiting it and raises Finished straight away,
			// without waiting for the suspension to finish.
			CloseCommand = new RelayCommand( o =>
			{
				_ = SuspendAsync();
				Finished?.Invoke( this, EventArgs.Empty );
			} );
		}

		public virtual bool HideOverlayPageHeaderBar => false;

		public string Title
		{
			get => _title;
			set
			{
				// Assigning an equal title raises no notification.
				if( _title == value )
				{
					return;
				}

				_title = value;
				OnPropertyChanged( nameof( Title ) );
			}
		}

		public RelayCommand CloseCommand
		{
			get => _closeCommand;
			private set
			{
				_closeCommand = value;
				OnPropertyChanged( nameof( CloseCommand ) );
			}
		}

		protected override void DisposeManaged()
		{
			base.DisposeManaged();
			// Clearing the command after disposing it also tells bindings that CloseCommand is now
			// null.
			CloseCommand?.Dispose();
			CloseCommand = null;
		}
	}
}
