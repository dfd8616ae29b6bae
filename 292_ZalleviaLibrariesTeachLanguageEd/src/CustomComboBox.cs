using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Resources;
using System.Reflection;

using Syncfusion.Windows.Forms.Tools;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// This abstract class extends the <code>ComboBoxAdv</code> and is provided to easily
	/// generate more custom-built ComboBoxes.
	/// </summary>
	public abstract class CustomComboBox : ComboBoxAdv
	{
		private const int WM_PAINT = 0x000F;
		private const int WM_ERASEBKGND = 0x0014;
		private const int WM_NCPAINT = 0x0085;

		/// <summary>
		/// Starts false, so the box is not drawn at runtime until EnablePainting is set to true.
		/// </summary>
		protected bool enablePainting;

		/// <summary>
		/// This property has to be implemented to determine wether the String value
		/// contained in this <code>ComboBox</code> matches one of its entries.
		/// </summary>
		
		public abstract bool ValueMatched
		{
			get;
		}

		/// <summary>
		/// Implement this method to set any value, contained in the <code> ComBoBox </code>,
		/// by refering to a <code>String</code> value.
		/// </summary>
		/// <param name="valString">Contains a value, which the <code>ComBoBox</code> 
		/// will be set to.</param>
		
		public abstract void SetValue(string valString);

		/// <summary>
		/// This method has to be implemented to return any value in <code>String</code> format.
		/// </summary>
		/// <returns>A String value, eg. 'avalID104'.</returns>
		
		public abstract string GetValue();

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Creates a new <code>CustomComboBox</code> control. Applies some default settings
		/// and adds a placeholder entry, if it's in design mode.
		/// </summary>
		
        public CustomComboBox()
		{
			this.BackColor = System.Drawing.SystemColors.Window;
			enablePainting = false;
			// This is a placeholder entry, so the designer has something to show. At runtime the
			// list stays empty for subclasses to fill.
			if (IsDesignMode(this))
			{
				this.Items.Clear();
				this.Items.Add("<items>");
			}
			
			// DropDownList restricts the text to existing entries, so GetValue returns only listed
			// values or an empty string.
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		/// <summary>
		/// Gets or sets a boolean value, which indicated wether this control shoud 
		/// be painted or not. This feature is essential in the TeachLanguageEditor.Editor
		/// class, because otherwise this control could be painted misplaced.
		/// </summary>
		
		public bool EnablePainting
		{
			get{return enablePainting;}
			set{enablePainting = value;}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Catches paint requests sent to the window procedure. <code>WM_PAINT</code> and
		/// <code>WM_NCPAINT</code> requests are only processed if painting is enabled or the
		/// control is in design mode. Without the EnablePainting switch, the custom variables
		/// could be displayed misplaced in the editor.
		/// </summary>
		/// <param name="m">Any messages, that are sent to the window procedures</param>
		
		protected override void WndProc(ref Message m)
		{
			// Suppressed paint messages are dropped. They are not passed to base, so nothing is
			// drawn, not even a default background.
			if (m.Msg == WM_PAINT || m.Msg == WM_NCPAINT)
			{
				//Paint messages are processed only if EnablePainting is true.
				if (enablePainting || IsDesignMode(this)) base.WndProc(ref m); 
			}
			else
			{
				// All other messages, such as input and focus, are always handled so the control
				// stays usable while invisible.
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// Determines wether this control is executed in DesignMode or runtimeMode.
		/// </summary>
		/// <param name="control"></param>
		
		public static bool IsDesignMode(Control control)
		{
			// Walks up the parent chain. The control counts as in design mode if it or any
			// ancestor has a site in design mode.
			while (control != null)
			{
				// The Site property is read through reflection and the value is tested as an
				// ISite.
				PropertyInfo siteProp = control.GetType().GetProperty("Site");
				if (siteProp != null)
					if ((siteProp.GetGetMethod().Invoke(control, new object[0]) as ISite) != null)
						if ((siteProp.GetGetMethod().Invoke(control, new object[0]) 
							as ISite).DesignMode)
						{
							return true;
						}
				control = control.Parent;
			}
			// Reached when no control in the chain has a design-mode site, including when the
			// control is null or has no parent.
			return false;
					
		}
	}
}
