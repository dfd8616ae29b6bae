/*
 * A settings page for one axis that edits the controller's synchronisation parameters: signal
 * form, input, number of increments, gear ratio and two options. The configuration constructor
 * builds the controls, then sets translation keys, then derives help bookmarks from those keys.
 * InitSP binds each control to its parameter, and CommunicationAdapter wraps the same controls
 * into units that are transferred through this axis's synchronisation upload and download methods.
 * While the page is shown it listens for signal-form changes and enables or disables the input and
 * zero-pulse controls to match, and it stops listening when hidden.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.SyncUnits;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
	/// <summary>
	/// Panel spec Controller/Interface/Synchronisation
	/// </summary>
	public class SynchronisationPanel : AxisPage
	{
		#region Private fields
		private ComboPanel comboPanelSignalForm;
		/// <summary>
		/// Enabled only while the signal form is AB; UpdateControls switches it.
		/// </summary>
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxSuppressZeroPulse;
		private Zallevia.EditorSDK.Forms.CheckBox checkBoxReversalOfDirection;
		/// <summary>
		/// Deactivated while the signal form is AB and active for any other form.
		/// </summary>
		private ComboPanel comboPanelInput;
		private ValuePanel valuePanelNumberOfIncrements;
		private GearboxPanel gearbox;
		private System.ComponentModel.IContainer components;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxEncoderData;
		private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptions;
		/// <summary>
		/// Shows the reset-required message; its type is set to RESET in InitializeComponent.
		/// </summary>
		private MessageUserControl warningControl;
		#endregion

		#region Constructor

		/// <summary>
		/// Default constructor for design time support
		/// </summary>
		public SynchronisationPanel()
        {
			// Set Panels InitializeComponent method
            InitializeComponent();
	    }

        /// <summary>
        /// Constructor with parameter for configuration
        /// </summary>
        /// <param name="configuration"></param>
        public SynchronisationPanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
			// Set Panels InitializeComponent method
            InitializeComponent();
						
			// Set all translation keys
			SetTranslationKeys();
						
			// Set all bookmarks	
			SetBookmarks();
		}

		#endregion

	    #region Public properties
        /// <summary>
        /// Read only property. Returns an CommunicationAdapter containing the Panels download and upload messages to the
        /// SynchronisationUnits.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // add all relevant unit adapter to communication
                ArrayList units = new ArrayList();
                // Each single-variable control gets its own unit, and a new set of units and a new
                // adapter are built on every read of this property.
                units.Add(new SynchronisationUnit(comboPanelSignalForm));
                units.Add(new SynchronisationUnit(comboPanelInput));
                units.Add(new SynchronisationUnit(valuePanelNumberOfIncrements));
                // The gearbox gets its own unit type because it is bound to two variables,
                // numerator and denominator, rather than one var link.
                units.Add(new SyncUnitGearBox(gearbox));
                units.Add(new SynchronisationUnit(checkBoxSuppressZeroPulse));
                units.Add(new SynchronisationUnit(checkBoxReversalOfDirection));

                // The typed ToArray call throws InvalidCastException unless every element, the
                // gearbox unit included, is assignable to SynchronisationUnit.
                return new AxisCommunicationAdapter(AxisIndex, Translations.TreeViewInterface.ID,
                    new string[]{CommunicationMethodsManager.GetMethodUploadPageSynchronisation(AxisIndex)},
                    new string[]{CommunicationMethodsManager.GetMethodDownloadPageSynchronisation(AxisIndex)}, 
                    (SynchronisationUnit[])units.ToArray(typeof(SynchronisationUnit)));
            }
        } 
	    #endregion

		#region Overrides of AxisPage
		/// <summary>
		/// This method is called by the framework if the panel is displayed.
		/// </summary>
		public override void OnSelection()
		{
			base.OnSelection();

            // Reflect signal form changes
            Params.Cmmx.Axis.Controller.Interface.Synchronisation.SignalForm.AsyncValueChanged += SignalFormValueChanged;
            // Applies the current signal form right away, since the event reports only later
            // changes.
            UpdateControls();
		}

        /// <summary>
		/// This method is called by the framework if the panel is hidden.
		/// </summary>
		public override void OnDeselection()
		{
			base.OnDeselection();

		    // Without this removal, the parameter would keep calling UpdateControls on a hidden
		    // panel.
		    Params.Cmmx.Axis.Controller.Interface.Synchronisation.SignalForm.AsyncValueChanged -= SignalFormValueChanged;
		}
		
		/// <summary>
		/// Returns whether the synchronisation parameters are valid.
		/// </summary>
		/// <returns></returns>
		public override bool IsValid()
		{
			// Validity is read from the synchronisation parameter group as a whole, not from the
			// individual controls.
			return Params.Cmmx.Axis.Controller.Interface.Synchronisation.GetVar().Valid;
		}
	    
	    /// <summary>
        /// Override of InitSP that binds all UI elements to the variables.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // The var links connect each control to its parameter, so edits and displayed values
            // go through these variables.
            this.checkBoxSuppressZeroPulse.CheckedVarLink = Params.Cmmx.Axis.Controller.Interface.Synchronisation.SuppressZeroPulse;
		    this.checkBoxReversalOfDirection.CheckedVarLink = Params.Cmmx.Axis.Controller.Interface.Synchronisation.InvertDirection;
            this.comboPanelSignalForm.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Synchronisation.SignalForm;
            this.valuePanelNumberOfIncrements.ValueVarLink= Params.Cmmx.Axis.Controller.Interface.Synchronisation.NumberOfIncrements;
            // The gearbox binds by full variable name: motor is the numerator and shaft the
            // denominator.
            this.gearbox.NumeratorValueVar = Params.Cmmx.Axis.Controller.Interface.Synchronisation.Gear.Motor.FullName;
            this.gearbox.DenominatorValueVar = Params.Cmmx.Axis.Controller.Interface.Synchronisation.Gear.Shaft.FullName;
            this.comboPanelInput.ValueVarLink = Params.Cmmx.Axis.Controller.Interface.Synchronisation.Input;
        }

		/// <summary>
		/// Any UI elements in the PanelGrouporContainer that are DependentUIElements
		/// need a unique translation key that is set this method.
		/// </summary>
		protected void SetTranslationKeys()
		{
		    // Must run before SetBookmarks, which copies these keys into the help bookmarks; the
		    // constructor keeps that order.
		    this.checkBoxSuppressZeroPulse.TranslationKey = Translations.ControllerInterfaceSynchronisationIgnoreZeroPulse.ID;
		    this.checkBoxReversalOfDirection.TranslationKey = Translations.ControllerInterfaceSynchronisationReversalOfDirection.ID;
            this.comboPanelSignalForm.LabelTranslationKey = Translations.ControllerInterfaceSynchronisationSignalForm.ID;
            this.valuePanelNumberOfIncrements.LabelTranslationKey = Translations.ControllerInterfaceSynchronisationNumberOfIncrements.ID;
            this.gearbox.LabelTranslationKey = Translations.ControllerInterfaceSynchronisationGear.ID;
            // The group boxes and the warning get keys for translation only; SetBookmarks gives
            // them no bookmark.
            this.groupBoxEncoderData.TranslationKey = Translations.ControllerInterfaceSynchronisationGroupEncoderData.ID;
            this.groupBoxOptions.TranslationKey = Translations.ControllerInterfaceSynchronisationGroupOptions.ID;
            this.comboPanelInput.LabelTranslationKey = Translations.ControllerInterfaceSynchronisationInput.ID;

            this.warningControl.MessageTranslationKey = Translations.WarningTextResetRequired.ID;
		}

		/// <summary>
		/// Any UI elements in the PanelGroupOrContainer that are DependentUIElements
		/// need a unique bookmark that is set this method.
		/// </summary>
		protected void SetBookmarks()
		{
		    // The help file is named after the runtime type, so it is "SynchronisationPanel"
		    // unless a subclass is used.
		    this.HelpInfo.HelpFile = this.GetType().Name;
		    
		    // A bookmark equals the control's translation key, so changing a key also changes its
		    // help target.
		    this.checkBoxSuppressZeroPulse.HelpInfo.Bookmark = this.checkBoxSuppressZeroPulse.TranslationKey;
		    this.checkBoxReversalOfDirection.HelpInfo.Bookmark = this.checkBoxReversalOfDirection.TranslationKey;
            this.comboPanelSignalForm.HelpInfo.Bookmark = this.comboPanelSignalForm.LabelTranslationKey;
            this.valuePanelNumberOfIncrements.HelpInfo.Bookmark = this.valuePanelNumberOfIncrements.LabelTranslationKey;
            this.gearbox.HelpInfo.Bookmark = this.gearbox.LabelTranslationKey;
            this.comboPanelInput.HelpInfo.Bookmark = this.comboPanelInput.LabelTranslationKey;
		}
		#endregion

        /// <summary>
        /// Reflect correct controls per 'signal form'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SignalFormValueChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Reflect controls for 'signal form' and 'zero pulse'
        /// </summary>
        private void UpdateControls()
        {
            // The signal-form event may arrive off the UI thread; the call is re-posted
            // asynchronously to the form's thread and this invocation does nothing more. If there
            // is no parent form, it runs directly.
            if (ParentForm != null && ParentForm.InvokeRequired) {
                this.ParentForm.BeginInvoke(new MethodInvoker(this.UpdateControls));
            }
            else {
                // There was no deallocation of ParentForm after Dispose.
                if (this.ServiceProvider == null) return;

                CMMXBaseVarsT.SynchronisationSignalFormEnum mode = Params.Cmmx.Axis.Controller.Interface.Synchronisation.SignalForm.Value;
                // AB is the only form that uses the zero-pulse option; every other form uses the
                // input selection instead.
                if (mode == CMMXBaseVarsT.SynchronisationSignalFormEnum.AB) {
                    // For example, choosing AB deactivates the input combo and enables
                    // suppress-zero-pulse; choosing any other form reverses both.
                    this.comboPanelInput.Deactivated = true;
                    this.checkBoxSuppressZeroPulse.Enabled = true;
                }
                else {
                    this.comboPanelInput.Deactivated = false;
                    this.checkBoxSuppressZeroPulse.Enabled = false;
                }
            }
        }
        
        #region Extended Dispose method
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container holds the group boxes created with it; it is disposed only on an
				// explicit Dispose, not from a finalizer.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always called so the base page releases its own resources, whatever the value of
			// disposing.
			base.Dispose( disposing );
		}
		
		#endregion // Extended Dispose method
		
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.checkBoxSuppressZeroPulse = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxReversalOfDirection = new Zallevia.EditorSDK.Forms.CheckBox();
            this.comboPanelSignalForm = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.valuePanelNumberOfIncrements = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.gearbox = new Zallevia.TORNETOR.PlugInBase.Drives.Forms.GearboxPanel();
            this.groupBoxEncoderData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.comboPanelInput = new Zallevia.EditorSDK.Forms.ComboPanel();
            this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl();
            this.groupBoxEncoderData.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxSuppressZeroPulse
            // 
            this.checkBoxSuppressZeroPulse.AutoSize = true;
            this.checkBoxSuppressZeroPulse.CheckedVarLink = null;
            this.checkBoxSuppressZeroPulse.Location = new System.Drawing.Point(6, 19);
            this.checkBoxSuppressZeroPulse.Name = "checkBoxSuppressZeroPulse";
            this.checkBoxSuppressZeroPulse.Size = new System.Drawing.Size(172, 19);
            this.checkBoxSuppressZeroPulse.TabIndex = 2;
            this.checkBoxSuppressZeroPulse.Text = "checkBoxSuppressZeroPulse";
            // 
            // checkBoxReversalOfDirection
            // 
            this.checkBoxReversalOfDirection.AutoSize = true;
            this.checkBoxReversalOfDirection.CheckedVarLink = null;
            this.checkBoxReversalOfDirection.Location = new System.Drawing.Point(6, 44);
            this.checkBoxReversalOfDirection.Name = "checkBoxReversalOfDirection";
            this.checkBoxReversalOfDirection.Size = new System.Drawing.Size(174, 19);
            this.checkBoxReversalOfDirection.TabIndex = 3;
            this.checkBoxReversalOfDirection.Text = "checkBoxReversalOfDirection";
            // 
            // comboPanelSignalForm
            // 
            this.comboPanelSignalForm.ComboBoxFilter = null;
            this.comboPanelSignalForm.Command = null;
            this.comboPanelSignalForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelSignalForm.LabelText = "comboPanelSignalForm";
            this.comboPanelSignalForm.LabelWidth = 144;
            this.comboPanelSignalForm.LinkedVar = null;
            this.comboPanelSignalForm.Location = new System.Drawing.Point(16, 16);
            this.comboPanelSignalForm.Name = "comboPanelSignalForm";
            this.comboPanelSignalForm.SelectedIndex = -1;
            this.comboPanelSignalForm.SelectedItem = null;
            this.comboPanelSignalForm.SelectedValue = null;
            this.comboPanelSignalForm.Size = new System.Drawing.Size(384, 24);
            this.comboPanelSignalForm.TabIndex = 4;
            // 
            // valuePanelNumberOfIncrements
            // 
            this.valuePanelNumberOfIncrements.Command = null;
            this.valuePanelNumberOfIncrements.LabelText = "valuePanelNumberOfIncrements";
            this.valuePanelNumberOfIncrements.LabelWidth = 144;
            this.valuePanelNumberOfIncrements.LinkedVar = null;
            this.valuePanelNumberOfIncrements.Location = new System.Drawing.Point(8, 40);
            this.valuePanelNumberOfIncrements.MaxValue = 0D;
            this.valuePanelNumberOfIncrements.MinValue = 0D;
            this.valuePanelNumberOfIncrements.Name = "valuePanelNumberOfIncrements";
            this.valuePanelNumberOfIncrements.Size = new System.Drawing.Size(256, 24);
            this.valuePanelNumberOfIncrements.TabIndex = 5;
            this.valuePanelNumberOfIncrements.UnitWidth = 56;
            this.valuePanelNumberOfIncrements.ValueText = "";
            // 
            // gearbox
            // 
            this.gearbox.Command = null;
            this.gearbox.Deactivated = false;
            this.gearbox.LabelText = "gearbox";
            this.gearbox.LinkedVar = null;
            this.gearbox.Location = new System.Drawing.Point(8, 64);
            this.gearbox.Name = "gearbox";
            this.gearbox.ReadOnly = false;
            this.gearbox.Size = new System.Drawing.Size(269, 20);
            this.gearbox.TabIndex = 6;
            // 
            // groupBoxEncoderData
            // 
            this.groupBoxEncoderData.ComponentsEnabled = true;
            this.groupBoxEncoderData.Controls.Add(this.comboPanelInput);
            this.groupBoxEncoderData.Controls.Add(this.gearbox);
            this.groupBoxEncoderData.Controls.Add(this.valuePanelNumberOfIncrements);
            this.groupBoxEncoderData.Location = new System.Drawing.Point(8, 48);
            this.groupBoxEncoderData.Name = "groupBoxEncoderData";
            this.groupBoxEncoderData.Size = new System.Drawing.Size(400, 96);
            this.groupBoxEncoderData.TabIndex = 7;
            this.groupBoxEncoderData.TabStop = false;
            this.groupBoxEncoderData.Text = "groupBoxEncoderData";
            this.groupBoxEncoderData.TranslationKey = null;
            // 
            // comboPanelInput
            // 
            this.comboPanelInput.ComboBoxFilter = null;
            this.comboPanelInput.Command = null;
            this.comboPanelInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPanelInput.LabelText = "comboPanelInput";
            this.comboPanelInput.LabelWidth = 144;
            this.comboPanelInput.LinkedVar = null;
            this.comboPanelInput.Location = new System.Drawing.Point(8, 16);
            this.comboPanelInput.Name = "comboPanelInput";
            this.comboPanelInput.SelectedIndex = -1;
            this.comboPanelInput.SelectedItem = null;
            this.comboPanelInput.SelectedValue = null;
            this.comboPanelInput.Size = new System.Drawing.Size(384, 24);
            this.comboPanelInput.TabIndex = 7;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.ComponentsEnabled = true;
            this.groupBoxOptions.Controls.Add(this.checkBoxSuppressZeroPulse);
            this.groupBoxOptions.Controls.Add(this.checkBoxReversalOfDirection);
            this.groupBoxOptions.Location = new System.Drawing.Point(8, 152);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(400, 72);
            this.groupBoxOptions.TabIndex = 8;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "groupBoxOptions";
            this.groupBoxOptions.TranslationKey = null;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(8, 232);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.RESET;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(400, 72);
            this.warningControl.TabIndex = 9;
            this.warningControl.Translate = true;
            // 
            // SynchronisationPanel
            // 
            this.Controls.Add(this.warningControl);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxEncoderData);
            this.Controls.Add(this.comboPanelSignalForm);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "SynchronisationPanel";
            this.Size = new System.Drawing.Size(919, 792);
            this.groupBoxEncoderData.ResumeLayout(false);
            this.groupBoxOptions.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion // Designer generated code
	}
}
