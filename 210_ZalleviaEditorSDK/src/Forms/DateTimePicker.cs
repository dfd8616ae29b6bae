/*
 * Date-time picker that can mirror its Value into a named editor variable. The VarBinding is built
 * only when ValueVar or ValueVarLink is first used, and it receives whatever service provider is
 * current then or later. Each change to Value is written to the linked variable as a
 * VariantDateTime.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// Summary description for DateTimePicker.
	/// </summary>
	public class DateTimePicker : System.Windows.Forms.DateTimePicker, IEditorService
	{
		private Data.VarBinding valueBinding;
		private IEditorServiceProvider psp;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DateTimePicker()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Clearing the provider through the setter before disposal also clears it on the
				// binding, if one exists.
				ServiceProvider = null;
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region IEditorService Members

		public IEditorServiceProvider ServiceProvider
		{
			get
			{
				return psp;
			}
			set
			{
				// Reassigning the same provider does nothing, so the binding is not touched
				// needlessly.
				if (value != psp)
				{
					psp = value;
					if (valueBinding != null)
						valueBinding.ServiceProvider = psp;
				}
			}
		}

		#endregion

		#region Design Time Properties
		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Editor")]
		[EditorControl()]
		[DefaultValue(null)]
		public string ValueVar
		{
			get { return ValueBinding.VarName; }
			set { ValueBinding.VarName = value; }
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Zallevia.EditorSDK.Data.Variable ValueVarLink
		{
			get { return ValueBinding.Var; }
			set { ValueBinding.Var = value; }
		}

		private Zallevia.EditorSDK.Data.VarBinding ValueBinding
		{
			get
			{
				if (valueBinding == null)
				{
					// Built on demand, so pickers never linked to a variable carry no binding; it
					// is given this picker and the name "Value".
					valueBinding = new Zallevia.EditorSDK.Data.VarBinding(this, "Value");
					valueBinding.ServiceProvider = psp;
				}

				return valueBinding;
			}
		}

		#endregion

		protected override void OnValueChanged(EventArgs eventargs)
		{
			base.OnValueChanged (eventargs);
			// Reads the field rather than ValueBinding, so a value change never creates a binding;
			// with no variable linked, nothing is written.
			if (valueBinding != null && valueBinding.Var != null)
				valueBinding.Var.Value = new Zallevia.EditorSDK.Data.VariantDateTime(this.Value);
		}

	}
 }
