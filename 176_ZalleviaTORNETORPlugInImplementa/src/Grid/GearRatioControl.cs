/*
 * An inline editor for a ratio, built from two borderless text boxes separated by a ":" label. The
 * text box values are bound through the ValueVar strings exposed by NumeratorValueVar and
 * DenominatorValueVar. ResizeInternal splits the control's width between the boxes and runs at
 * construction and on every resize. The key handlers let the Left and Right arrows cross between
 * the boxes when the caret reaches the inner edge, selecting a lone "0" so that typing replaces
 * it.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Zallevia.EditorSDK.Forms;

#endregion

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Grid
{
    public class GearRatioControl : Zallevia.EditorSDK.Forms.UserControl
    {
        private Zallevia.EditorSDK.Forms.TextBox textBoxNumerator;
        private System.Windows.Forms.Label labelDivider;
        private Zallevia.EditorSDK.Forms.TextBox textBoxDenominator;

        /// <summary>
        /// Both ValueVar properties pass straight through to their text box; the control keeps no
        /// value of its own.
        /// </summary>
        public string NumeratorValueVar
        {
            get { return textBoxNumerator.ValueVar; }
            set { textBoxNumerator.ValueVar = value; }
        }

        public string DenominatorValueVar
        {
            get { return textBoxDenominator.ValueVar; }
            set { textBoxDenominator.ValueVar = value; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        public GearRatioControl()
        {
            InitializeComponent();

            // This replaces the designer's placeholder text "labelDivider".
            labelDivider.Text = ":";

            ResizeInternal();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Resize can be raised before InitializeComponent has created the child controls, and
            // laying out then would dereference null fields.
            if (textBoxNumerator != null)
                ResizeInternal();
        }

        /// <summary>
        /// Integer division sizes the boxes; for example, a width of 264 gives 128 for each box and
        /// then 127 for the denominator. The divider is placed at x 128 and the denominator at 128
        /// + 8 + 1 = 137.
        /// </summary>
        private void ResizeInternal()
        {
            // Update the width of both textboxes
            textBoxNumerator.Width = textBoxDenominator.Width = (Width / 2) - 4;

            // Finetune UI        
            textBoxDenominator.Width--;

            // Update the location of all individual controls
            labelDivider.Location = new System.Drawing.Point(textBoxNumerator.Width,
                                                             labelDivider.Location.Y);

            // This reads the divider's width rather than a constant, so a different label size
            // still lands the denominator just after it.
            textBoxDenominator.Location = new System.Drawing.Point(textBoxNumerator.Width + labelDivider.Width + 1,
                                                                   textBoxDenominator.Location.Y);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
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
        
        private void textBoxNumerator_KeyDown(object sender, KeyEventArgs e)
        {
            // Forward focus to denominator textbox when pressing the arrow right key
            if (e.KeyCode == Keys.Right)
            {
                // Focus only jumps when the caret is at the end of the text; otherwise the Right
                // arrow moves the caret within the numerator as usual.
                if (textBoxNumerator.SelectionStart == textBoxNumerator.TextLength)
                {
                    textBoxDenominator.Focus();

                    // If the textbox contains '0', select it, so that overwriting is possible,
                    // otherwise place the cursor at the start of the textbox
                    if (textBoxDenominator.Text == "0")
                        textBoxDenominator.SelectAll();
                    else
                    {
                        textBoxDenominator.SelectionStart = 0;
                        textBoxDenominator.SelectionLength = 0;
                    }
                }
            }
        }

        private void textBoxDenominator_KeyDown(object sender, KeyEventArgs e)
        {
            // Forward focus to numerator textbox when pressing the arrow left key
            if (e.KeyCode == Keys.Left)
            {
                // This mirrors the numerator handler: the jump happens only when the caret sits at
                // position 0, and the caret lands at the numerator's end so that editing continues
                // from the adjacent edge.
                if (textBoxDenominator.SelectionStart == 0)
                {
                    textBoxNumerator.Focus();

                    // If the textbox contains '0', select it, so that overwriting is possible,
                    // otherwise place the cursor at the end of the textbox
                    if (textBoxNumerator.Text == "0")
                        textBoxNumerator.SelectAll();
                    else
                    {
                        textBoxNumerator.SelectionStart = textBoxNumerator.TextLength;
                        textBoxNumerator.SelectionLength = 0;
                    }
                }
            }            
        }
    }
}
