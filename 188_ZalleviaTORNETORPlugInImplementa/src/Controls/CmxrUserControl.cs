namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.Controls
{
    using Classes;

    /// <summary>
    /// This is the base class for all controls that use variables from CoDeSys. <br/>
    /// The variables are accessed when the service provider is initialized and released when it is cleaned up.
    /// </summary>
    public class CmxrUserControl : EditorSDK.Forms.UserControl
    {
        /// <summary>
        /// The CoDeSys variable structure for CMXR-C2
        /// </summary>
        private ICMXRC2VarsT myparams;

        #region properties

        /// <summary>
        /// Property Params
        /// </summary>
        protected ICMXRC2VarsT Params
        {
            get { return this.myparams; }
            private set { this.myparams = value; }
        }
        #endregion

        #region overrides

        /// <summary>
        /// Accesses the synchronized CoDeSys variables 
        /// </summary>
        protected override void InitSP()
        {
            base.InitSP();
            // Params becomes available only after InitSP; before that, and after CleanupSP, it is
            // null.
            Params = VariableAccess.GetVariables(this.ServiceProvider);
        }

        /// <summary>
        /// Terminates access to CoDeSys variables
        /// </summary>
        protected override void CleanupSP()
        {
            // Params is cleared before base cleanup, so subclasses stop using the variables before
            // the service provider is torn down.
            Params = null;
            base.CleanupSP();
        }

        #endregion
        #region properties

        /// <summary>
        /// The service provider's translation table is cast to the CMXR-C2 type; this requires an
        /// initialized service provider.
        /// </summary>
        protected CMXRC2TranslationTable Translations
        {
            get { return (CMXRC2TranslationTable)this.ServiceProvider.TransTable; }
        }
        #endregion
    }
}
