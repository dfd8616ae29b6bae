/*
 * Adapts an IO channel to a property-grid text box with an active checkbox. Reads and writes go
 * through the channel's format object, and channel events are relayed as property-change
 * notifications so the grid refreshes.
 */
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.Control.Resources;
using System.Windows;

namespace Zallevia.CPX.Control.View.PropertyEditorVMs
{
	internal class TextBoxIOEditorVM : ViewModel.ViewModelBase, SimplePropertyGrid.ITextBoxEditorVM, SimplePropertyGrid.ICheckablePropertyViewerVM
	{
		private IOChannel channel;

		public TextBoxIOEditorVM(IOChannel channel)
		{
			this.channel = channel;
			channel.ValueChanged += ch_ValueChangedHandler;
			channel.IsActiveChanged += ch_IsActiveChangedHandler;
		}

		private void ch_IsActiveChangedHandler(IOChannel channel)
		{
			OnPropertyChanged("IsActive");
		}

		private void ch_ValueChangedHandler(IOChannel channel)
		{
			// A new value changes both texts, so both are raised.
			OnPropertyChanged("DisplayText");
			OnPropertyChanged("EditText");
		}

		public bool IsActive
		{
			get { return channel.IsActive; }
			set { channel.IsActive = value; }
		}

		public string DisplayText
		{
			get { return channel.Format.GetDisplayText(channel); }
		}

		public string EditText
		{
			get { return channel.Format.GetEditText(channel); }
			set 
			{
				try
				{
					channel.Format.SetEditText(channel, value);
				}
				catch (InvalidValueException e)
				{
					// A rejected entry is shown in a dialog instead of reaching the binding;
					// exceptions of other types still propagate.
					MessageBox.Show(e.Message, CpxStrings._InvalidValue, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				}
			}
		}

	}
}
