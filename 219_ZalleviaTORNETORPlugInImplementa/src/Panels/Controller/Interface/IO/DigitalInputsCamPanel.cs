/*
 * Shows a grid that assigns a digital input to each cam selector entry, greys out rows whose cam
 * has no valid course, and flags duplicate input assignments. InitSP gives each grid row from row
 * 1 onward a filtered combo box data model and hooks that cell's Validated event to
 * ValidateCamSelections. The check then runs again after every edit in that column. OnSelection
 * calls UpdateGrid, which reads the cam list and clears the mapping of every cam without a valid
 * course. The CommunicationAdapter property exposes one synchronisation unit per cam selector
 * entry, and IsValid reports the combined Valid state of the selector variable.
 */
using System;
using System.Collections;
using System.Drawing;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Filters;
using SourceGrid2;
using SourceGrid2.BehaviorModels;
using SourceGrid2.DataModels;
using SourceGrid2.VisualModels;
using System.ComponentModel;
using System.Windows.Forms;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.ConfigurationWizard;
using Zallevia.TORNETOR.PlugInBase.Drives.FHPPPlusEditor;
using Zallevia.TORNETOR.PlugInBase.Drives.UI;
using Zallevia.TORNETOR.PlugInBase.Drives.UI.MessageBox;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.SupportingControls;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.RMS_Types;
using static Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Panels.Controller.Interface.IO
{
	public class DigitalInputsCamPanel : CmmpAsMainPage
	{
        private System.ComponentModel.IContainer components;
        private Zallevia.EditorSDK.Forms.GroupBox gBActivateCam;
        private Zallevia.EditorSDK.Forms.Grid.SDataGrid sDGCamNumbers;

        /// <summary>
        /// Bound through MappingName "Mapping", the same member that UpdateGrid resets to
        /// NotAssigned for unusable cams.
        /// </summary>
        private Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle cbsDigitalInput;
		#region Construction & Destruction

		/// <summary>
		/// Default constructor
		/// </summary>
		public DigitalInputsCamPanel()
		{
			InitializeComponent();
		}

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#endregion

		#region Component Initialization

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.gBActivateCam = new Zallevia.EditorSDK.Forms.GroupBox(this.components);
            this.sDGCamNumbers = new Zallevia.EditorSDK.Forms.Grid.SDataGrid();
            this.cbsDigitalInput = new Zallevia.EditorSDK.Forms.Grid.ComboBoxColumnStyle();
            this.gBActivateCam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sDGCamNumbers)).BeginInit();
            this.SuspendLayout();
            // 
            // gBActivateCam
            // 
            this.gBActivateCam.ComponentsEnabled = true;
            this.gBActivateCam.Controls.Add(this.sDGCamNumbers);
            this.gBActivateCam.Location = new System.Drawing.Point(8, 8);
            this.gBActivateCam.Name = "gBActivateCam";
            this.gBActivateCam.Size = new System.Drawing.Size(312, 372);
            this.gBActivateCam.TabIndex = 0;
            this.gBActivateCam.TabStop = false;
            this.gBActivateCam.Text = "gBActivateCam";
            // 
            // sDGCamNumbers
            // 
            this.sDGCamNumbers.ColumnStyles.AddRange(new Zallevia.EditorSDK.Forms.Grid.ColumnStyle[] {
            this.cbsDigitalInput});
            this.sDGCamNumbers.ContextMenuStyle = SourceGrid2.ContextMenuStyle.None;
            this.sDGCamNumbers.GridToolTipActive = true;
            this.sDGCamNumbers.Location = new System.Drawing.Point(8, 24);
            this.sDGCamNumbers.Name = "sDGCamNumbers";
            this.sDGCamNumbers.RowHeaderColumn.DataStyle.ToolTipText = null;
            this.sDGCamNumbers.RowHeaderColumn.HeaderStyle.ToolTipText = null;
            this.sDGCamNumbers.RowHeaderColumn.Width = 40;
            this.sDGCamNumbers.Size = new System.Drawing.Size(286, 340);
            this.sDGCamNumbers.SmallImageList = null;
            this.sDGCamNumbers.SpecialKeys = SourceGrid2.GridSpecialKeys.Default;
            this.sDGCamNumbers.TabIndex = 0;
            // 
            // cbsDigitalInput
            // 
            this.cbsDigitalInput.Caption = "DigitalInput";
            this.cbsDigitalInput.DataStyle.Mode = Zallevia.EditorSDK.Forms.Grid.ComboBoxCellStyle.Behavior.Edit;
            this.cbsDigitalInput.DataStyle.ToolTipText = null;
            this.cbsDigitalInput.HeaderStyle.ToolTipText = null;
            this.cbsDigitalInput.MappingName = "Mapping";
            this.cbsDigitalInput.Translate = true;
            this.cbsDigitalInput.Width = 246;
            // 
            // DigitalInputsCamPanel
            // 
            this.Controls.Add(this.gBActivateCam);
            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "DigitalInputsCamPanel";
            this.Size = new System.Drawing.Size(794, 887);
            this.gBActivateCam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sDGCamNumbers)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Support methods

        /// <summary>
        /// Row 0 is the header, so grid row n pairs with CamSelector[n - 1]; for example, row 3
        /// edits CamSelector[2].
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Add Combo Box 
            for (int iRowName = 1; iRowName < sDGCamNumbers.RowsCount; iRowName++)
            {
                // Create a DModel combo box and associate to the cell
                DigitalInputsDModelComboBox xMDBox = new DigitalInputsDModelComboBox(typeof(System.Int32));
                // Each row gets its own filter, built from the full name of its own selector
                // entry, so each cell's editor is filtered per entry.
                xMDBox.ComboBoxFilter = new DigitalInputsFilter(Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[iRowName - 1].GetVar().FullName);
                // Column 0 shows the one-based row number.
                sDGCamNumbers[iRowName, 0].Value = iRowName;
                sDGCamNumbers[iRowName, 1].DataModel = xMDBox;
                sDGCamNumbers[iRowName, 1].VisualModel = new VModelComboBox();
            
                // Every committed edit re-runs the duplicate check over all entries, not just the
                // edited one.
                sDGCamNumbers[iRowName,1].DataModel.Validated += new CellEventHandler(DataModel_Validated);
            }

            // Runs once here so the IsValid flags match the loaded data before any edit.
            ValidateCamSelections();
        } 
        protected override void CleanupSP()
        {
            for (int i = 1; i < sDGCamNumbers.RowsCount; i++)
            {
                // Removing a newly created delegate works because delegates compare equal by
                // target and method, so this unhooks the handler added in InitSP.
                sDGCamNumbers[i, 1].DataModel.Validated -= new CellEventHandler(DataModel_Validated);
            }
            base.CleanupSP();
        }

        protected override void SetupDataBinding()
        {

            sDGCamNumbers.DataSource = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector.GetVar().FullName;
        }

        protected override void SetupTranslations()
        {
            gBActivateCam.TranslationKey = Translations.CamActivateList.ID;
            // Row Headers
            cbsDigitalInput.Caption = Translations.IOConfigurationDigitalInputsDigitalInputColumn.ID;
            sDGCamNumbers.RowHeaderColumn.Caption = Translations.ControllerMessagesNumber.ID;
        }
        protected override void SetupHelp()
        {
            this.HelpInfo.HelpFile = this.GetType().Name;
            sDGCamNumbers.HelpInfo.Bookmark = "sDGCamNumbers";
        }
        public override void OnSelection()
        {
            base.OnSelection();
            UpdateGrid();
        }
        #endregion
        #region Properties

        /// <summary>
        /// A new adapter is built on each read, with one "Bit i" unit per selector entry bound to
        /// that entry's Mapping variable.
        /// </summary>
        public override CommunicationAdapter CommunicationAdapter
        {
            get {
                // sync units
                ArrayList synchronisationUnits = new ArrayList();
                CMMPASVarsT.CmmpAsT.ControllerT.IOConfigurationT.DigitalInputsT.CamSelectorT vars = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector.GetVar();
                for (int i = 0; i < vars.Count; i++)
                {
                    synchronisationUnits.Add(
                        new SynchronisationUnit("Bit " + i, Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[i].Mapping.FullName, "")
                        );
                }

                return new CommunicationAdapter(Translations.TreeViewDigitalInputs.ID,
                    new[] { "UploadPageDigitalInputsCommon" },
                    new[] { "DownloadPageDigitalInputsCommon" },
                    (SynchronisationUnit[]) synchronisationUnits.ToArray(typeof(SynchronisationUnit))
                    );
            }
        }
        #endregion

        #region IValidation Members

        /// <summary>
        /// Reflects the IsValid flags written by ValidateCamSelections.
        /// </summary>
        public override bool IsValid()
        {
            return Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector.GetVar().Valid;
        }

        #endregion

        private void DataModel_Validated(object sender, CellEventArgs e)
        {
            ValidateCamSelections();
        }

        //color update based on valid courses
        private void UpdateGrid()
        {
            // Stays 1 when no cam has a valid course, so row 1 is selected then. It is overwritten
            // by a valid row index while it still equals 1; for example, with valid rows 3 and 5,
            // row 3 is selected.
            int rowPostoSelect = 1;
            var camVar = Params.CamMotionPlanData.CamTable.CamList.GetVar();
            
            // change enabel grid column for available cam
            for (int i = 1; i < camVar.Count + 1; i++)
            {
                // Grid row i shows cam i - 1, so the grid needs at least CamList count + 1 rows.
                if (Params.CamMotionPlanData.CamTable.CamList[i - 1].ValidCourse.Value == (int)ValidCourseEnum.Course)
                {
                    sDGCamNumbers[i, 1].VisualModel.BackColor = SystemColors.Window;
                    sDGCamNumbers[i, 1].VisualModel.ForeColor = SystemColors.WindowText;

                    // Loops until no Unselectable entry is left, in case the behavior was added
                    // more than once.
                    while (sDGCamNumbers[i, 1].Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default))
                    {
                        sDGCamNumbers[i, 1].Behaviors.Remove(SourceGrid2.BehaviorModels.Unselectable.Default);
                    }
                    if (rowPostoSelect == 1)
                    {
                        rowPostoSelect = i;
                    }
                }
                else
                {
                    sDGCamNumbers[i, 1].VisualModel.BackColor = Color.FromArgb(235, 235, 235);
                    sDGCamNumbers[i, 1].VisualModel.ForeColor = sDGCamNumbers[i, 1].VisualModel.BackColor;

                    while (!sDGCamNumbers[i, 1].Behaviors.Contains(SourceGrid2.BehaviorModels.Unselectable.Default))
                    {
                        sDGCamNumbers[i, 1].Behaviors.Add(SourceGrid2.BehaviorModels.Unselectable.Default);
                    }
                    // A cam without a valid course cannot keep an input, so leaving the page in
                    // this state clears its assignment.
                    Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[i - 1].Mapping.Value = DigitalInputsEnum.NotAssigned;
                }
            }

            sDGCamNumbers.SelectAndFocusRow(rowPostoSelect);
        }

        private void ValidateCamSelections()
        {
            // Marks each assigned entry invalid if any other entry has the same input, and valid
            // otherwise. For example, with inputs A, A and NotAssigned, entries 0 and 1 become
            // invalid and entry 2 becomes valid.
            for (int varIndex = 0; varIndex < Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector.GetCount(); ++varIndex)
            {
                ITypeBitPositionCAMT dataVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[varIndex].GetVar();

                // NotAssigned never counts as a duplicate, so any number of entries can be
                // unassigned.
                if (dataVar.Mapping.Value == DigitalInputsEnum.NotAssigned)
                {
                    // always align valid flag...
                    dataVar.IsValid.Value = true;
                    dataVar.GetVar().Validate();

                    continue;
                }

                // default...
                for (int compIndex = 0; compIndex < Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector.GetCount(); ++compIndex)
                {
                    if (compIndex == varIndex)
                        continue;

                    ITypeBitPositionCAMT compVar = Params.CmmpAs.Controller.IOConfiguration.DigitalInputs.CamSelector[compIndex];

                    // dataVar is assigned at this point, so an unassigned compVar can never match
                    // it.
                    if (dataVar.Mapping.Value == compVar.Mapping.Value)
                    {
                        // found..
                        dataVar.IsValid.Value = false;
                        dataVar.GetVar().Validate();

                        break;
                    }

                    // valid...
                    dataVar.IsValid.Value = true;
                    // Written after each non-matching comparison, so the final value is true only
                    // when the loop ends without a match. With a single entry, the inner loop only
                    // skips itself and the flag is not written.
                    dataVar.GetVar().Validate();
                }
            }
        }

	}

    /// <summary>
    /// Adds a DigitalInputsFilter to the grid combo box data model so that the editor combo box
    /// shows filtered choices.
    /// </summary>
    public class DigitalInputsDModelComboBox : DModelComboBox
    {
        #region fields

        private DigitalInputsFilter _comboBoxFilter;
        #endregion
        #region constructors

        public DigitalInputsDModelComboBox(Type type) : base(type) { }
        #endregion
        #region propertiess

        public DigitalInputsFilter ComboBoxFilter
        {
            get { return _comboBoxFilter; }
            set { _comboBoxFilter = value; }
        }
        #endregion
        #region public methods

        /// <summary>
        /// The filter is set on the editor only when one was given; otherwise the base editor is
        /// returned unchanged.
        /// </summary>
        public override Zallevia.EditorSDK.Forms.ComboBox GetEditorComboBox(SourceGrid2.GridSubPanel p_GridSubPanel)
        {
            Zallevia.EditorSDK.Forms.ComboBox comboBox = base.GetEditorComboBox(p_GridSubPanel);
            if (_comboBoxFilter != null)
            {
                comboBox.ComboBoxFilter = _comboBoxFilter;
            }
            return comboBox;
        }
        /// <summary>
        /// EnableEdit is forced to true after the base start-edit logic has run.
        /// </summary>
        public override void InternalStartEdit(SourceGrid2.Cells.ICellVirtual p_Cell, SourceGrid2.Position p_Position, object p_StartEditValue)
        {
            base.InternalStartEdit(p_Cell, p_Position, p_StartEditValue);
            base.EnableEdit = true;
        }
        #endregion
    }
}
