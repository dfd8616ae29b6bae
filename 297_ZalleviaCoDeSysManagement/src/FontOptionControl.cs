/*
 * Shows the font setting in a user control. A bordered label is drawn in the chosen font and shows
 * that font's description. A button opens a font dialog, and a check box switches to the default
 * font. The constructor fills the control from the stored option. The owning option editor reads
 * UIFont and UseDefaultFont back out when the options are saved.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using _3S.CoDeSys.Core;

namespace Zallevia.CoDeSys.Management
{
    public class FontOptionControl : UserControl
    {
        public FontOptionControl()
        {
            InitializeComponent();
            var storedUIFont = OptionHelper.FontOption;
            // Stores the option value as it is. If it is null, the setter leaves the label
            // unchanged, and the main window's font is used instead.
            UIFont = storedUIFont;
            //Has a font been stored in the option storage?
            if (storedUIFont == null)
            {
                //No -> use the font of the main window
                var mainWindow = (Form)Control.FromHandle(Process.GetCurrentProcess().MainWindowHandle);
                UIFont = mainWindow.Font;
            }
            // The designer starts with this box checked and the button disabled. So the button
            // becomes enabled only if the stored option is false, which raises CheckedChanged.
            useDefaultFontCheckBox.Checked = OptionHelper.UseDefaultFontOption;
        }

        public Font UIFont
        {
            get { return uiFont; }
            // Assigning null keeps the label's previous font and text. The text is the invariant
            // converter form of the font, such as "Arial, 12pt".
            set
            {
                uiFont = value;
                if (uiFont != null)
                {
                    var converter = TypeDescriptor.GetConverter(typeof(Font));
                    fontLabel.Font = uiFont;
                    fontLabel.Text = converter.ConvertToInvariantString(value);
                }
            }
        }

        public bool UseDefaultFont
        {
            get
            {
                return useDefaultFontCheckBox.Checked;
            }
            set
            {
                useDefaultFontCheckBox.Checked = value;
            }
        }

        private Font uiFont;

        private IContainer components;
        private Button selectFontButton;
        private Label fontLabel;
        private CheckBox useDefaultFontCheckBox;

        private void selectFontButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current font. Cancelling leaves UIFont unchanged.
            using (var fontDialog = new FontDialog {Font = UIFont})
            {
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    UIFont = fontDialog.Font;
                }
            }
        }

        /// <summary>
        /// Choosing a font is blocked while the default font is in use.
        /// </summary>
        private void useDefaultFontCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            selectFontButton.Enabled = !useDefaultFontCheckBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.selectFontButton = new Button();
            this.fontLabel = new Label();
            this.useDefaultFontCheckBox = new CheckBox();
            this.SuspendLayout();
            // 
            // selectFontButton
            // 
            this.selectFontButton.Enabled = false;
            this.selectFontButton.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.selectFontButton.Location = new Point(223, 155);
            this.selectFontButton.Name = "selectFontButton";
            this.selectFontButton.Size = new Size(128, 38);
            this.selectFontButton.TabIndex = 0;
            this.selectFontButton.Text = "Select Font";
            this.selectFontButton.UseVisualStyleBackColor = true;
            this.selectFontButton.Click += new EventHandler(this.selectFontButton_Click);
            // 
            // fontLabel
            // 
            this.fontLabel.BorderStyle = BorderStyle.FixedSingle;
            this.fontLabel.Location = new Point(15, 58);
            this.fontLabel.Name = "fontLabel";
            this.fontLabel.Size = new Size(425, 67);
            this.fontLabel.TabIndex = 1;
            this.fontLabel.Text = "fontLabel";
            this.fontLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // useDefaultFontCheckBox
            // 
            this.useDefaultFontCheckBox.AutoSize = true;
            this.useDefaultFontCheckBox.Checked = true;
            this.useDefaultFontCheckBox.CheckState = CheckState.Checked;
            this.useDefaultFontCheckBox.Location = new Point(15, 176);
            this.useDefaultFontCheckBox.Name = "useDefaultFontCheckBox";
            this.useDefaultFontCheckBox.Size = new Size(101, 17);
            this.useDefaultFontCheckBox.TabIndex = 2;
            this.useDefaultFontCheckBox.Text = "Use default font";
            this.useDefaultFontCheckBox.UseVisualStyleBackColor = true;
            this.useDefaultFontCheckBox.CheckedChanged += new EventHandler(this.useDefaultFontCheckBox_CheckedChanged);
            // 
            // FontOptionControl
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.useDefaultFontCheckBox);
            this.Controls.Add(this.fontLabel);
            this.Controls.Add(this.selectFontButton);
            this.Name = "FontOptionControl";
            this.Size = new Size(464, 328);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
