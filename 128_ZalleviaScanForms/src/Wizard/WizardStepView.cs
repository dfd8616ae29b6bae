using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.EditorSDK;
using Zallevia.Scan.Interfaces;
using Zallevia.Scan.Forms.View;

namespace Zallevia.Scan.Forms.Wizard
{
	/// <summary>
	/// This is base class for wizard step views. If need a wizard view, you simply have to derive from this class. For example:
	/// <example>This example shows how to implement a wizard step view:
	/// <code>
	/// [DefaultExportViewPlugIn(typeof(FirstStep)]
	/// public class FirstStepView : WizardStepView
	/// {
	/// 	public FirstStepView() : base(null)
	/// 	{
	/// 	}
	/// 
	/// 	public FirstStepView(FirstStep firstStep) : base(firstStep)
	/// 	{
	/// 		InitializeComponent();
	/// 	}
	/// }
	/// </code>
	/// </example>
	/// The convention is to declare the Designer partial class of your own view class with the class declaration WizardStepView (without the base class).
	/// </summary>
	public class WizardStepView : ViewBase, IWizardStepView
	{    
        /// <summary>
		/// Creates new wizard step view (parameterless constructor for Designer support).
		/// </summary>
		protected WizardStepView() : this(null)
		{
		}

		/// <summary>
		/// Creates new wizard step view.
		/// </summary>
		/// <param name="step">wizard step</param>
		public WizardStepView(IWizardStep step) : base(step)
		{
			InitializeComponent();
		}

        protected override void OnHandleCreated(EventArgs e)
        {
            Shown = true;
            base.OnHandleCreated(e);
        }
        public bool Shown { get; private set; }
		#region Methods

		/// <summary>
		/// Is executed after this step has been deactivated.
		/// </summary>
		public virtual void Deactivated()
		{
		}

		/// <summary>
		/// Is executed before this step is activated.
		/// </summary>
		public virtual void Activating()
		{
		}

		/// <summary>
		/// Is executed after this step has been activated.
		/// </summary>
		public virtual void Activated()
		{
		}
        #endregion

        #region Component Designer generated code
		
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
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
            this.SuspendLayout();
            //
            // WizardStepView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WizardStepView";
            this.Size = new System.Drawing.Size(372, 290);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
