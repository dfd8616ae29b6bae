/*
 * Base for the plug-in's user controls, giving derived controls typed access to the global
 * variable set and the translation table of their service provider. Both accessors cast on every
 * read and return null until a service provider is assigned, so derived code must check for it or
 * wait for it.
 */
using System;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK.Data;
using Zallevia.EditorSDK.Forms.Trace;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    public class CMAXBaseUserControl : Zallevia.EditorSDK.Forms.UserControl
    {
        #region --> Constructors & destructor

        public CMAXBaseUserControl()
        {
            InitializeComponent();
        }
       
        #endregion

        #region -->  Helpers

        /// <summary>
        /// Getter for variables
        /// </summary>
        protected ICMAXVarsT Params
        {
            // The cast assumes GlobalVariables is an ICMAXVarsT. Any other object raises
            // InvalidCastException instead of yielding null.
            get { return (ServiceProvider == null) ? null : (ICMAXVarsT)ServiceProvider.GlobalVariables; }
        }

        /// <summary>
        /// Getter for services
        /// </summary>
        protected CMAXTranslationTable Translations
        {
            get { return (ServiceProvider == null) ? null : (CMAXTranslationTable)ServiceProvider.TransTable; }
        }

        #endregion

        #region --> IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region --> Component Designer generated code
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
