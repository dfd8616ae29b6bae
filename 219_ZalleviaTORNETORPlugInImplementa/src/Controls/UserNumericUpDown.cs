using System;
using System.Windows.Forms;
using System.ComponentModel;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.HelpSupport;



namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
	/// <summary>
	/// NumericUpDown whose Value and Enabled can be bound to editor variables. It also takes part
	/// in editor help.
	/// </summary>
	public class UserNumericUpDown : NumericUpDown, IEditorService, IHelpSupport
	{

		private VarBinding valueBinding;
		private VarBinding enabledBinding;
		private IEditorServiceProvider psp;
		private HelpInfo helpInfo;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Standard constructor
		/// </summary>
		public UserNumericUpDown()
		{
            InitializeComponent();
		}

		/// <summary>
		/// Overrides the standard Dispose method and removes the specified handlers
		/// and helper objects.
		/// </summary>
		/// <param name="disposing">Flag, wether or not a dispose should be done</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Clearing the provider removes help support and detaches both bindings before the
				// control is disposed.
				ServiceProvider = null;

				if (components != null)
                    components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Interface IEditorService
		/// <summary>
		/// Returns/Sets the Serviceprovider of the control
		/// </summary>
		public IEditorServiceProvider ServiceProvider
		{
			get {
				return psp;
			}

			set {
				// Help is removed from the old provider before the switch. It is only added back
				// when a HelpInfo exists with a non-empty bookmark.
				if ( value != psp )
				{
					EditorHelp.RemoveHelpSupport(this,psp);
					psp = value;

					if ( valueBinding != null )
						valueBinding.ServiceProvider = psp;

					if ( enabledBinding != null )
						enabledBinding.ServiceProvider = psp;

					// HelpInfoAvail is checked first because the HelpInfo getter would create the
					// object.
					if ( HelpInfoAvail && helpInfo.Bookmark != null && helpInfo.Bookmark.Length > 0 )
						EditorHelp.AddHelpSupport(this,psp);
				}
			}
		}

		#endregion

		#region Interface IHelpSupport
		/// <summary>
		/// Returns the HelpInfo-Object of the Control.
		/// </summary>
		[DefaultValue(null),Browsable(true),Category("Editor - Help"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HelpInfo HelpInfo
		{
			get {
				// Created lazily, so HelpInfoAvail stays false until the HelpInfo property is
				// first read.
				if ( helpInfo == null )
					helpInfo = new HelpInfo(this,DesignMode);
				return helpInfo;
			}
		}

		/// <summary>
		/// Returns wether or not a HelpInfo-Object exists.
		/// </summary>
		[Browsable(false)]
		public bool HelpInfoAvail
		{
			get { return helpInfo != null; }
		}

		#endregion

		#region Variables

		/// <summary>
		/// Value to show. This property is editor-bindable.
		/// </summary>
		[EditorControl,Browsable(true),Category("Editor"),
		DefaultValue(null),DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string ValueVar
		{
			get { return ValueBinding.VarName; }
			set { ValueBinding.VarName = value; }
		}

		/// <summary>
		/// Editor Variable
		/// </summary>
        [Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Variable ValueVarLink
		{
            get { return ValueBinding.Var; }
            set { ValueBinding.Var = value; }
		}

		/// <summary>
		/// VarBinding object
		/// </summary>
		private VarBinding ValueBinding
		{
			get {
				if ( valueBinding == null )
				{
					// Created on first access and given the current provider. Later provider
					// changes reach it through the ServiceProvider setter.
					valueBinding = new VarBinding(this,"Value");
					valueBinding.ServiceProvider = psp;
				}
				return valueBinding;
			}
		}

		/// <summary>
		/// VariableName to bind to the EnabledProperty. This property is editor-bindable.
		/// </summary>
		[EditorControl,DefaultValue(null),Browsable(true),Category("Editor"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public string EnabledVar
		{
			get { return EnabledBinding.VarName; }
			set { EnabledBinding.VarName = value; }
		}

		/// <summary>
		/// Editor Variable
		/// </summary>
        [Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Variable EnabledVarLink
		{
            get { return EnabledBinding.Var; }
            set { EnabledBinding.Var = value; }
		}

		/// <summary>
		/// VarBinding object
		/// </summary>
		private VarBinding EnabledBinding
		{
			get {
				if ( enabledBinding == null )
				{
					enabledBinding = new VarBinding(this,"Enabled");
					enabledBinding.ServiceProvider = psp;
				}
				return enabledBinding;
			}
		}

		#endregion

		#region NumericUpDown Overrides
		/// <summary>
		/// Method to overwrite the OnValueChanged-Method of the used control.
		/// </summary>
		/// <param name="eventargs">Eventargs given by the base class</param>
		protected override void OnValueChanged(EventArgs eventargs)
		{
			base.OnValueChanged(eventargs);

			// The decimal Value is written back as a double, so the bound variable follows every
			// change while the binding has a variable.
			if ( valueBinding != null && valueBinding.Var != null )
				valueBinding.Var.Value = new VariantDouble((double)Value);
		}

		/// <summary>
		/// Method to overwrite the OnTextBoxTextChanged-Method of the used control.
		/// </summary>
		/// <param name="source">Eventargs given by the base class.</param>
		/// <param name="e">EventArgs given by the base class.</param>
		protected override void OnTextBoxTextChanged(Object source,EventArgs e)
		{
			base.OnTextBoxTextChanged(source,e);

			// Text set outside user editing is pushed as well. Typed text reaches the variable once
			// it is validated, through OnValueChanged.
			if ( valueBinding != null && valueBinding.Var != null && !UserEdit )
				valueBinding.Var.Value = new VariantDouble((double)Value);
		}
		#endregion

	}
}
