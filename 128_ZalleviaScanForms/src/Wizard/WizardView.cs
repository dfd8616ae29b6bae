using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Translation;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Forms.View;

namespace Zallevia.Scan.Forms.Wizard
{
    /// <summary>
    /// This is the base class for all wizard views. When using the view in your wizard, you have to set the desingers base class from UserControl to WizardViewBase. To accomplish this, you can use for example the following designer class stub:
    /// 
    /// <example>This example shows how to create a wizard control:
    /// <code>
    /// [DefaultExportViewPlugIn(typeof(XYZWizard))]
    /// public class XYZWizardView : WizardView
    /// {
    ///     public XYZWizardView() : this(null)
    ///     {
    ///     }
    /// 
    ///     public XYZWizardView(XYZWizard model) : base(model)
    ///     {
    ///         InitializeComponent();
    ///     }
    /// }
    /// </code>
    /// </example>
    /// The convention is to declare the Designer partial class of your own view class with the class declaration WizardView (without the base class).
    /// </summary>
    public class WizardView : ViewBase, IClosableView
    {
        /// <summary>
        /// Current step view.
        /// </summary>
        private IWizardStepView stepView;

        private System.Windows.Forms.Panel stepPanel;
        private System.Windows.Forms.Panel controlPanel;
        protected Zallevia.EditorSDK.Forms.Button finishButton;
        protected Zallevia.EditorSDK.Forms.Button cancelButton;
        protected Zallevia.EditorSDK.Forms.Button nextButton;
        protected Zallevia.EditorSDK.Forms.Button previousButton;
        protected Zallevia.EditorSDK.Forms.Button helpButton;
        private Zallevia.EditorSDK.Forms.Panel bannerPanel;
        private System.Windows.Forms.PictureBox infoPictureBox;
        private System.Windows.Forms.Label stepCaptionLabel;
        private System.Windows.Forms.PictureBox zalleviaPictureBox;

        /// <summary>
        /// Parameterless default constructor for the designer.
        /// </summary>
        protected WizardView() : this(null)
        {
        }

        /// <summary>
        /// Constructor that takes a wizard as parameter.
        /// </summary>
        /// <param name="model">the wizard</param>
        protected WizardView(IWizardModel model) : base(model)
        {
            InitializeComponent();

            if (model != null)
            {
                model.PropertyChanged += new PropertyChangedEventHandler(ModelOnPropertyChanged);
            }
        }

        

        /// <summary>
        /// Handles the PropertyChanged event of the wizard and updates the view.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="propertyChangedEventArgs">the PropertyChangedEventArgs</param>
        private void ModelOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // check if step has changed             
            if (propertyChangedEventArgs.PropertyName == "CurrentStep")
            {
                IWizardStep step = this.Model.CurrentStep;
                if (stepView is Control previousControl) previousControl.Enabled = false;
                stepView?.Deactivated();

                // Get  view for the step
                stepView = (step?.View as IWizardStepView);
                if (stepView is Control control)
                {


                    // Initialize panel for the view and activate current step view
                    stepView.Activating();
                    control.Dock = DockStyle.Fill;
                    if (!stepPanel.Controls.Contains(control)) stepPanel.Controls.Add(control);
                    control.BringToFront();
                    control.Enabled = true;
                    control.Focus();
                    ((IEditorService)stepView).ServiceProvider = ((IEditorService)this.Model.View).ServiceProvider;
                    // activate new control
                    stepView.Activated();
                }
                // update displayed string for current step and enable/disable navigation buttons
                RefreshControls();
            }
        }



        #region IEditorService

        /// <summary>
        /// Returns a list of all translation items to be translated.
        /// This method may be called from the resource manager to create
        /// a translation table. Override this method to extend the list with your
        /// item. But, don't forget to call the base implementation and append your own
        /// items.
        /// </summary>
        /// <returns>a list of all translation items</returns>
        protected override IEnumerable<TranslationItem> GetTranslationItems()
        {
            List<TranslationItem> list =
                new List<TranslationItem>(base.GetTranslationItems());

            // Load local translation
            TranslationTable localTranslation = new TranslationTable(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(
                typeof(WizardView).FullName + "Translation.xml"),
                new Zallevia.Common.Xml.Uri(System.Reflection.Assembly.GetExecutingAssembly().CodeBase));
            foreach (TranslationItem ti in localTranslation)
            {
                list.Add(ti);
            }

            return list;
        }

        /// <summary>
        /// Initializes the service provider fields. This methods simply initializes default service objects.
        /// Derived classes can extend this method to initialize additionally services.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

