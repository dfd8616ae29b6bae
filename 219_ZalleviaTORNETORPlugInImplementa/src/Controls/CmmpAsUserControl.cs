/*
 * Serves as a base control that gives typed access to the service provider's global parameters and
 * translation table. It runs derived setup hooks in a fixed order when the service provider is
 * set: help before the base initialisation, then data binding, unit types and translations after
 * it.
 */
using System.ComponentModel;
using Zallevia.EditorSDK.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls
{
    /// <summary>
    /// Base UserControl for all UserControls of this plug-in
    /// </summary>
    public class CmmpAsUserControl : UserControl
    {
        #region Member variables

        private CMMPASTranslationTable translationTable;

        #endregion
        #region Constructor/Destructor

        public CmmpAsUserControl()
        {
            InitializeComponent();
        }

        #endregion

        #region ServiceProvider wrapping

        /// <summary>
        /// Both properties cast on every access and throw InvalidCastException if the provider
        /// holds other types.
        /// </summary>
        protected ICMMPASVarsT Params { get { return (ICMMPASVarsT)ServiceProvider.GlobalVariables; } }
        protected CMMPASTranslationTable Translations { get { return (CMMPASTranslationTable)ServiceProvider.TransTable; } }

        #endregion

        #region Setup steps

        /// <summary>Runs the setup steps of a derived control when the service provider is set.</summary>
        protected override void InitSP()
        {
            // Help setup runs before base.InitSP, while the other three hooks run after it, in
            // this order. Translations come last, after data binding and unit types are in place.
            SetupHelp();
            base.InitSP();

            SetupDataBinding();
            SetupUnitTypes();
            SetupTranslations();
        }

        /// <summary>
        /// The hooks are empty virtual methods, so derived controls override only the steps they
        /// need.
        /// </summary>
        protected virtual void SetupHelp() { }
        protected virtual void SetupDataBinding() { }
        protected virtual void SetupUnitTypes() { }
        protected virtual void SetupTranslations() { }

        #endregion

        #region overrides/eventHandler

        /// <summary>
        /// Disposes the designer component container along with the control when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion

    }
}
