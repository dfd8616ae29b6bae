using System;
using System.ComponentModel;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels {
	/// <summary>
	/// Numeric up down control whose value and enabled state can be bound to variables.
	/// </summary>
	internal class NumericUpDown : System.Windows.Forms.NumericUpDown, IEditorService, IHelpSupport {
		#region Constructor
		/// <summary>
		/// Initializes a new instance of the NumericUpDown class.
		/// </summary>
		public NumericUpDown() {
			InitializeComponent();
		}
		#endregion

		#region Fields
		VarBinding _enabledBinding;
		HelpInfo _helpInfo;
		IEditorServiceProvider _psp;
		VarBinding _valueBinding;
		IContainer components;
		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the name of the variable bound to the value.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Editor")]
		[EditorControl]
		[DefaultValue(null)]
		public string ValueVar {
			get {
				return ValueBinding.VarName;
			}
			set {
				ValueBinding.VarName = value;
			}
		}

		/// <summary>
		/// Gets or sets the variable bound to the value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Variable ValueVarLink {
			get {
				return ValueBinding.Var;
			}
			set {
				ValueBinding.Var = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the variable bound to the enabled state.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Editor")]
		[EditorControl]
		[DefaultValue(null)]
		public string EnabledVar {
			get {
				return EnabledBinding.VarName;
			}
			set {
				EnabledBinding.VarName = value;
			}
		}

		/// <summary>
		/// Gets or sets the variable bound to the enabled state.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Variable EnabledVarLink {
			get {
				return EnabledBinding.Var;
			}
			set {
				EnabledBinding.Var = value;
			}
		}

		/// <summary>
		/// Gets or sets the service provider.
		/// </summary>
		public IEditorServiceProvider ServiceProvider {
			get {
				return _psp;
			}
			// Help support is removed from the old provider before the swap and added to the new
			// one only when help info exists with a non-empty bookmark; the bindings follow the
			// new provider, including null.
			set {
				if(value != _psp) {
					EditorHelp.RemoveHelpSupport(this, _psp);
					_psp = value;
					if(_valueBinding != null) {
						_valueBinding.ServiceProvider = _psp;
					}
					if(_enabledBinding != null) {
						_enabledBinding.ServiceProvider = _psp;
					}
					if(HelpInfoAvail && !string.IsNullOrEmpty(_helpInfo.Bookmark)) {
						EditorHelp.AddHelpSupport(this, _psp);
					}
				}
			}
		}

		/// <summary>
		/// Gets the help information of this control.
		/// </summary>
		[Browsable(true)]
		[Category("Editor - Help")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[DefaultValue(null)]
		public HelpInfo HelpInfo {
			get {
				// Reading this property creates the help info on demand, which also makes
				// HelpInfoAvail true; code that only wants to test for help should use
				// HelpInfoAvail.
				return _helpInfo ?? (_helpInfo = new HelpInfo(this, DesignMode));
			}
		}

		/// <summary>
		/// Gets whether help information has been created.
		/// </summary>
		[Browsable(false)]
		public bool HelpInfoAvail {
			get {
				return _helpInfo != null;
			}
		}

		/// <summary>
		/// Bindings are created lazily on first use and take the current service provider, so a
		/// provider set before or after creation reaches the binding either way.
		/// </summary>
		VarBinding ValueBinding {
			get {
				if(_valueBinding == null) {
					_valueBinding = new VarBinding(this, "Value") { ServiceProvider = _psp };
				}
				return _valueBinding;
			}
		}

		VarBinding EnabledBinding {
			get {
				if(_enabledBinding == null) {
					_enabledBinding = new VarBinding(this, "Enabled") { ServiceProvider = _psp };
				}
				return _enabledBinding;
			}
		}
		#endregion

		#region Methods
		protected override void OnValueChanged(EventArgs eventargs) {
			base.OnValueChanged(eventargs);
			// Only a linked variable is written; a binding with just a name and no resolved
			// variable leaves the device value untouched.
			if(_valueBinding?.Var != null) {
				_valueBinding.Var.Value = new VariantDouble((double)Value);
			}
		}

		/// <summary>
		/// Text set outside user editing is pushed too; typed text reaches the variable once it is
		/// validated, through OnValueChanged.
		/// </summary>
		protected override void OnTextBoxTextChanged(object source, EventArgs e) {
			base.OnTextBoxTextChanged(source, e);
			if(_valueBinding?.Var != null && !UserEdit) {
				_valueBinding.Var.Value = new VariantDouble((double)Value);
			}
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				// Setting the provider to null detaches help support and clears it from both
				// bindings before the components are disposed.
				ServiceProvider = null;
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new Container();
		}
		#endregion
	}
}
