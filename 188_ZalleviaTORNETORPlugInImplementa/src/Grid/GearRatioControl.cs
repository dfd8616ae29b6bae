/*
 * Edits and displays a numerator:denominator gear ratio inside a SourceGrid2 grid.
 * GearRatioControl places two text boxes around a ":" label and binds each box to a variable name
 * through ValueVar. Arrow keys move between the boxes at their edges. GearRatioCell shows the
 * ratio as read-only "n : d" text. Its data model creates a GearRatioControl bound to the
 * Numerator and Denominator sub-variables' full names. Its visual model draws a red border and a
 * translated tooltip while the variable is invalid. The cell repaints on language changes until it
 * is disposed.
 */
using System;
using System.Windows.Forms;

using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;

using SourceGrid2;
using SourceGrid2.Cells;
using SourceGrid2.Cells.Real;
using SourceGrid2.DataModels;
using SourceGrid2.Cells.Virtual;
using SourceGrid2.VisualModels;
using Zallevia.EditorSDK.Forms.Grid;
using System.Drawing;
using System.Globalization;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid {
	/// <summary>
	/// Gear ratio control combines two textboxes for numerator and denominator input
	/// </summary>
    /// <include file="\Config\CMXR\Common.xml" path='doc/class[@name="GearRatioControl"]/summary'/>
    /// <include file="\Config\CMXR\Common.xml" path='doc/class[@name="GearRatioControl"]/remarks/version[@number="1"]'/>
	public class GearRatioControl : EditorSDK.Forms.UserControl {
		/// <summary>
		/// Forwards to the numerator box. GearRatioDataModel sets it to the Numerator
		/// sub-variable's full name.
		/// </summary>
		public string NumeratorValueVar {
			get { return textBoxNumerator.ValueVar; }
			set { textBoxNumerator.ValueVar = value; }
		}

		public string DenominatorValueVar {
			get { return textBoxDenominator.ValueVar; }
			set { textBoxDenominator.ValueVar = value; }
		}

		private System.Windows.Forms.Label labelDivider;
		private Zallevia.EditorSDK.Forms.TextBox textBoxNumerator;
		private Zallevia.EditorSDK.Forms.TextBox textBoxDenominator;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public GearRatioControl() {
			InitializeComponent();

			labelDivider.Text = ":";
			ResizeInternal();
		}

		/// <summary>
		/// Captures the OnResize event and resizes the internal controls
		/// such that the divider is centered and text boxes have same width.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			base.OnResize(e);

			// Skips the layout while the child text boxes do not exist yet, because ResizeInternal
			// dereferences them.
			if (textBoxNumerator != null) {
				ResizeInternal();
			}
		}

		/// <summary>
		/// Resizes the control and its child controls.
		/// </summary>
		private void ResizeInternal() {
			// Example: with a width of 264, each box gets 128 and the denominator then drops to
			// 127. The label goes at x=128 and the denominator at 128+8+1=137, so the denominator
			// ends at 264.
			textBoxNumerator.Width = textBoxDenominator.Width = this.Width / 2 - 4;
			textBoxDenominator.Width -=  1;

			labelDivider.Location = new System.Drawing.Point(textBoxNumerator.Width, labelDivider.Location.Y);
			textBoxDenominator.Location = new System.Drawing.Point(textBoxNumerator.Width + labelDivider.Width + 1, textBoxDenominator.Location.Y);
		}

		private void textBoxNumerator_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Pressing Right with the caret at the end of the numerator jumps to the denominator.
			// A "0" there is fully selected so typing replaces it; otherwise the caret goes to the
			// start.
			if (e.KeyCode == Keys.Right && textBoxNumerator.SelectionStart == textBoxNumerator.TextLength) {
				textBoxDenominator.Focus();
				if (textBoxDenominator.Text == "0") {
					textBoxDenominator.SelectAll();
				}
				else {
					textBoxDenominator.SelectionStart = 0;
					textBoxDenominator.SelectionLength = 0;
				}
			}
		}

		private void textBoxDenominator_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Mirrors the numerator handler: Left at position 0 returns to the numerator,
			// selecting a "0" or placing the caret at its end.
			if (e.KeyCode == Keys.Left && textBoxDenominator.SelectionStart == 0) {
				textBoxNumerator.Focus();
				if (textBoxNumerator.Text == "0") {
					textBoxNumerator.SelectAll();
				}
				else {
					textBoxNumerator.SelectionStart = textBoxNumerator.TextLength;
					textBoxNumerator.SelectionLength = 0;
				}
			}
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.textBoxNumerator = new Zallevia.EditorSDK.Forms.TextBox();
			this.labelDivider = new System.Windows.Forms.Label();
			this.textBoxDenominator = new Zallevia.EditorSDK.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBoxNumerator
			// 
			this.textBoxNumerator.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxNumerator.DisplayFormat.FormatString = "CU";
			this.textBoxNumerator.EditFormat.FormatString = "CU";
			this.textBoxNumerator.Location = new System.Drawing.Point(0, 2);
			this.textBoxNumerator.Name = "textBoxNumerator";
			this.textBoxNumerator.TabIndex = 0;
			this.textBoxNumerator.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxNumerator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxNumerator_KeyDown);
			// 
			// labelDivider
			// 
			this.labelDivider.Location = new System.Drawing.Point(112, 3);
			this.labelDivider.Name = "labelDivider";
			this.labelDivider.Size = new System.Drawing.Size(8, 13);
			this.labelDivider.TabIndex = 2;
			this.labelDivider.Text = "labelDivider";
			this.labelDivider.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// textBoxDenominator
			// 
			this.textBoxDenominator.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxDenominator.DisplayFormat.FormatString = "CU";
			this.textBoxDenominator.EditFormat.FormatString = "CU";
			this.textBoxDenominator.Location = new System.Drawing.Point(128, 2);
			this.textBoxDenominator.Name = "textBoxDenominator";
			this.textBoxDenominator.TabIndex = 1;
			this.textBoxDenominator.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxDenominator_KeyDown);
			// 
			// GearRatioControl
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.textBoxDenominator);
			this.Controls.Add(this.labelDivider);
			this.Controls.Add(this.textBoxNumerator);
			this.Name = "GearRatioControl";
			this.Size = new System.Drawing.Size(264, 72);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
	
	/// <summary>
	/// Gear ratio cell displays the controller gear ratio as readonly string (e.g. "1:5")
	/// </summary>
    /// <include file="\Config\CMXR\Common.xml" path='doc/class[@name="GearRatioCell"]/summary'/>
    /// <include file="\Config\CMXR\Common.xml" path='doc/class[@name="GearRatioCell"]/remarks/version[@number="1"]'/>
	public class GearRatioCell : Cell, IDisposable {
		/// <summary>
		/// Data model for gear ratio cell which uses GearRatioControl as editor control
		/// </summary>
		private class GearRatioDataModel : DModelControlBase {
			private Variable gearRatioVar;
			private IEditorServiceProvider serviceProvider;

			/// <summary>
			/// The value type passed to the base is object, matching GetEditedValue's untyped
			/// result.
			/// </summary>
			public GearRatioDataModel(Variable gearRatioVar, IEditorServiceProvider serviceProvider) : base(typeof(object)) {
				this.gearRatioVar = gearRatioVar;
				this.serviceProvider = serviceProvider;
			}

			public override Control CreateEditorControl() {
				return new GearRatioControl() { 
					NumeratorValueVar	 = gearRatioVar["Numerator"].FullName,
					DenominatorValueVar  = gearRatioVar["Denominator"].FullName,
					ServiceProvider = serviceProvider
				};
			}
			/// <summary>
			/// Returns the constant 1 whatever the editor holds. The cell's shown text instead
			/// comes from GetValue, which reads the variable directly.
			/// </summary>
			public override object GetEditedValue() {
				return 1;
			}
		};

		/// <summary>
		///  Gear ratio cells visual model have border markers for invalid gear ratios
		/// </summary>
		private class GearRatioVisualModel : SourceGrid2.VisualModels.Common {
			/// <summary>
			/// A single static 2-pixel red border is shared by every gear ratio cell.
			/// </summary>
			static readonly RectangleBorder ErrorBorder = new RectangleBorder(new Border(Color.Red, 2));
			private IEditorServiceProvider serviceProvider;

			internal GearRatioVisualModel(IEditorServiceProvider serviceProvider) {
				this.serviceProvider = serviceProvider;
			}
			protected override void DrawCell_Border(ICellVirtual cell, Position cellPosition, PaintEventArgs e, Rectangle clientRectangle) {
				GearRatioCell gearRatioCell = cell as GearRatioCell;

				// An invalid ratio gets the error border and the translated invalid gear factor
				// message as its tooltip. Otherwise the cell uses the default border and the
				// tooltip is cleared.
				if (gearRatioCell != null && !gearRatioCell.Valid) {
					GridPaint.DrawBorder(e.Graphics, clientRectangle, ErrorBorder);
					gearRatioCell.ToolTipText = TranslationAccess.GetTranslations(serviceProvider).ValidationMessageInvalidGearFactor.TranslatedMsg;
				}
				else {
					base.DrawCell_Border(cell, cellPosition, e, clientRectangle);
					gearRatioCell.ToolTipText = String.Empty;
				}
			}
		};

		private Variable gearRatioVar;
		private IEditorServiceProvider serviceProvider;
		private bool disposed;

		/// <summary>
		/// Validity comes entirely from the gear ratio variable, so the border follows the
		/// variable's state at each repaint.
		/// </summary>
		internal bool Valid {
			get {
				return gearRatioVar.Valid;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="gearRatioVar">Gear ratio variable containing Numerator & Denominator as sub variables</param>
		/// <param name="serviceProvider">ServiceProvider for accessing common services</param>
		public GearRatioCell(Variable gearRatioVar, IEditorServiceProvider serviceProvider)
			: base(null, new GearRatioDataModel(gearRatioVar, serviceProvider), new GearRatioVisualModel(serviceProvider)) {

			this.gearRatioVar = gearRatioVar;
			this.serviceProvider = serviceProvider;
			// This subscription keeps the cell referenced by the translation table until Dispose
			// removes it.
			this.serviceProvider.TransTable.LanguageChanged += new EventHandler(TransTable_LanguageChanged);
		}

		#region IDisposable Members

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing) {
			// The disposed flag makes a second Dispose call skip the unsubscribe and the null
			// dereference.
			if (!disposed) {
				if (disposing) {
					this.serviceProvider.TransTable.LanguageChanged -= new EventHandler(TransTable_LanguageChanged);
					serviceProvider = null;
				}
			}
			disposed = true;
		}

		#endregion

		public override object GetValue(Position p_Position) {
			// display value
			return String.Format(CultureInfo.InvariantCulture, "{0} : {1}", gearRatioVar["Numerator"].Value.IntValue, gearRatioVar["Denominator"].Value.IntValue);
		}

		private void TransTable_LanguageChanged(object sender, EventArgs e) {
			// Repainting redraws the border, which sets the tooltip again, so the message appears
			// in the new language.
			this.Invalidate();
		}
	}
}
