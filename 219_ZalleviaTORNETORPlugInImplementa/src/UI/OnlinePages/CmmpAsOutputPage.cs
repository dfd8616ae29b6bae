using System;
using System.Windows.Forms;
using System.ComponentModel;

using Zallevia.Common.Parameter;
using Zallevia.Common.Translation;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.UiHelpers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.UI.OnlinePages
{
    /// <summary>
    /// basisklasse fuer parameterseiten
    /// </summary>
    public class CmmpAsOutputPage : Zallevia.EditorSDK.Forms.UserControl
    {
        /// <summary>
        /// Container for parameters
        /// </summary>
        protected ICMMPASVarsT Params { get { return (ICMMPASVarsT)(object)ServiceProvider.GlobalVariables; } }

        #region IDisposable Member

        /// <summary>
        /// Holds the designer-created components; stays null until InitializeComponent runs, so
        /// Dispose checks for null first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base is always disposed, whether or not disposing is true.
            base.Dispose(disposing);
        }
        #endregion

        #region initialize component

        /// <summary>
        /// quasiverboten
        /// </summary>
        protected CmmpAsOutputPage()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }


        /// <summary>
        /// Initialisiert Pagedaten
        /// </summary>
        protected override void InitSP()
        {
            // Help is set up before the base initialisation, while data binding, unit types and
            // translations follow it, so overrides of those three can rely on the base being
            // initialised.
            this.SetupHelp();
            base.InitSP();
            this.SetupDataBinding();
            this.SetupUnitTypes();
            this.SetupTranslations();
        }

        /// <summary>
        /// Help setup.
        /// </summary>
        protected virtual void SetupHelp()
        {
        }

        /// <summary>
        /// Databinding: link a control with a variable.
        /// </summary>
        protected virtual void SetupDataBinding()
        {
        }

        /// <summary>
        /// Setup unit types.
        /// </summary>
        protected virtual void SetupUnitTypes()
        {
        }

        /// <summary>
        /// Setup translations.
        /// </summary>
        protected virtual void SetupTranslations()
        {
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        }
        #endregion
    }
}
