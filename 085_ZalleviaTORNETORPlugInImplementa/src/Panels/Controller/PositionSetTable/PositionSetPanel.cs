using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Zallevia.Common;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Forms.Grid;
using Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.Controller.PositionSetTable
{
    /// <summary>
    /// Position table panel class for CMMS(T).
    /// </summary>
    public class PositionSetPanel : TabableAxisPage
    {
        #region Container

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Destruct resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //-----------------------------------------------------------------
            try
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
            //-----------------------------------------------------------------
            catch (Exception)
            {
                // The exception is rethrown with its original stack trace.
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionSetPanel"/> class.
        /// </summary>
        public PositionSetPanel() : base()
        {
            //-----------------------------------------------------------------
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PositionSetPanel"/> class.
        /// </summary>
        /// <param name="configuration">The configurations of the editor.</param>
        public PositionSetPanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            //-----------------------------------------------------------------
            InitializeComponent();
        }

        #region Overrides

        /// <summary>
        /// Returns the number of position set values that need to be considered when control file is generated.
        /// </summary>
        /// <returns>Number of positions.</returns>
        public override CopyPasteVariable[] GetCopyVariables()
        {
            //-----------------------------------------------------------------
            CMMXBaseVarsT.ITypePositionListT varsPosition = Params.Cmmx.Axis.Controller.PositionTable.PositionList;

            CopyPasteVariable[] baseVariables = base.GetCopyVariables();
            // The array is sized for the base entries plus one display-enable entry per position.
            CopyPasteVariable[] variables = new CopyPasteVariable[baseVariables.Length + varsPosition.GetCount()];

            baseVariables.CopyTo(variables, 0);

            for (int i = 0; i < varsPosition.GetCount(); i++)
            {
                // The display-enable entries go after all base entries, in position order. For
                // example, with 5 base entries and 3 positions they fill slots 5, 6 and 7.
                variables[i + baseVariables.Length] =
                    new CopyPasteVariable(Params.Cmmx.Axis.Controller.PositionTable.PositionList[i].DisplayEnable.FullName,
                                          Params.Cmmx.Axis.Controller.PositionTable.PositionList[i].DisplayEnable.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }

            return variables;
        }

        /// <summary>
        /// Paste the variables with the help of the copy and paste functionality
        /// </summary>
        /// <param name="pastedVariables">variables to paste</param>
        public override void PasteVariables(CopyPasteVariable[] pastedVariables)
        {
            //-----------------------------------------------------------------
            base.PasteVariables(pastedVariables);

            CMMXBaseVarsT.ITypePositionListT varsPosition = Params.Cmmx.Axis.Controller.PositionTable.PositionList;

            // The loop runs over the current position count, not over the pasted array. If the
            // pasted array holds fewer entries than there are positions, the index goes negative
            // and throws.
            for (int i = 0; i < varsPosition.GetCount(); i++)
            {
                // Entries are read from the end, so this only works when the display-enable
                // entries are the last ones in the array, as GetCopyVariables appends them.
                // Position i is matched to the entry at Length - 1 - i, which is the reverse of
                // the order they were written in.
                CopyPasteVariable pastedVariable = pastedVariables[pastedVariables.Length - 1 - i];
                // Each value is written through the global variable named in the pasted entry. The
                // position index is not used for the lookup.
                ServiceProvider.GlobalVariables[pastedVariable.VariableName].Value = pastedVariable.VariableValue;
            }
        }

        /// <summary>
        /// Initialize all service providers relevant stuff.
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();

	        // Register to CurrentLanguageIndex variable.
	        Params.System.CurrentLanguageIndex.ValueChanged +=
				new EventHandler(CurrentLanguageIndex_ValueChanged);

            // register to monitoring value change callback
            Params.Cmmx.Decimals.GetVar().ValueChanged += 
                new EventHandler(Decimals_ValueChanged);

            // create and configurate all necessary tabs containers and tab pages            
            AddTabPage(Translations.ControllerPositionSetTablePositionList.ID, typeof(PositionListPanel), PageConfiguration);
            // The tab pages are added in this order: position list first, then profile list.
            AddTabPage(Translations.ControllerPositionSetTableProfileList.ID, typeof(ProfileListPanel), PageConfiguration);
            
            // activate online help
            HelpInfo.HelpFile = "PositionListPanel";
        }

        /// <summary>
        /// Cleanup all service providers relevant stuff.
        /// </summary>
        protected override void CleanupSP()
        {
	        // Deregister to CurrentLanguageIndex variable.
	        Params.System.CurrentLanguageIndex.ValueChanged -=
				new EventHandler(CurrentLanguageIndex_ValueChanged);

            // deregister the monitoring change callback
            Params.Cmmx.Decimals.GetVar().ValueChanged -= 
                new EventHandler(Decimals_ValueChanged);
            
            // The handlers are detached before the base cleanup runs. This mirrors InitSP, where
            // the base setup runs before they are attached.
            base.CleanupSP();
        }

        #endregion

        #region CallBack

        private void CurrentLanguageIndex_ValueChanged(object sender, EventArgs eventArgs)
        {
            // The panel is redrawn so the text appears in the newly chosen language.
            Refresh();
        }

        private void Decimals_ValueChanged(object sender, EventArgs e)
        {
            // The panel is redrawn so the values show the new number of decimals.
            Refresh();
        }

        #endregion

		#region InitializeComponent

		/// <summary>
		/// Initializes the components of the panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.SuspendLayout();

            this.HelpInfo.Bookmark = "";
            this.HelpInfo.HelpFile = null;
            this.Name = "PositionSetPanel";
			//
            // PositionSetPanel
			//
			this.Size = new System.Drawing.Size(846, 627);
            this.ResumeLayout(false);

        }

        #endregion
    } // class
} // namespace
