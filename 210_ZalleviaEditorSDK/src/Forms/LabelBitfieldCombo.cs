using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Zallevia.EditorSDK.Forms
{
	/// <summary>
	/// CustomCombo to host a Label and a BitfieldEdit. This is used to emulate a
	/// ReadOnly combo. Only the label area is clickable and the dropdown
	/// editor can't be cleared.
	/// </summary>
	public class LabelBitfieldCombo : CustomCombo
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private Label editor;
		private BitfieldEdit dropDownEditor;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public LabelBitfieldCombo() : base(new Label(), new BitfieldEdit())
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The base constructor holds the instances passed in; typed fields keep direct access
			// to them.
			editor = (Label)this.Editor;
			dropDownEditor = (BitfieldEdit)this.DropDownEditor;

			editor.TextAlign = ContentAlignment.MiddleLeft;

			// Clicking the label opens the drop-down, which is what makes the combo act read-only.
			editor.Click += new EventHandler(editor_Click);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				editor.Dispose();
				dropDownEditor.Dispose();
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
			this.Name = "LabelBitfieldCombo";
		}
		#endregion

		/// <summary>
		/// The background color for the control.
		/// </summary>
		[DefaultValue(typeof(Color), "Window")]
		public new Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		/// <summary>
		/// Gets or sets text alignment.
		/// </summary>
		[Category("Appearance"), DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment TextAlign
		{
			get
			{
				return editor.TextAlign;
			}
			set
			{
				editor.TextAlign = value;
			}
		}

		/// <summary>
		/// Gets or sets the displayed text.
		/// </summary>
		[Browsable(true), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible),
		Category("Appearance"), DefaultValue(null)]
		public override string Text 
		{ 
			get 
			{
				return editor.Text; 
			} 
			set 
			{ 
				editor.Text = value; 
			} 
		}

		/// <summary>
		/// Calculates dropdown size.
		/// </summary>
		protected override Size CalcSize(int defaultWidth, int defaultHeight)
		{
			if (editor == null)
				return new Size(defaultWidth, defaultHeight) ;

			string text = editor.Text;
			// An empty text still needs a height, so a placeholder string is measured.
			if (text == null || text.Length == 0)
				text = "Dummy";

			using(Graphics gr = Graphics.FromHwnd(editor.Handle))
			{
				Size textSize = gr.MeasureString(text, editor.Font).ToSize();

				// add space for borders, etc.
				textSize.Height += 4;

				// The height is the text height plus 4 plus the panel's border; the width stays at
				// the default.
				return new Size(defaultWidth, textSize.Height + 
					(Panel.Bounds.Height - Panel.ClientRectangle.Height));
			}
		}

		/// <summary>
		/// Gets or sets an optional service provider implementation.
		/// </summary>
		public override IEditorServiceProvider ServiceProvider
		{
			get
			{
				return base.ServiceProvider;
			}
			set
			{
				base.ServiceProvider = value;
				dropDownEditor.ServiceProvider = value;
			}
		}

		/// <summary>
		/// Sets binding variable by name.
		/// </summary>
		public override string VarName
		{
			get
			{
				return editor.TextVar;
			}
			set
			{
				editor.TextVar = value;
				// The label and the drop-down editor are bound to the same variable name.
				dropDownEditor.VarName = value;
			}
		}

		/// <summary>
		/// Gets or sets the current bound variable.
		/// </summary>
		public override Zallevia.EditorSDK.Data.Variable VarLink
		{
			get
			{
				return editor.TextVarLink;
			}
			set
			{
				// The drop-down gets the variable first, then the label.
				dropDownEditor.VarLink = value;
				editor.TextVarLink = value;
			}
		}

		/// <summary>
		/// Translations, static or dynamic, take place when enabled.
		/// </summary>
		public override bool Translate
		{
			get
			{
				return editor.Translate;
			}
			set
			{
				editor.Translate = value;
				dropDownEditor.Translate = value;
			}
		}

		private void editor_Click(object sender, System.EventArgs e)
		{
			DroppedDown = true;			
		}
	}
}
