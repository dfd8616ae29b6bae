namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes
{
    public class CMAXPasswordAlgorithm : Zallevia.TORNETOR.PlugInBase.Drives.Password.IPassword
    {
        #region Members

        private const int NO_PASSWORD_PROTECTION = 0;
        private const int PASSWORD_PROTECTION_UNLOCKED = 1;

        private bool passwordProtectionEnabled;
        private Zallevia.EditorSDK.IEditorServiceProvider serviceProvider;

        #endregion Members

        public CMAXPasswordAlgorithm(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
        }

        protected Zallevia.EditorSDK.IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
        }

        protected ICMAXVarsT Params
        {
            get
            {
                return (ICMAXVarsT)this.serviceProvider.GlobalVariables;
            }
        }

        /// <summary>
        /// Gets/sets the TORNETOR password.
        /// </summary>
        /// <value>The password to check.</value>
        private string TORNETORPassword
        {
            get
            {
                return Params.Password.TORNETORPassword.Value;
            }
            set
            {
                this.Params.Password.TORNETORPassword.Value = value;
            }
        }

        /// <summary>
        /// Checks for a protected Device.
        /// </summary>
        /// <returns>True if the device is password protected and the stored password does not unlock it; false otherwise.</returns>
        public bool IsPasswordProtected()
        {
            int status = ReadPasswordStatus();

            switch (status)
            {
                case NO_PASSWORD_PROTECTION:
                    passwordProtectionEnabled = false;
                    break;
                default:
                    passwordProtectionEnabled = !VerifyPassword(this.TORNETORPassword);
                    break;
            }

            return passwordProtectionEnabled;
        }

        /// <summary>
        /// Verifies the password.
        /// </summary>
        /// <param name="passwordToCheck">This string contains the password which should be checked for validity.</param>
        /// <returns>True if passwordToCheck is the password for the device; false otherwise.</returns>
        public bool VerifyPassword(string passwordToCheck)
        {
            this.TORNETORPassword = passwordToCheck;

            ServiceProvider.SendCommand("WriteUserPasswordCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            int status = this.ReadPasswordStatus();
            return status == PASSWORD_PROTECTION_UNLOCKED;
        }

        /// <summary>
        /// Applies the new password.
        /// </summary>
        /// <param name="newPassword">New password.</param>
        /// <returns>True if successful; false otherwise.</returns>
        public bool ApplyNewPassword(string newPassword)
        {
            // if device is currently password protected -> throw exception
            if (this.IsPasswordProtected())
            {
                throw new Zallevia.TORNETOR.PlugInBase.Drives.Exceptions.PasswordException("Device already password protected!");
            }

            return SetPassword(newPassword);
        }

        /// <summary>
        /// Changes the password.
        /// </summary>
        /// <param name="oldPassword">The old password.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>True if successful; false otherwise.</returns>
        public bool ChangePassword(string oldPassword, string newPassword)
        {
            if (VerifyPassword(oldPassword))
            {
                return SetPassword(newPassword);
            }

            return false;
        }

        /// <summary>
        /// Reads the password status.
        /// </summary>
        /// <returns>The password status.</returns>
        protected int ReadPasswordStatus()
        {
            this.ServiceProvider.SendCommand("ReadPasswordStatusCommand", Zallevia.EditorSDK.CommandEventArgs.Empty);
            return this.Params.Password.Status.Value;
        }

        /// <summary>
        /// Sets the password.
        /// </summary>
        /// <param name="newPassword">New password.</param>
        /// <returns>True if successful; false otherwise.</returns>
        protected virtual bool SetPassword(string newPassword)
        {
            string oldPassword = this.TORNETORPassword;
            this.TORNETORPassword = newPassword;

            var eventArgs = Zallevia.EditorSDK.CommandEventArgs.Empty;
            this.ServiceProvider.SendCommand("SetUserPasswordCommand", eventArgs);

            if (!(bool)eventArgs.ReturnValue)
            {
                this.TORNETORPassword = oldPassword;
                return false;
            }

            // An empty password is treated as removing protection, so success means the status
            // reads 0. For any other password, success means the status reads nonzero.
            if (newPassword.Length <= 0)
            {
                return ReadPasswordStatus() == NO_PASSWORD_PROTECTION;
            }

            return ReadPasswordStatus() != NO_PASSWORD_PROTECTION;
        }
    }
}
