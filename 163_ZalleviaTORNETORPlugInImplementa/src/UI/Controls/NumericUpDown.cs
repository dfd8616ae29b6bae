using System;
using System.Windows.Forms;
using System.ComponentModel;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.HelpSupport;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.Controls
{
	/// <summary>
	/// NumericUpDown mit Variablenbindung und Hilfe-Unterstützung
	/// </summary>
	public class NumericUpDown : System.Windows.Forms.NumericUpDown, IEditorService, IHelpSupport
	{
		#region "Attributes"

		private VarBinding			_valueBinding;
		private VarBinding			_enabledBinding;
		private IEditorServiceProvider	_psp						= null;
		private HelpInfo			_helpInfo							= null;
		#endregion

		#region "Construction and destruction"

		/// <summary>
		/// Standard-Konstruktor
		/// </summary>
		public NumericUpDown() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Reaktion auf dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Setting the provider to null unregisters help and detaches both bindings before
				// the base control is disposed.
				ServiceProvider = null;
				if(_components != null)
					_components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region "Methods"

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container _components = null;
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			_components = new System.ComponentModel.Container();
		}
		#endregion

		#region "Properties"

		#region "IEditorService"

		/// <summary>
		/// provider property
		/// </summary>
		public IEditorServiceProvider ServiceProvider {
			// Swapping the provider moves the help registration and both bindings to the new one,
			// so every consumer sees the same provider. Setting the same provider again does
			// nothing.
			get { return _psp; }
			set 
			{
				if (value != _psp)
				{
					// Help is unregistered from the old provider first, so it is not left
					// registered with a provider this control no longer uses.
					EditorHelp.RemoveHelpSupport(this, _psp);
					_psp = value;
					if (_valueBinding != null)
						_valueBinding.ServiceProvider = _psp;
					if (_enabledBinding != null)
						_enabledBinding.ServiceProvider = _psp;
					// Help is re-registered only if HelpInfo was already created and has a
					// non-empty bookmark. Reading HelpInfo here would create it and report it as
					// available.
					if (this.HelpInfoAvail && _helpInfo.Bookmark != null && _helpInfo.Bookmark.Length > 0)
						EditorHelp.AddHelpSupport(this, _psp);
				}
			}
		}

		#endregion

		#region "IHelpSupport"

		/// <summary>
		/// HelpInfo-Eigenschaft mit passender Einstellung im Designer
		/// </summary>
		[
		Browsable(true),
		Category("Editor - Help"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		DefaultValue(null)
		]
		public HelpInfo HelpInfo {
			// HelpInfo is created lazily on first access, and HelpInfoAvail stays false until
			// then.
			get {
				if (_helpInfo == null)
					_helpInfo = new HelpInfo(this, this.DesignMode);
				return _helpInfo;
			}
		}

		/// <summary>
		/// Ist die HelpInfo-Eigenschaft definiert?
		/// </summary>
		[Browsable(false)]
		public bool HelpInfoAvail {
			// This reports whether HelpInfo has been created, not whether its bookmark is set.
			get { return _helpInfo != null; }
		}

		#endregion
		#region "ValueEigenschaft"

		// Wert der Variable
		/// <summary>
		/// ValueVar
		/// </summary>
		[
		Browsable(true), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Editor"), 
		EditorControl,
		DefaultValue(null)
		]
		public String ValueVar {
			get { return ValueBinding.VarName; }
			set { ValueBinding.VarName = value; }
		}

		/// <summary>
		/// ValueVarLink
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Variable ValueVarLink {
			get { return ValueBinding.Var; }
			set { ValueBinding.Var = value; }
		}

		/// <summary>
		/// ValueBinding
		/// </summary>
		private VarBinding ValueBinding {
			get {
				// The binding is created on first use and picks up whatever provider is current at
				// that moment, which may still be null. A later provider change reaches it through
				// the ServiceProvider setter.
				if (_valueBinding == null)
				{
					_valueBinding = new VarBinding(this, "Value");
					_valueBinding.ServiceProvider = _psp;
				}
				return _valueBinding;
			}
		}

		#endregion

		#region "EnabledEigenschaft"

		// Zustand der Variable
		/// <summary>
		/// EnabledVar
		/// </summary>
		[
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Editor"), 
		EditorControl,
		DefaultValue(null)
		]
		public String EnabledVar {
			get { return EnabledBinding.VarName; }
			set { EnabledBinding.VarName = value; }
		}

		/// <summary>
		/// EnabledVarLink
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public Variable EnabledVarLink {
			get { return EnabledBinding.Var; }
			set { EnabledBinding.Var = value; }
		}

		/// <summary>
		/// EnabledBinding
		/// </summary>
		private VarBinding EnabledBinding {
			get {
				if (_enabledBinding == null)
				{
					_enabledBinding = new VarBinding(this, "Enabled");
					_enabledBinding.ServiceProvider = _psp;
				}
				return _enabledBinding;
			}
		}

		#endregion

		
		#endregion
		
		#region event Handler

		#region OnValueChanged

		/// <summary>
		/// Reaktion auf geänderten Wert 
		/// </summary>
		/// <param name="eventargs"></param>
		protected override void OnValueChanged(EventArgs eventargs)
		{
			base.OnValueChanged(eventargs);

			// The fields are checked directly instead of through the properties. This way a value
			// change never creates a binding that was never configured.
			if (_valueBinding != null && _valueBinding.Var != null)
			{
				// The decimal Value is written to the bound variable as a double, so digits beyond
				// double precision are lost.
				_valueBinding.Var.Value = new VariantDouble((double)this.Value);
			}
		}
		#endregion

		#region OnTextBoxTextChanged

		/// <summary>
		/// Reaktion auf geänderten Wert im Textfeld
		/// </summary>
		/// <param name="source"></param>
		/// <param name="e"></param>
		protected override void OnTextBoxTextChanged(object source, System.EventArgs e)
		{
			base.OnTextBoxTextChanged(source, e);

			// Typing also pushes to the variable. The typed text is parsed here without reading
			// Value, so the edit is not committed; incomplete or out-of-range text is not written.
			decimal typed;
			if (_valueBinding != null && _valueBinding.Var != null && !this.Hexadecimal
				&& decimal.TryParse(this.Text, out typed) && typed >= this.Minimum && typed <= this.Maximum)
			{
				_valueBinding.Var.Value = new VariantDouble((double)typed);
			}
		}
		#endregion

		#endregion
	}
}
