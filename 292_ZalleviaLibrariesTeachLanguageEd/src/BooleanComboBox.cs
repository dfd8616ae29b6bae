using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// This class provides a specialized <code>ComboBox</code> which contains the entries 
	/// FALSE,TRUE. This value can later be selected by the EditorGUI.BooleanTreeCustomControl 
	/// class.
	/// </summary>
	public class BooleanComboBox : CustomComboBox
	{
		/// <summary>
		/// Constructor for this class.
		/// </summary>
        
		public BooleanComboBox()      
		{
			this.BackColor = SystemColors.Window;
			enablePainting = false;
			// The items are only added at design time. At runtime the owning control supplies
			// them.
			if (IsDesignMode(this))
			{
				this.Items.Clear();
				this.Items.Add("FALSE");
				this.Items.Add("TRUE");
			}		
			this.DropDownStyle = ComboBoxStyle.DropDownList;
		}

		public override bool ValueMatched
		{
			get{return true;/* all entries are valid */}
		}


		public override void SetValue(string valString) 
		{
			// The match is exact and case sensitive. Every other string, including "true", selects
			// FALSE. A null string throws NullReferenceException.
			if (valString.Equals("TRUE"))
			{
				this.SelectedIndex = 1;
			}
			else
			{
				this.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Returns the displayed text, which is empty while nothing is selected.
		/// </summary>
		public override string GetValue() 
		{
			return this.Text;
		}
	}
}