            if (this.ServiceProvider != null)
    {
                ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).LanguageChanged += new System.EventHandler(this.TransTableOnLanguageChanged);
            }

            // initialize the view
            RefreshControls();
        }

        /// <summary>
        /// Cleans up resources that initialized in <see cref="InitSP()"/>.
        /// <para>This method may be called from multithreaded context, so if you need to call
        /// component functions permit the AppDomain's main thread to call this function by using
        /// the System.Windows.Forms.Control.Inovke() or System.Windows.Forms.Control.BeginInvoke()
        /// method.</para>
        /// </summary>
        protected override void CleanupSP()
        {
            if (this.ServiceProvider != null)
            {
                ((Zallevia.Common.Translation.TranslationTable)ServiceProvider.TransTable).LanguageChanged -= new
                        System.EventHandler(this.TransTableOnLanguageChanged);
            }

            base.CleanupSP();
        }

        #endregion


        /// <summary>
        /// Handles the Resize event and adjusts size and position of the control panel buttons.
        /// </summary>
        /// <param name="e">the event object</param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            if (controlPanel != null)
            {
                int centerXController = controlPanel.ClientSize.Width / 2;
                nextButton.Left = finishButton.Left = centerXController + 3;
                previousButton.Left = centerXController - 3 - previousButton.Width;
            }
        }

        /// <summary>
        /// Handles the LanguageChanged event of the TransTable.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="eventArgs">not used</param>
        private void TransTableOnLanguageChanged(object sender, EventArgs eventArgs)
        {
            // Refresh everything!
            this.Refresh();
        }

        #region IClosableView Members

        /// <summary>
        /// Closes the wizard view while finisning it.
        /// </summary>
        /// <param name="ok">success flag</param>
        public void Close(bool ok)
        {
            if (this.ParentForm != null)
            {
                if (ok)
                {
                    ParentForm.DialogResult = DialogResult.OK;
                }
                ParentForm.Close();
            }
        }

        #endregion

        /// <summary>
        /// Returns the model.
        /// </summary>
        public new IWizardModel Model
        {
            get
            {
                return (IWizardModel)base.Model;
            }
        }

        /// <summary>
        /// Handles the click event of the previous button.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void previousButton_Click(object sender, EventArgs e)
        {
            this.Model.Previous();
        }

        /// <summary>
        /// Handles the click event of the next button.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void nextButton_Click(object sender, EventArgs e)
        {
            this.Model.Next();
        }

        /// <summary>
        /// Handles the click event of the finish button.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void finishButton_Click(object sender, EventArgs e)
        {
            this.Model.Finish();
        }

        /// <summary>
        /// Handles the click event of the cancel button.
        /// </summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Model.Cancel();
        }

        /// <summary>
        /// Refreshes the view by updating all control elements.
        /// </summary>
        public override void Refresh()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.Refresh));
            }
            else
            {
                // update displayed string for current step and enable/disable navigation buttons
                RefreshControls();
                base.Refresh();
            }
        }

        /// <summary>
        /// Refreshes the view by updating all control elements.
        /// </summary>
        private void RefreshControls()
        {
            if (stepView != null)
            {
                // define new step
                IWizardStep step = (IWizardStep)stepView.Model;

                // update string about current step
                stepCaptionLabel.Text = GetTranslatedText( stepView.Model.Text);

                //define next und last step button
                nextButton.Visible = !step.IsLastStep;
                finishButton.Visible = step.IsLastStep;

                previousButton.Enabled = ((IWizardStep)stepView.Model).Previous != null;
                nextButton.Enabled = step.IsValid;
                finishButton.Enabled = step.IsValid;
            }
            else
            {
                stepCaptionLabel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Processes command keys like navigating back, next, etc.
        /// </summary>
        /// <param name="msg">the pressed key as Windows message</param>
        /// <param name="keyData">the pressed key</param>
        /// <returns>true when handled here</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Right:
                case Keys.Return:
                    if (nextButton.Enabled && nextButton.Visible)
                    {
                        this.Model.Next();
                        return true;
                    }
                    else if (finishButton.Enabled && finishButton.Visible)
                    {
                        this.Model.Finish();
                        return true;
                    }
                    break;

                case Keys.Left:
                case Keys.Back:
                    if (previousButton.Enabled && previousButton.Visible && !(Control.FromHandle(msg.HWnd) is TextBoxBase))
                    {
                        this.Model.Previous();
                        return true;
                    }
                    break;

                case Keys.Escape:
                    this.Model.Cancel();
                    return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region IEditorService Member

        bool IView.Enabled { get => base.Enabled; set => base.Enabled = value; }
        #endregion


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardView));
            this.stepPanel = new System.Windows.Forms.Panel();
            this.bannerPanel = new Zallevia.EditorSDK.Forms.Panel();
            this.zalleviaPictureBox = new System.Windows.Forms.PictureBox();
            this.infoPictureBox = new System.Windows.Forms.PictureBox();
            this.stepCaptionLabel = new System.Windows.Forms.Label();
            this.controlPanel = new System.Windows.Forms.Panel();
            this.finishButton = new Zallevia.EditorSDK.Forms.Button();
            this.cancelButton = new Zallevia.EditorSDK.Forms.Button();
            this.nextButton = new Zallevia.EditorSDK.Forms.Button();
            this.previousButton = new Zallevia.EditorSDK.Forms.Button();
            this.helpButton = new Zallevia.EditorSDK.Forms.Button();
            this.bannerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalleviaPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
            this.controlPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // stepPanel
            //
            this.stepPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stepPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stepPanel.Location = new System.Drawing.Point(0, 44);
            this.stepPanel.Name = "stepPanel";
            this.stepPanel.Size = new System.Drawing.Size(522, 248);
            this.stepPanel.TabIndex = 4;
            //
            // bannerPanel
            //
            this.bannerPanel.BackColor = System.Drawing.Color.White;
            this.bannerPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bannerPanel.Controls.Add(this.zalleviaPictureBox);
            this.bannerPanel.Controls.Add(this.infoPictureBox);
            this.bannerPanel.Controls.Add(this.stepCaptionLabel);
            this.bannerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.bannerPanel.Location = new System.Drawing.Point(0, 0);
            this.bannerPanel.Name = "bannerPanel";
            this.bannerPanel.Size = new System.Drawing.Size(522, 44);
            this.bannerPanel.TabIndex = 7;
            //
            // zalleviaPictureBox
            //
            this.zalleviaPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.zalleviaPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("zalleviaPictureBox.Image")));
            this.zalleviaPictureBox.Location = new System.Drawing.Point(444, 16);
            this.zalleviaPictureBox.Name = "zalleviaPictureBox";
            this.zalleviaPictureBox.Size = new System.Drawing.Size(59, 10);
            this.zalleviaPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.zalleviaPictureBox.TabIndex = 2;
            this.zalleviaPictureBox.TabStop = false;
            //
            // infoPictureBox
            //
            this.infoPictureBox.Image = Zallevia.Scan.Forms.Properties.Resources.Info_32x32;
            this.infoPictureBox.Location = new System.Drawing.Point(6, 6);
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.Size = new System.Drawing.Size(33, 32);
            this.infoPictureBox.TabIndex = 1;
            this.infoPictureBox.TabStop = false;
            //
            // stepCaptionLabel
            //
            this.stepCaptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.stepCaptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stepCaptionLabel.Location = new System.Drawing.Point(42, 6);
            this.stepCaptionLabel.Name = "stepCaptionLabel";
            this.stepCaptionLabel.Size = new System.Drawing.Size(396, 32);
            this.stepCaptionLabel.TabIndex = 0;
            this.stepCaptionLabel.Text = "Name of the current step.....";
            this.stepCaptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // controlPanel
            //
            this.controlPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.controlPanel.Controls.Add(this.finishButton);
            this.controlPanel.Controls.Add(this.cancelButton);
            this.controlPanel.Controls.Add(this.nextButton);
            this.controlPanel.Controls.Add(this.previousButton);
            this.controlPanel.Controls.Add(this.helpButton);
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlPanel.Location = new System.Drawing.Point(0, 292);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(522, 48);
            this.controlPanel.TabIndex = 6;
            //
            // finishButton
            //
            this.finishButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.finishButton.Command = null;
            this.finishButton.Location = new System.Drawing.Point(264, 11);
            this.finishButton.MouseDownCommand = null;
            this.finishButton.MouseUpCommand = null;
            this.finishButton.Name = "finishButton";
            this.finishButton.Size = new System.Drawing.Size(75, 22);
            this.finishButton.TabIndex = 10;
            this.finishButton.Text = "Finish";
            this.finishButton.UseVisualStyleBackColor = true;
            this.finishButton.Visible = false;
            this.finishButton.Click += new System.EventHandler(this.finishButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Command = null;
            this.cancelButton.Location = new System.Drawing.Point(431, 11);
            this.cancelButton.MouseDownCommand = null;
            this.cancelButton.MouseUpCommand = null;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 22);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            //
            // nextButton
            //
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nextButton.Command = null;
            this.nextButton.Location = new System.Drawing.Point(264, 10);
            this.nextButton.MouseDownCommand = null;
            this.nextButton.MouseUpCommand = null;
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 8;
            this.nextButton.Text = "Next>";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            //
            // previousButton
            //
            this.previousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.previousButton.Command = null;
            this.previousButton.Location = new System.Drawing.Point(183, 11);
            this.previousButton.MouseDownCommand = null;
            this.previousButton.MouseUpCommand = null;
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(75, 22);
            this.previousButton.TabIndex = 7;
            this.previousButton.Text = "<Previous";
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            //
            // helpButton
            //
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.helpButton.Command = null;
            this.helpButton.Location = new System.Drawing.Point(16, 11);
            this.helpButton.MouseDownCommand = null;
            this.helpButton.MouseUpCommand = null;
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(75, 22);
            this.helpButton.TabIndex = 6;
            this.helpButton.Text = "Help";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Visible = false;
            //
            // WizardView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stepPanel);
            this.Controls.Add(this.bannerPanel);
            this.Controls.Add(this.controlPanel);
            this.Name = "WizardView";
            this.Size = new System.Drawing.Size(522, 340);
            this.bannerPanel.ResumeLayout(false);
            this.bannerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zalleviaPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
            this.controlPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
