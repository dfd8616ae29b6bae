/*
 * Holds one folder entry for the backstage Computer list. Its caption, location and command are
 * set once in the constructor and never change afterwards.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Zallevia.ToolSuite.ViewModels.Backstage {
	public class ComputerDefaultFolderViewModel : INotifyPropertyChanged {
		public ComputerDefaultFolderViewModel(string caption, string location, ICommand defaultFolderCommand) {
			Location = location;
			DefaultFolderCommand = defaultFolderCommand;
			Caption = caption;
		}
		public event PropertyChangedEventHandler PropertyChanged;

		public string Location { get; }
		public string Caption { get; }

		public ICommand DefaultFolderCommand { get; }

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) {
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

	}
}
