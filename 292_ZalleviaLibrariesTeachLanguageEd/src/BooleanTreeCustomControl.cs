/*
 * Shows a BOOLEAN variable with the base class's name and type labels and a BooleanComboBox
 * holding FALSE and TRUE. The value constructor fills the list, forwards selection changes to
 * ValueChanged, then applies the initial value. Format always reports BOOLEAN.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Tools;

using Zallevia.Libraries.TeachLanguageEditor;

namespace Zallevia.Libraries.TeachLanguageEditor.Editor
{
	/// <summary>
	/// This <code>UserControl</code> is used to either display or edit a variable of type 
	/// BOOLEAN.
	/// </summary>

	public class BooleanTreeCustomControl : Zallevia.Libraries.TeachLanguageEditor.Editor.ComboboxTreeCustomControl
	{
		public BooleanTreeCustomControl()
		{
			InitializeComponent();
		}

		public BooleanTreeCustomControl(string varName, string varType, string varValue)
			: base(varName, varType)
		{
			
			InitializeComponent();
			// The items must exist before VarValue is set, because SetValue selects index 0 or 1.
			this.customValueBox.Items.AddRange(new object[]{"FALSE","TRUE"});

			customValueBox.SelectedIndexChanged += new EventHandler(this.CustomValue_SelectedIndexChanged);

			VarValue = varValue;
			customValueBox.BringToFront();
		}


		public override ValueFormat Format
		{
			get{return ValueFormat.BOOLEAN;}
			set{
				if (value != ValueFormat.BOOLEAN)
				{
					// Assigning BOOLEAN does nothing; every other format throws.
					throw new ArgumentException("BooleanTreeCustomControl can only display BOOLEAN format!");
				}
			}
		}


		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.customValueBox = new BooleanComboBox();
			
			this.whiteBackPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.customValueBox)).BeginInit();

			this.SuspendLayout();
			this.whiteBackPanel.Controls.Add(this.customValueBox);
			
			this.customValueBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.customValueBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.customValueBox.EnablePainting = false;
			this.customValueBox.IgnoreThemeBackground = true;
			this.customValueBox.IntegralHeight = false;
			this.customValueBox.Location = new System.Drawing.Point(275, 0);
			this.customValueBox.Name = "booleanValueBox";
			this.customValueBox.Size = new System.Drawing.Size(160, 23);
			this.customValueBox.SuppressDropDownEvent = false;
			this.customValueBox.TabIndex = 4;
			
			// 
			// BooleanTreeCustomControl
			// 
			this.Name = "BooleanTreeCustomControl";

			this.whiteBackPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.customValueBox)).EndInit();
			
			this.ResumeLayout(false);

		}
		#endregion

	}
}
