using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInBase.Drives.Exceptions;
using Zallevia.TORNETOR.PlugInBase.Drives.Password;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase.Util
{
    internal class CmmoBasePasswordAlgorithm : IPassword
    {
        private const String CONST_PLUGIN_EMPTY_PASSWORD = "";
        /// <summary>
        /// ApplyNewPassword and ChangePassword compare the untrimmed new password with this exact
        /// string. On a match they remove protection instead of writing a password.
        /// </summary>
        private const String CONST_PLUGIN_DEFAULT_PASSWORD = "0000000000000000";

        public CmmoBasePasswordAlgorithm(IEditorServiceProvider serviceProvider)
        {
            this.serviceProvider = serviceProvider;
            this.Params.Drives.Plugin.Configuration.UsesStandardPassword.Value = false;
        }

        protected IEditorServiceProvider ServiceProvider
        {
            get { return serviceProvider; }
        }

        protected ICMMOBaseVarsT Params
        {
            get { return (ICMMOBaseVarsT)ServiceProvider.GlobalVariables; }
        }

        public bool IsPasswordProtected()
        {
            ServiceProvider.SendCommand(CmmoBaseCommands.CheckPasswordProtection, CommandEventArgs.Empty);
            // Reports protection only while the connection status is Active. Without an active
            // connection this returns false, even if PasswordProtected is set.
            return PasswordProtected && Params.CmmoBase.Device.ConnectionInformation.ConnectionStatus.Value == CMMOBaseVarsT.ConnectionStatusEnum.Active;
        }

        public bool VerifyPassword(String passwordToCheck)
        {
            // First tries the text as master password. If the device is still protected
            // afterwards, tries it as TORNETOR password, and success means TORNETORPassword still holds the
            // entered text. A null argument throws NullReferenceException on Trim.
            MasterPassword = passwordToCheck.Trim();
            ServiceProvider.SendCommand(CmmoBaseCommands.ResetTORNETORPassword, CommandEventArgs.Empty);

            if (IsPasswordProtected())
            {
                MasterPassword = CONST_PLUGIN_EMPTY_PASSWORD;
                TORNETORPassword = passwordToCheck.Trim();
                ServiceProvider.SendCommand(CmmoBaseCommands.CheckTORNETORPassword, CommandEventArgs.Empty);
                return (TORNETORPassword == passwordToCheck.Trim());
            }
            // After the reset the device is not protected. The result is true when MasterPassword
            // still equals the trimmed input.
            return MasterPassword == passwordToCheck.Trim();
        }

        public void ClearPassword()
        {
            TORNETORPassword = CONST_PLUGIN_EMPTY_PASSWORD;
            ServiceProvider.SendCommand(CmmoBaseCommands.CheckTORNETORPassword, CommandEventArgs.Empty);
        }

        public bool ApplyNewPassword(String newPassword)
        {
            if (IsPasswordProtected())
            {
                // Only a device without active protection accepts a first password. In every other
                // case PasswordException is thrown before anything is written.
                throw new PasswordException("Device already password protected!");
            }

            if (newPassword == CONST_PLUGIN_DEFAULT_PASSWORD)
            {
                DeactivatePassword();
                return true;
            }
            // Writes the TORNETOR password first, then sends ResetTORNETORPassword with the same text as
            // master password. The result is true only if the device reports protection
            // afterwards, and in that case MasterPassword is set back to empty.
            SetPassword(newPassword.Trim());
            MasterPassword = newPassword.Trim();
            ServiceProvider.SendCommand(CmmoBaseCommands.ResetTORNETORPassword, CommandEventArgs.Empty);
            var ret = IsPasswordProtected();
            if(ret)
            {
                MasterPassword = CONST_PLUGIN_EMPTY_PASSWORD;
            }
            return ret;
        }

        public bool ChangePassword(String oldPassword, String newPassword)
        {
            if (VerifyPassword(oldPassword.Trim()))
            {
                MasterPassword = newPassword.Trim();
                ServiceProvider.SendCommand(CmmoBaseCommands.ResetTORNETORPassword, CommandEventArgs.Empty);

                if (IsPasswordProtected())
                {
                    MasterPassword = CONST_PLUGIN_EMPTY_PASSWORD;

                    // Compares the untrimmed newPassword, so the default string padded with spaces
                    // is written as an ordinary password.
                    if (newPassword == CONST_PLUGIN_DEFAULT_PASSWORD)
                    {
                        return DeactivatePassword();
                    }
                    return SetPassword(newPassword.Trim());
                }
                    // If the device is not protected after the reset, this returns true without
                    // writing anything.
                    return true;
            }
            return false;
        }

        private String TORNETORPassword
        {
            get { return Params.Drives.Plugin.Data.TORNETORPassword.Value; }
            set { Params.Drives.Plugin.Data.TORNETORPassword.Value = value; }
        }

        private String MasterPassword
        {
            get { return Params.Drives.Plugin.Data.MasterPassword.Value; }
            set { Params.Drives.Plugin.Data.MasterPassword.Value = value; }
        }

        private Boolean PasswordProtected
        {
            get { return Params.CmmoBase.Device.Status.PasswordProtected.Value; }
        }

        protected virtual Boolean SetPassword(String newPassword)
        {
            TORNETORPassword = newPassword.Trim();
            ServiceProvider.SendCommand(CmmoBaseCommands.WriteTORNETORPassword, CommandEventArgs.Empty);
            // Success means TORNETORPassword still equals the trimmed value after WriteTORNETORPassword. Any
            // other value there counts as a failed write.
            if (TORNETORPassword != newPassword.Trim())
            {
                return false;
            }
            return true;
        }

        protected virtual Boolean DeactivatePassword()
        {
            // Writes an empty TORNETOR password. Success is judged by IsPasswordProtected afterwards,
            // not by SetPassword's return value.
            SetPassword(CONST_PLUGIN_EMPTY_PASSWORD);

            if (!IsPasswordProtected())
            {
                return true;
            }
            return false;
        }

        private readonly IEditorServiceProvider serviceProvider;
    }
}
