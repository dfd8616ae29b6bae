/*
 * Pairs a combo panel that picks a digital output function with a checkbox, and keeps the checkbox
 * state in step with the chosen function. The control subscribes to ValueChanged on the linked
 * output variable, and each change runs UpdateCheckbox. The value setter and InitSP both drop the
 * old subscription before adding a new one, and CleanupSP drops it at teardown. When the function
 * is Off or On, the checkbox is cleared and disabled; for any other function it is enabled.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Filters;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
    /// <summary>
    /// This control is a combination of a combobox panel and a checkbox. It should be used for outputs on terminal X9.
    /// </summary>
    public class DigitalOptionCardOutputControl : UserControl
    {
        #region private variables
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxOtherAxisDigitalOutput;
        private Zallevia.EditorSDK.Forms.ComboPanel comboPanelDigitalOutput;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region constructors
        public DigitalOptionCardOutputControl()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because the designer code sets ComboBoxFilter
            // to null and would overwrite a filter assigned earlier.
            this.comboPanelDigitalOutput.ComboBoxFilter = new DigitalOutFunctionFilter();
        }
        #endregion

        #region properties
        /// <summary>
        /// The setter unsubscribes from the old variable before replacing it; otherwise the old
        /// variable would keep firing UpdateCheckbox. It then subscribes to the new variable and
        /// refreshes the checkbox at once.
        /// </summary>
        public SimpleVar ValueVarLink
        {
            get
            {
                return this.comboPanelDigitalOutput.ValueVarLink;
            }
            set
            {
                UnlinkDigitalOutputValue();
                this.comboPanelDigitalOutput.ValueVarLink = value;
                LinkDigitalOutputValue();
                UpdateCheckbox();
            }
        }

        public bool CheckBoxVisible
        {
            get
            {
                return this.checkBoxOtherAxisDigitalOutput.Visible;
            }
            set
            {
                this.checkBoxOtherAxisDigitalOutput.Visible = value;
            }
        }

        public Variable CheckedVarLink
        {
            get
            {
                return this.checkBoxOtherAxisDigitalOutput.CheckedVarLink;
            }
            // The checkbox is refreshed so that a newly linked variable still appears cleared and
            // disabled while the function is Off or On.
            set
            {
                this.checkBoxOtherAxisDigitalOutput.CheckedVarLink = value;
                UpdateCheckbox();
            }
        }

        public string LabelTranslationKey
        {
            get
            {
                return this.comboPanelDigitalOutput.LabelTranslationKey;
            }
            set
            {
                this.comboPanelDigitalOutput.LabelTranslationKey = value;
            }
        }

        public string CheckBoxTranslationKey
        {
            get
            {
                return this.checkBoxOtherAxisDigitalOutput.TranslationKey;
            }
            set
            {
                this.checkBoxOtherAxisDigitalOutput.TranslationKey = value;
            }
        }
        #endregion

        #region virutal methods
        protected override void InitSP()
        {
            base.InitSP();
            // Unlinking first keeps the handler from being added twice when a link was already
            // made through the value setter. Removing with a new delegate works because delegates
            // compare equal by target and method.
            UnlinkDigitalOutputValue();
            LinkDigitalOutputValue();
            UpdateCheckbox();
        }

        protected override void CleanupSP()
        {
            // The handler is detached before base cleanup so that the variable no longer calls
            // into this control.
            UnlinkDigitalOutputValue();
            base.CleanupSP();
        }
        #endregion

        #region private methods
        void LinkDigitalOutputValue()
        {
            if (ValueVarLink != null)
            {
                this.ValueVarLink.ValueChanged += new EventHandler(ValueVarLinkValueChanged);
            }
        }

        void UnlinkDigitalOutputValue()
        {
            if (ValueVarLink != null)
            {
                this.ValueVarLink.ValueChanged -= new EventHandler(ValueVarLinkValueChanged);
            }
        }

        void ValueVarLinkValueChanged(object sender, EventArgs e)
        {
            UpdateCheckbox();
        }

        void UpdateCheckbox()
        {
            // With no linked variable, the checkbox keeps its current state.
            if (ValueVarLink != null)
            {
                // The cast through object throws InvalidCastException if the linked variable is
                // not a TypeDigitalOutFunctionT. For example, On clears and disables the checkbox,
                // and any other function enables it without changing its checked state.
                switch (((CMMXBaseVarsT.TypeDigitalOutFunctionT)(object)ValueVarLink).Value)
                {
                    case CMMXBaseVarsT.DigitalOutFunctionEnum.Off:
                    case CMMXBaseVarsT.DigitalOutFunctionEnum.On:
                        this.checkBoxOtherAxisDigitalOutput.Checked = false;
                        this.checkBoxOtherAxisDigitalOutput.Enabled = false;
                        break;
                    default:
                        this.checkBoxOtherAxisDigitalOutput.Enabled = true;
                        break;
                }
            }
        }
        #endregion

        #region component desinger generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxOtherAxisDigitalOutput = new Zallevia.EditorSDK.Forms.CheckBox();
            this.comboPanelDigitalOutput = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.SuspendLayout();
            // 
            // checkBoxOtherAxisDigitalOutput
            //
            this.checkBoxOtherAxisDigitalOutput.CheckedVarLink = null;
            this.checkBoxOtherAxisDigitalOutput.Location = new System.Drawing.Point(260, 4);
            this.checkBoxOtherAxisDigitalOutput.Name = "checkBoxOtherAxisDigitalOutput";
            this.checkBoxOtherAxisDigitalOutput.Size = new System.Drawing.Size(115, 17);
            this.checkBoxOtherAxisDigitalOutput.TabIndex = 1;
            this.checkBoxOtherAxisDigitalOutput.Text = "von Achsstrang ?";
            this.checkBoxOtherAxisDigitalOutput.UseVisualStyleBackColor = true;
            // 
            // comboPanelDigitalOutput
            // 
            this.comboPanelDigitalOutput.ComboBoxFilter = null;
            this.comboPanelDigitalOutput.Command = null;
            this.comboPanelDigitalOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelDigitalOutput.LabelText = "DOUT00:";
            this.comboPanelDigitalOutput.LabelWidth = 95;
            this.comboPanelDigitalOutput.LinkedVar = null;
            this.comboPanelDigitalOutput.Location = new System.Drawing.Point(0, 0);
            this.comboPanelDigitalOutput.Name = "comboPanelDigitalOutput";
            this.comboPanelDigitalOutput.SelectedIndex = -1;
            this.comboPanelDigitalOutput.SelectedItem = null;
            this.comboPanelDigitalOutput.SelectedValue = null;
            this.comboPanelDigitalOutput.Size = new System.Drawing.Size(254, 21);
            this.comboPanelDigitalOutput.TabIndex = 0;
            // 
            // DigitalOptionCardOutputControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.checkBoxOtherAxisDigitalOutput);
            this.Controls.Add(this.comboPanelDigitalOutput);
            this.Name = "DigitalOptionCardOutputControl";
            this.Size = new System.Drawing.Size(377, 24);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
