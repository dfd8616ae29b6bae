/*
 * Exposes a parameter as property-grid text, parsing edits back into it and re-raising both texts
 * when the parameter's value changes.
 */
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.Control.Resources;
using System;
using System.Windows;

namespace Zallevia.CPX.Control.View.PropertyEditorVMs
{
	internal class TextBoxParameterEditorVM : ViewModel.ViewModelBase, SimplePropertyGrid.ITextBoxEditorVM
	{
		ParameterInstance parameter;

		public TextBoxParameterEditorVM(ParameterInstance parameter)
		{
			this.parameter = parameter;
			this.parameter.ValueChanged += parameter_ValueChanged;
		}

		public string DisplayText
		{
			// Display and edit text are the same string, the parameter's ToString result.
			get { return EditText; }
		}

		public string EditText
		{
			get { return parameter.ToString(); }
			set 
			{
				string errorMessage;
				// Failure comes back as a return value and message rather than an exception; a
				// failed entry only shows the message.
				if ( !parameter.TryParse(value, out errorMessage) )
				{
					MessageBox.Show( errorMessage, CpxStrings._InvalidValue, MessageBoxButton.OK,  MessageBoxImage.Exclamation);
				}
			}
		}

		void parameter_ValueChanged(object sender, EventArgs e)
		{
			OnPropertyChanged("DisplayText");
			OnPropertyChanged("EditText");
		}


	}
}
