/*
 * Shows an axis page for encoder emulation settings: an increments value, two option checkboxes
 * and a fixed warning message. The configuration constructor builds the controls, then sets
 * translation keys, then sets help bookmarks that reuse those keys. InitSP binds each editable
 * control to a controller interface synchronisation parameter. The CommunicationAdapter property
 * hands the same three controls to an axis adapter, together with upload and download method names
 * resolved for this axis. IsValid reports the synchronisation variable's Valid flag.
 */
#region Using directives
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using System.ComponentModel;
using System.Windows.Forms;
#endregion


namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.Interface
{
	/// <summary>
	/// Encoder emulation panel
	/// </summary>
    public class EncoderEmulationPanel : AxisPage
    {
        #region Controls

        private ValuePanel valuePanelNumberOfIncrements;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxReversalOfDirection;
        private Zallevia.EditorSDK.Forms.CheckBox checkBoxSuppressZeroPulse;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxEncoderData;
        private Zallevia.EditorSDK.Forms.GroupBox groupBoxOptions;
        /// <summary>
        /// Only shows the reset-required warning text; it is not bound to a parameter and is not
        /// one of the synchronisation units.
        /// </summary>
        private MessageUserControl warningControl;
        private System.ComponentModel.IContainer components;
        
        #endregion

        #region Overridden functions and properties

        /// <summary>
        /// The designer container is disposed only when disposing is true; both group boxes were
        /// created with that container. The base class then finishes disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.valuePanelNumberOfIncrements = new Zallevia.EditorSDK.Forms.ValuePanel();
            this.checkBoxSuppressZeroPulse = new Zallevia.EditorSDK.Forms.CheckBox();
            this.checkBoxReversalOfDirection = new Zallevia.EditorSDK.Forms.CheckBox();
            this.groupBoxEncoderData = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.groupBoxOptions = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.warningControl = new Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl();
            this.groupBoxEncoderData.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // valuePanelNumberOfIncrements
            // 
            this.valuePanelNumberOfIncrements.Command = null;
            this.valuePanelNumberOfIncrements.LabelText = "valuePanelNumberOfIncrements";
            this.valuePanelNumberOfIncrements.LabelWidth = 144;
            this.valuePanelNumberOfIncrements.LinkedVar = null;
            this.valuePanelNumberOfIncrements.Location = new System.Drawing.Point(16, 24);
            this.valuePanelNumberOfIncrements.MaxValue = 0;
            this.valuePanelNumberOfIncrements.MinValue = 0;
            this.valuePanelNumberOfIncrements.Name = "valuePanelNumberOfIncrements";
            this.valuePanelNumberOfIncrements.Size = new System.Drawing.Size(232, 24);
            this.valuePanelNumberOfIncrements.TabIndex = 1;
            this.valuePanelNumberOfIncrements.UnitWidth = 40;
            this.valuePanelNumberOfIncrements.ValueText = "";
            this.valuePanelNumberOfIncrements.ValueTranslate = false;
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
            // groupBoxEncoderData
            // 
            this.groupBoxEncoderData.ComponentsEnabled = true;
            this.groupBoxEncoderData.Controls.Add(this.valuePanelNumberOfIncrements);
            this.groupBoxEncoderData.Location = new System.Drawing.Point(8, 8);
            this.groupBoxEncoderData.Name = "groupBoxEncoderData";
            this.groupBoxEncoderData.Size = new System.Drawing.Size(400, 56);
            this.groupBoxEncoderData.TabIndex = 4;
            this.groupBoxEncoderData.TabStop = false;
            this.groupBoxEncoderData.Text = "groupBoxEncoderData";
            this.groupBoxEncoderData.TranslationKey = null;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.ComponentsEnabled = true;
            this.groupBoxOptions.Controls.Add(this.checkBoxSuppressZeroPulse);
            this.groupBoxOptions.Controls.Add(this.checkBoxReversalOfDirection);
            this.groupBoxOptions.Location = new System.Drawing.Point(8, 72);
            this.groupBoxOptions.Name = "groupBoxOptions";
            this.groupBoxOptions.Size = new System.Drawing.Size(400, 70);
            this.groupBoxOptions.TabIndex = 5;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = "groupBoxOptions";
            this.groupBoxOptions.TranslationKey = null;
            // 
            // warningControl
            // 
            this.warningControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.warningControl.Command = null;
            this.warningControl.LinkedVar = null;
            this.warningControl.Location = new System.Drawing.Point(8, 148);
            this.warningControl.MessageText = "";
            this.warningControl.MessageTranslationKey = null;
            this.warningControl.MessageType = Zallevia.TORNETOR.PlugInBase.Drives.UI.UserControls.MessageUserControl.MessageTypes.Warning;
            this.warningControl.Name = "warningControl";
            this.warningControl.Size = new System.Drawing.Size(400, 82);
            this.warningControl.TabIndex = 6;
            this.warningControl.Translate = true;
            // 
            // EncoderEmulationPanel
            // 
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxEncoderData);
            this.Controls.Add(this.warningControl);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "EncoderEmulationPanel";
            this.Size = new System.Drawing.Size(919, 792);
            this.groupBoxEncoderData.ResumeLayout(false);
            this.groupBoxOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		/// <summary>
		/// Constructor to initialize a new instance of EncoderEmulationPanel class, with default settings
		/// </summary>
		public EncoderEmulationPanel()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();            
		}
		
        /// <summary>
        /// Constructor to initialize a new instance of EncoderEmulationPanel with given settings and configuration
        /// </summary>
        /// <param name="configuration">The plugIn configuration</param>
        public EncoderEmulationPanel(AxisPageConfiguration configuration) : base(configuration)
        {
			// This call is required by the Windows Form Designer.
            InitializeComponent();            
            // Must run before SetBookmarks, because the bookmarks are copied from the keys set
            // here; swapping the calls would copy whatever keys InitializeComponent left. The
            // parameterless constructor skips both calls.
            SetTranslationKeys();
            SetBookmarks();
        }
        
        public override CommunicationAdapter CommunicationAdapter
        {
            get
            {
                // A new list and adapter are built on every get. The units are in this order:
                // increments, suppress zero pulse, reversal of direction.
                System.Collections.ArrayList _syncUnits = new System.Collections.ArrayList()
                    {
                        new SynchronisationUnit(valuePanelNumberOfIncrements),
                        new SynchronisationUnit(checkBoxSuppressZeroPulse),
                        new SynchronisationUnit(checkBoxReversalOfDirection)
                    };

                // The adapter is keyed by this page's AxisIndex and the tree-view interface ID. It
                // gets exactly one upload and one download method name, both resolved for that
                // axis, and the ArrayList is converted into a typed SynchronisationUnit array.
                return new AxisCommunicationAdapter                       
                    (
                    AxisIndex, 
                    Translations.TreeViewInterface.ID,
                    new string[] { CommunicationMethodsManager.GetMethodUploadPageSynchronisation(AxisIndex) },
                    new string[] { CommunicationMethodsManager.GetMethodDownloadPageSynchronisation(AxisIndex)},                     
                    (SynchronisationUnit[])_syncUnits.ToArray(typeof(SynchronisationUnit))                
                    ); 
            }
        }

        /// <summary>
        /// Validity depends only on the synchronisation variable, not on the values entered in the
        /// controls.
        /// </summary>
        public override bool IsValid()
        {    
            // controller interface synchronisation valid
            return Params.Cmmx.Axis.Controller.Interface.Synchronisation.GetVar().Valid;       
        }

        protected override void InitSP()
        {
            // Base initialisation runs before the links are set. The value panel uses ValueVarLink
            // and the checkboxes use CheckedVarLink.
            base.InitSP();

            // Variable settings
            valuePanelNumberOfIncrements.ValueVarLink        = Params.Cmmx.Axis.Controller.Interface.Synchronisation.NumberOfIncrements;
            checkBoxSuppressZeroPulse.CheckedVarLink         = Params.Cmmx.Axis.Controller.Interface.Synchronisation.SuppressZeroPulse;
            checkBoxReversalOfDirection.CheckedVarLink       = Params.Cmmx.Axis.Controller.Interface.Synchronisation.InvertDirection;  
        }

        #endregion

        #region plugIn-specific logic
        
        protected void SetTranslationKeys()
        {                             
            valuePanelNumberOfIncrements.LabelTranslationKey = Translations.ControllerInterfaceSynchronisationNumberOfIncrements.ID;
            checkBoxSuppressZeroPulse.TranslationKey         = Translations.ControllerInterfaceSynchronisationSuppressZeroPulse.ID;
            checkBoxReversalOfDirection.TranslationKey       = Translations.ControllerInterfaceSynchronisationReversalOfDirection.ID;
            groupBoxEncoderData.TranslationKey               = Translations.ControllerInterfaceSynchronisationGroupEncoderData.ID;
            groupBoxOptions.TranslationKey                   = Translations.ControllerInterfaceSynchronisationGroupOptions.ID;
            warningControl.MessageTranslationKey             = Translations.WarningTextResetRequired.ID;
        }

        protected void SetBookmarks()
        {
            // The help file is named after the runtime type, so a subclass would get its own type
            // name here. Only the value panel and the two checkboxes get bookmarks; the group
            // boxes and the warning get none.
            this.HelpInfo.HelpFile                       = this.GetType().Name;
            this.valuePanelNumberOfIncrements.HelpInfo.Bookmark  = this.valuePanelNumberOfIncrements.LabelTranslationKey;
            this.checkBoxSuppressZeroPulse.HelpInfo.Bookmark     = this.checkBoxSuppressZeroPulse.TranslationKey;
            this.checkBoxReversalOfDirection.HelpInfo.Bookmark   = this.checkBoxReversalOfDirection.TranslationKey;
        }

        #endregion
    } 
}
