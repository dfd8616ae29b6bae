using System;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.EditorSDK.Forms;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using System.Windows.Forms;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls
{
    /// <summary>
    /// Value panel
    /// </summary>
    public class OnlineValuePanel : ValuePanel
    {
        //---------------------------------------------------------------------------
        #region Private variables
        // Private range variables
        private string m_valueVar;
        #endregion

        //---------------------------------------------------------------------------
        #region Properties

        /// <summary>
        /// Get and set the variable to bind with
        /// </summary>
        public string ValueVar
        {
            get { return m_valueVar; }
            set
            {
                // The name is kept here and handed to the base binding only while the drive is
                // online. Setting it rebinds at once.
                m_valueVar = value;
                UpdateVariableBinding();
            }
        }

        /// <summary>
        /// Returns the global variables that places the IDs of the device variables
        /// </summary>
        protected ICMAXVarsT Params
        {
            // This throws InvalidCastException if the provider's global variables are not
            // ICMAXVarsT. It also needs a non-null ServiceProvider.
            get { return (ICMAXVarsT)ServiceProvider.GlobalVariables; }
        }

        #endregion
        //---------------------------------------------------------------------------


        #region IEditorService Members
        protected override void InitSP()
        {
            base.InitSP();

            // The handler is subscribed after base initialisation, and the binding is then brought
            // into line with the current online state.
            Params.Drives.Device.Status.Online.ValueChanged += Online_ValueChanged;
            UpdateVariableBinding();
        }

        protected override void CleanupSP()
        {
            // The handler is unsubscribed before base cleanup, while Params can still reach the
            // provider's variables.
            Params.Drives.Device.Status.Online.ValueChanged -= Online_ValueChanged;
            
            base.CleanupSP();
        }

        #endregion

        /// <summary>
        /// Handles the binding to the variable that represents the value
        /// </summary>
        private void UpdateVariableBinding()
        {
            // Only handler variable bindings when the service provider is defined
            if (this.ServiceProvider != null)
            {
                // Is the drive online?
                if (Params.Drives.Device.Status.Online.Value == true)
                {
                    // Online: bind the base panel to the stored variable name.
                    base.ValueVar = this.ValueVar;
                }
                // Drive is offline
                else
                {
                    // If variable binding is active, update the value label so that it shows "off" state.
                    if (!(base.ValueVar == null))
                    {
                        // The text is cleared only when a binding was active, so repeated offline
                        // events leave the panel alone.
                        base.ValueVar = null;
                        // Perform cross-thread invoke if needed to ensure the UI update occurs in the right thread
                        if (!this.IsHandleCreated && Application.MessageLoop)
                        {
                            // On a thread with a message loop, reading Handle forces the window handle to be created, so the
                            // BeginInvoke below can normally be used.
                            IntPtr handle = this.Handle;
                        }
                        if (this.IsHandleCreated)
                        {
                            // The online event may come from another thread, so the clear is
                            // queued onto the UI thread.
                            this.BeginInvoke(new MethodInvoker(this.ResetValueText));
                        }
                        else
                        {
                            // Without a handle the text is cleared directly on the current thread.
                            this.ResetValueText();
                        }


                    }
                }
            }
        }


        /// <summary>
        /// Reset the text of the label showing the value
        /// </summary>
        private void ResetValueText()
        {
                this.ValueText = "";
        }

        /// <summary>
        /// Event handler that handles changes in the online status variable
        /// </summary>
        private void Online_ValueChanged(object sender, EventArgs e)
        {
            // Every change of the online flag rebinds or blanks the panel.
            UpdateVariableBinding();
        }
    }
}
