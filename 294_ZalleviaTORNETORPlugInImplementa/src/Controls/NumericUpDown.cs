/**
* \file
* contains the NumericUpDown object with editor support
*/

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.EditorSDK.HelpSupport;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
	/// <summary>
	/// This control is derived from NumericUpDown and adds support for Zallevia variable value bindig
    /// and context sensitive help
	/// </summary>
    public class NumericUpDown : System.Windows.Forms.NumericUpDown, IEditorService, IHelpSupport
    {
        #region Private Consts /////////////////////////////////////////////////////////////////////////////////

        #endregion /////////////////////////////////////////////////////////////////////////////////////////////

        #region Private Members ////////////////////////////////////////////////////////////////////////////////
        VarBinding valueBinding;
        VarBinding enabledBinding;
        IEditorServiceProvider psp;
        HelpInfo helpInfo;
        #endregion /////////////////////////////////////////////////////////////////////////////////////////////


        #region Component Designer generated code /////////////////////////////////////////////////////////////

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		public NumericUpDown()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
				// This runs through the ServiceProvider setter, so help is removed and the
				// bindings lose their provider before the components are disposed.
				ServiceProvider = null; //IMPORTANT: bindings/VarBinding needs to be released before.
				if( components != null )
					components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

		/// <summary>
		/// Changing the provider moves help registration and both bindings to the new provider.
		/// Setting it to null detaches them, which Dispose relies on.
		/// </summary>
		public IEditorServiceProvider ServiceProvider
		{
			get { return psp; }
			set
			{
				if( value != psp)
				{
					// Help is unregistered from the old provider before the field changes, so it
					// is never left registered with a provider the control no longer holds.
					EditorHelp.RemoveHelpSupport(this, psp);
					psp	 = value;
					if(valueBinding != null) valueBinding.ServiceProvider	= psp;
					if(enabledBinding != null) enabledBinding.ServiceProvider = psp;
                    // Help is registered again only if help info exists and has a non-empty
                    // bookmark. HelpInfoAvail is checked first so this test does not create a
                    // HelpInfo.
                    if (HelpInfoAvail && helpInfo.Bookmark != null && helpInfo.Bookmark.Length > 0)
                        EditorHelp.AddHelpSupport(this, psp);
				}
			}
		}

        /// <summary>
        /// Defines whether context sensitive help is to be accepted
        /// </summary>
        [Browsable(true), Category("Editor - Help"), DefaultValue(null),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HelpInfo HelpInfo
        {
            get
            {
                // HelpInfo is created lazily, so HelpInfoAvail stays false until something reads
                // this property.
                if (helpInfo == null)
                    helpInfo = new HelpInfo(this, DesignMode);
                return helpInfo;
            }
        }

        /// <summary>
        /// Are the help infos available?
        /// </summary>
        [Browsable(false)]
        public bool HelpInfoAvail
        {
            get { return helpInfo != null;}
        }


        /// <summary>
        /// Reading or setting ValueVar creates the value binding.
        /// </summary>
        [Browsable(true), Category("Editor"), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		EditorControl(GridWhatsThis="Store the value of this control in this editor variable\n"+
              "The variable type is integer or float")]
		public string ValueVar
		{
			get { return ValueBinding.VarName; }
			set { ValueBinding.VarName = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Variable ValueVarLink
		{
			get { return ValueBinding.Var; }
			set { ValueBinding.Var = value; }
		}

		private VarBinding ValueBinding
		{
			get
			{
				// A binding created after the provider was set picks up the current provider here.
				// Until then the setter has nothing to update.
				if(valueBinding == null) 
				{
					// The binding is tied to the control's "Value" property.
					valueBinding	= new VarBinding(this, "Value");
					valueBinding.ServiceProvider	= psp;
				}
				return valueBinding;
			}
		}

		[Browsable(true), Category("Editor"), DefaultValue(null), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		EditorControl(GridWhatsThis="Store an variable-dependent value of this controls in the 'enabled'-state.\n"+
			"Store an integer value in this editor variable"
			)]
		public string EnabledVar
		{
			get { return EnabledBinding.VarName; }
			set { EnabledBinding.VarName = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Variable EnabledVarLink
		{
			get { return EnabledBinding.Var; }
			set { EnabledBinding.Var = value; }
		}

		private VarBinding EnabledBinding
		{
			get
			{
				if(enabledBinding == null) 
				{
					// The binding is tied to the control's "Enabled" property.
					enabledBinding	= new VarBinding(this, "Enabled");
					enabledBinding.ServiceProvider	= psp;
				}
				return enabledBinding;
			}
		}

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);

            // The value is written only when a binding exists and resolves to a variable. The
            // decimal Value is stored as a double, so a decimal such as 0.1 becomes the nearest
            // double.
            if (valueBinding != null && valueBinding.Var != null)
                valueBinding.Var.Value = new VariantDouble((double)this.Value);
        }

        protected override void OnTextBoxTextChanged(object source, EventArgs e)
        {
            base.OnTextBoxTextChanged(source, e);

            // Text set outside user editing is written as well. Typed text reaches the variable
            // once it is validated, through OnValueChanged.
            if (valueBinding != null && valueBinding.Var != null && !UserEdit)
                valueBinding.Var.Value = new VariantDouble((double)this.Value);
        }
    }
}
