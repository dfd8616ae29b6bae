/*
 * Builds WPF property-grid controls for device parameters and IO channels, and supplies the view
 * models those editors bind to. GetParameterPropertyControl picks an editor from the parameter's
 * INI format and recurses into sub-parameters for groups. GetIOPropertyControl picks a check box
 * for one-bit channels and a text box otherwise. Each view model wraps one model object, writes
 * edits straight back to it, and listens to the model's change events so it can raise
 * PropertyChanged and keep the bound control in step.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Zallevia.CPX.CI;
using Zallevia.CPX.Control.Model;
using Zallevia.CPX.Control.ViewModel;
using Zallevia.CPX.IniParser;
using Zallevia.SimplePropertyGrid;

namespace Zallevia.CPX.Control.View.PropertyEditorVMs
{
	public static class PropertyEditorTools
	{
		/// <summary>
		/// Leaf parameters get a labelled PropertyViewer, Group gets a PropertyGroupViewer headed
		/// with the parameter name, and CommonGroup gets a header-less StackPanel whose children
		/// appear directly in the parent; any format not listed falls back to a text box.
		/// </summary>
		public static UIElement GetParameterPropertyControl(ParameterInstance param)
		{
			System.Windows.Controls.Control controlToLink = null;

			switch (param.IniParamDesc.Format)
			{
				case CPXIniParamFormat.Text:
					controlToLink = new ComboBoxEditor(new ComboBoxEditorVM(param));
					return new PropertyViewer { PropertyName = param.Name, PropertyValue = controlToLink };
				case CPXIniParamFormat.BitfieldVertical:
					controlToLink = new MultiCheckBoxEditor(new CheckBoxEditorVM(param));
					return new PropertyViewer { PropertyName = param.Name, PropertyValue = controlToLink };
				// Nesting is handled by recursion, so a group inside a group becomes a nested
				// viewer, and an empty SubParameters gives an empty group.
				case CPXIniParamFormat.Group:
					PropertyGroupViewer group = new PropertyGroupViewer() { Header = param.Name };
					foreach (ParameterInstance subParam in param.SubParameters)
					{
						group.Items.Add(GetParameterPropertyControl(subParam));
					}
					return group;
				case CPXIniParamFormat.CommonGroup:
					StackPanel panel = new StackPanel();
					foreach (ParameterInstance subParam in param.SubParameters)
					{
						panel.Children.Add(GetParameterPropertyControl(subParam));
					}
					return panel;
				default:
					controlToLink = new TextBoxEditor(new TextBoxParameterEditorVM(param));
					return new PropertyViewer { PropertyName = param.Name, PropertyValue = controlToLink };
			}
		}

		public static UIElement GetIOPropertyControl(Zallevia.CPX.Control.Model.IOChannel io)
		{
			// A channel of size 1 is treated as a single bit and edited with a check box, while
			// every other size gets a text box; in both cases the same view model also drives the
			// viewer's check state.
			if (io.Size == 1)
			{
				var vm = new CheckBoxIOEditorVM(io);
				return new CheckablePropertyViewer(vm) { PropertyName = io.Name, PropertyValue = new CheckBoxEditor(vm) };
			}
			
			var tbvm = new TextBoxIOEditorVM(io);
			return new CheckablePropertyViewer(tbvm) { PropertyName = io.Name, PropertyValue = new TextBoxEditor(tbvm) };
		}

		/// <summary>
		/// An INI module description and a CI module info match only when both Code and Subcode are
		/// equal.
		/// </summary>
		public static bool Compare(this CPXIniModule iniModule, CIModuleInfo ciModule)
		{
			return iniModule.Code == ciModule.Code && iniModule.Subcode == ciModule.Subcode;
		}
	}

	/// <summary>
	/// Turns a bitfield parameter into one check box per text entry, where each entry's Index picks
	/// the bit that box controls.
	/// </summary>
	class CheckBoxEditorVM : IMultiCheckBoxEditorVM
	{
		ParameterInstance parameter;
		private List<ICheckBoxEditorVM> _Items;

		public CheckBoxEditorVM(ParameterInstance parameter)
		{
			this.parameter = parameter;
			_Items = new List<ICheckBoxEditorVM>();

			// A parameter without a text table yields an empty list of check boxes.
			if (parameter.Text != null)
			{
				foreach (CPXIniParamTextEntry te in parameter.Text.Items)
				{
					// Entries whose text is "#" get no check box.
					if (te.ToString() != "#")
					{
						_Items.Add(new CheckBoxEditorItem(parameter, te));
					}
				}
			}
		}

		public List<ICheckBoxEditorVM> Items
		{
			get { return _Items; }
		}
	}

	/// <summary>
	/// Several items can wrap the same parameter, one per bit, and each refreshes on every
	/// ValueChanged because a change to any bit changes the whole value.
	/// </summary>
	class CheckBoxEditorItem : ViewModelBase, ICheckBoxEditorVM
	{
		ParameterInstance parameter;
		CPXIniParamTextEntry textEntry;

		public CheckBoxEditorItem(ParameterInstance parameter, CPXIniParamTextEntry textEntry)
		{
			this.parameter = parameter;
			this.parameter.ValueChanged += parameter_ValueChanged;
			this.textEntry = textEntry;
		}

		public string Caption
		{
			get { return textEntry.Text.ToString(); }
		}

		void parameter_ValueChanged(object sender, System.EventArgs e)
		{
			OnPropertyChanged("Value");
		}

		public bool Value
		{
			get
			{
				// For Index 3 the mask is 8, so a value of 10 (binary 1010) reads true and a value
				// of 5 (binary 0101) reads false.
				long mask = 1 << (int)textEntry.Index;
				return (parameter.Value & mask) > 0;
			}
			set
			{
				if(value)
				{
					long mask = 1 << (int)textEntry.Index;
					parameter.Value = parameter.Value | mask;
				}
				else
				{
					long mask = 1 << (int)textEntry.Index;
					// XOR with long.MaxValue flips the mask's low 63 bits, so for Index 3 every
					// low bit except bit 3 is set, and ANDing with it clears bit 3 while keeping
					// the other low bits.
					mask ^= long.MaxValue;
					parameter.Value = parameter.Value & mask;
				}
			}
		}

	}

	/// <summary>
	/// Edits a one-bit IO channel, where Value maps to 1 or 0 on the channel and IsActive drives
	/// the check mark of the surrounding CheckablePropertyViewer.
	/// </summary>
	internal class CheckBoxIOEditorVM : ViewModelBase, ICheckBoxEditorVM, ICheckablePropertyViewerVM
	{
		private Zallevia.CPX.Control.Model.IOChannel channel;
		public CheckBoxIOEditorVM(Zallevia.CPX.Control.Model.IOChannel channel)
		{
			this.channel = channel;
			channel.ValueChanged += channel_ValueChangedHandler;
			channel.IsActiveChanged += channel_IsActiveChangedHandler;
		}

		void channel_IsActiveChangedHandler(IOChannel channel)
		{
            OnPropertyChanged("IsActive");
		}

		void channel_ValueChangedHandler(IOChannel channel)
		{
			OnPropertyChanged("Value");
		}

		public bool IsActive
		{
			get
			{
				return channel.IsActive;
			}
			set
			{
				channel.IsActive = value;
			}
		}

		public string Caption
		{
			// The viewer built in GetIOPropertyControl already shows the channel name, so the
			// check box itself carries no caption.
			get { return ""; }
		}

		public bool Value
		{
			get
			{							
				// Any nonzero channel value reads as checked, and writing back always stores
				// exactly 1 or 0.
				return channel.Value != 0;
			}
			set
			{
				channel.Value = value ? (byte)1 : (byte)0;
			}
		}
	}

	/// <summary>
	/// The selected entry is the one whose Index equals the parameter's current value, and choosing
	/// an entry writes its Index into the parameter.
	/// </summary>
	internal class ComboBoxEditorVM : ViewModelBase, IComboBoxEditorVM
	{
		ParameterInstance parameter;

		public ComboBoxEditorVM(ParameterInstance parameter)
		{
			this.parameter = parameter;
			this.parameter.ValueChanged += parameter_ValueChanged;
		}

		public System.Collections.IEnumerable Items
		{
			get { return parameter.Text.Items; }
		}

		public object SelectedItem
		{
			// Returns null when no entry's Index matches the value, which leaves the combo box
			// without a selection.
			get { return (Items as List<CPXIniParamTextEntry>).FirstOrDefault(i => (long)i.Index == parameter.Value); }
			set { parameter.Value = (value as CPXIniParamTextEntry).Index; }
		}

		void parameter_ValueChanged(object sender, System.EventArgs e)
		{
			OnPropertyChanged("SelectedItem");
		}
	}

	/// <summary>
	/// The selection is stored in the SelectableList itself, and its SelectedItemChanged event
	/// refreshes the binding.
	/// </summary>
	internal class ComboBoxGenericEditorVM : ViewModelBase, IComboBoxEditorVM
	{
		SelectableList<string> parameter;

		public ComboBoxGenericEditorVM(SelectableList<string> parameter)
		{
			this.parameter = parameter;
			this.parameter.SelectedItemChanged += parameter_SelectedItemChanged;
		}

		void parameter_SelectedItemChanged(SelectableList<string> list, string item)
		{
			OnPropertyChanged("SelectedItem");
		}

		#region EditorVM

		public System.Collections.IEnumerable Items
		{
			get { return parameter; }
		}

		public object SelectedItem
		{
			get { return parameter.SelectedItem; }
			// A value that is not a string becomes null through the as cast.
			set { parameter.SelectedItem = value as string; }
		}

		#endregion
	}

	/// <summary>
	/// Chooses which CPI module occupies one slot of a module instance, addressed by line index and
	/// CP module index, offering every CPI module the parser read; it raises no change
	/// notifications of its own.
	/// </summary>
	public class CPISelectorVM : IComboBoxEditorVM
	{
		CPXIniParser IniParser;
		ModuleInstanceCPI moduleInstance;
		int lineIndex;
		int cpModuleIndex;

		public CPISelectorVM(CPXIniParser IniParser, ModuleInstanceCPI moduleInstance, int lineIndex, int cpModuleIndex)
		{
			this.IniParser = IniParser;
			this.moduleInstance = moduleInstance;
			this.lineIndex = lineIndex;
			this.cpModuleIndex = cpModuleIndex;
		}

		public System.Collections.IEnumerable Items
		{
			get { return this.IniParser.CPIModules; }
		}

		public object SelectedItem
		{
			get { return moduleInstance.GetCPModule(lineIndex, cpModuleIndex); }
			set { moduleInstance.SetCPModule((CPXIniCPModule)value, lineIndex, cpModuleIndex); }
		}
	}

	/// <summary>
	/// Edits a custom parameter stored as raw bytes, read from offset 0 as a 32-bit integer when
	/// Type is Integer and as a single-precision float for any other type.
	/// </summary>
	public class TextBoxCustom2CI2DOEditorVM : ViewModelBase, ITextBoxEditorVM
	{
		CustomParameter2CI2DO parameter;

		public TextBoxCustom2CI2DOEditorVM(CustomParameter2CI2DO parameter)
		{
			this.parameter = parameter;
			parameter.DataChanged += parameter_DataChanged;
		}

		void parameter_DataChanged(object sender, System.EventArgs e)
		{
			OnPropertyChanged("DisplayText");
			OnPropertyChanged("EditText");
		}

		public string DisplayText
		{
			get { return EditText; }
		}

		public string EditText
		{
			get
			{
				// With Data bytes 10, 0, 0, 0 on a little-endian machine, the integer text shown
				// is 10.
				if(parameter.Type == CustomParameter2CI2DODataType.Integer)
				{
					return System.BitConverter.ToInt32(parameter.Data, 0).ToString();
				}
				return System.BitConverter.ToSingle(parameter.Data, 0).ToString();
			}
			set
			{
				if (parameter.Type == CustomParameter2CI2DODataType.Integer)
				{
					int intValue;

					// Text that does not parse leaves Data unchanged and shows the range message
					// with the type's bounds; for example, 2147483648 exceeds int.MaxValue, so it
					// fails and triggers the message.
					if (int.TryParse(value, out intValue))
					{
						parameter.Data = System.BitConverter.GetBytes(intValue);
					}
					else
					{
						MessageBox.Show(string.Format(Zallevia.CPX.Control.Resources.CpxStrings._RangeInputError, int.MinValue, int.MaxValue));
					}
				}
				else
				{
					float intValue;

					if (float.TryParse(value, out intValue))
					{
						parameter.Data = System.BitConverter.GetBytes(intValue);
					}
					else
					{
						MessageBox.Show(string.Format(Zallevia.CPX.Control.Resources.CpxStrings._RangeInputError, float.NegativeInfinity, float.PositiveInfinity));
					}
				}
				// These notifications fire even after a failed parse, so the bound control
				// re-reads the stored value rather than keeping the rejected text.
				OnPropertyChanged("DisplayText");
				OnPropertyChanged("EditText");
			}
		}
	}
}
