/*
 * Drives a firmware update for a controller and adds a safety workflow for controllers whose
 * safety type is AdvancedSafety. The base handler calls ControlExecuteFirmwareUpdate with a
 * delegate that performs the actual update, and the notification overrides supply the translated
 * user messages. When the controller is AdvancedSafety, the update runs only after four checks
 * pass in a fixed order: login, exclusive write access, brake and power-stage preconditions, and
 * confirmation of any active safety functions. After a failed update the user can retry, but only
 * while the firmware is still judged compatible.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.ToolSuite.SDK.Workflows;
using System;
using Zallevia.Firmware.Adapter.Reader;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP
{
    /// <summary>
    /// Adds the safety steps and retry dialogs to the base update flow; the message texts come from
    /// translation keys.
    /// </summary>
    public class AdvancedSafetyFirmwareHandler : FirmwareHandler
    {

        /// <summary>
        /// Leaves _device unset, so this instance cannot be used on the AdvancedSafety path, which
        /// reads _device in TryLoginAsSafetyEngineer.
        /// </summary>
        public AdvancedSafetyFirmwareHandler(string firmwareFileExtension) : base(firmwareFileExtension) { }

        /// <summary>
        /// Stores the scan entry whose DeviceType and DeviceName fill the login prompt.
        /// </summary>
        public AdvancedSafetyFirmwareHandler(ScanInformationVar device, string firmwareFileExtension) : base(firmwareFileExtension) {
            this._device = device;
        }

        /// <summary>
        /// Assigned only by the two-argument constructor and read only by TryLoginAsSafetyEngineer;
        /// other messages use the base Device instead.
        /// </summary>
        private readonly ScanInformationVar _device;


        /// <summary> Information 'wrong firmware file incompatible'. </summary>
        protected override async Task NotifyFirmwareIsNotCompatible()
        {
            string message1 = ServiceProvider.TransTable.Translate("Scan_FirmwarePackageIncompatible", Device.DeviceName);
            string message2 = ServiceProvider.TransTable.Translate("Scan_FirmwarePackageIncompatibleCaption");
            await MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Warning, MessageOptions.Ok, null);
        }

        /// <summary> Information 'file transfer successful'. </summary>
        protected override async Task NotifyTransferOfFileSuccessful()
        {
            string message1 = ServiceProvider.TransTable.Translate("Scan_FirmwareTransferredSuccessfully", Device.DeviceName);
            string message2 = ServiceProvider.TransTable.Translate("Scan_FirmwareTransferredSuccessfullyCaption");
            await MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.Ok, null);
        }

        /// <summary> Question 'repeat upload'. </summary>
        protected override async Task<bool> AskForRetryOfFileTransfer()
        {
            string message1 = ServiceProvider.TransTable.Translate("Scan_FirmwareRetryTransfer");
            string message2 = ServiceProvider.TransTable.Translate("Scan_FirmwareRetryTransferCaption");
            // The dialog offers Ok and Cancel, and only Ok counts as a request to retry.
            var result = await MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.OkCancel, null);
            return result == MessageOption.Ok;
        }

        /// <summary> Information 'update was successful'. </summary>
        protected override async Task NotifyUpdateSuccessful()
        {
            string message1 = ServiceProvider.TransTable.Translate("Scan_FirmwareUpdateSuccessful", CompatibilityResult.ControllerInfo.FirmwareVersion, CompatibilityResult.FirmwareFileInfo.FirmwareVersion, Device.DeviceName);
            string message2 = ServiceProvider.TransTable.Translate("Scan_FirmwareUpdateSuccessfulCaption");
            await MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.Ok, null);
        }

        /// <summary>
        /// Returns Success only when updateFirmwareFunc itself returns Success; every refusal,
        /// cancel or abort gives ExecuteFirmwareUpdateFailed, and the delegate is never invoked
        /// before the compatibility and safety checks pass.
        /// </summary>
        protected override CommunicationManagerReturnCode ControlExecuteFirmwareUpdate(Func<CommunicationManagerReturnCode> updateFirmwareFunc)
        {
            // Incompatible firmware skips the safety workflow entirely and fails at once.
            if (IsFirmwareCompatible())
            {
                string message1 = ServiceProvider.TransTable.Translate("Scan_FirmwareUpdate", CompatibilityResult.ControllerInfo.FirmwareVersion, CompatibilityResult.FirmwareFileInfo.FirmwareVersion, Device.DeviceName);
                string message2 = ServiceProvider.TransTable.Translate("Scan_FirmwareUpdateCaption");

                // Only AdvancedSafety controllers go through login and the other safety checks;
                // every other safety type goes straight to the update notice.
                if (CompatibilityResult.ControllerInfo.SafetyType == ControllerSafetyType.AdvancedSafety)
                {
                    if (ExecuteSafetyRelatedWorkflow() == SafetyReturnCode.Proceed)
                    {
                        // The notice offers only Ok, so once the safety checks pass the user
                        // cannot cancel here, and Wait blocks until the dialog closes.
                        MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.Ok, null).Wait();
                    }
                    else
                    {
                        return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
                    }
                }
                else
                {
                    MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.Ok, null).Wait();
                }
            }
            else
            {
                string message1 = ServiceProvider.TransTable.Translate("Scan_FirmwarePackageIncompatible", Device.DeviceName);
                string message2 = ServiceProvider.TransTable.Translate("Scan_FirmwarePackageIncompatibleCaption");
                MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Warning, MessageOptions.Ok, null);

                return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
            }

            // Each pass invokes the update once, so the delegate may run several times if the user
            // keeps choosing to retry.
            bool loop = true;

            while (loop)
            {
                CommunicationManagerReturnCode returnCode = updateFirmwareFunc.Invoke();
                if (returnCode == CommunicationManagerReturnCode.Success)
                {
                    return CommunicationManagerReturnCode.Success;
                }

                //Information 'update failed'
                string message1 = ServiceProvider.TransTable.Translate("Scan_FirmwareUpdateFailed", CompatibilityResult.ControllerInfo.FirmwareVersion, CompatibilityResult.FirmwareFileInfo.FirmwareVersion);
                string message2 = ServiceProvider.TransTable.Translate("Scan_FirmwareUpdateFailedCaption");
                MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Warning, MessageOptions.Ok, null).Wait();

                //Question 'try again'
                message1 = ServiceProvider.TransTable.Translate("Scan_TryAgain", CompatibilityResult.ControllerInfo.FirmwareVersion, CompatibilityResult.FirmwareFileInfo.FirmwareVersion);
                message2 = ServiceProvider.TransTable.Translate("Scan_TryAgainCaption");
                // Blocks on the dialog result; any answer other than Ok ends the loop and the
                // method reports failure.
                loop = MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.OkCancel, null).Result == MessageOption.Ok;

                if (!loop)
                {
                    return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }

                // Compatibility is checked again before each retry. If the check now fails, the
                // update is aborted instead of being attempted with that firmware.
                if (CheckFirmwareFileChange())
                {
                    //Information 'update process is aborted'
                    message1 = ServiceProvider.TransTable.Translate("Scan_UpdateAborted");
                    message2 = ServiceProvider.TransTable.Translate("Scan_UpdateAbortedCaption");
                    MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Warning, MessageOptions.Ok, null).Wait();

                    return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
                }
            }

            return CommunicationManagerReturnCode.ExecuteFirmwareUpdateFailed;
        }

        /// <summary>
        /// Returns true when the firmware is no longer compatible; it is the inverse of
        /// IsFirmwareCompatible.
        /// </summary>
        private bool CheckFirmwareFileChange()
        {
            return !this.IsFirmwareCompatible();
        }

        /// <summary>
        /// Runs the four stages in order, and the first stage that does not return Proceed stops
        /// the chain, so later stages never run. For example, a cancelled login means no write
        /// access request is ever sent.
        /// </summary>
        private SafetyReturnCode ExecuteSafetyRelatedWorkflow()
        {
            if (TryLoginLoop() != SafetyReturnCode.Proceed)
            {
                return SafetyReturnCode.Abort;
            }
            if (TryRequestExclusiveDataWriteAccessLoop() != SafetyReturnCode.Proceed)
            {
                return SafetyReturnCode.Abort;
            }
            if (CheckPreconditionFulfilledLoop() != SafetyReturnCode.Proceed)
            {
                return SafetyReturnCode.Abort;
            }
            if (CheckSafetyFunctionActiveWorkflow() != SafetyReturnCode.Proceed)
            {
                return SafetyReturnCode.Abort;
            }

            return SafetyReturnCode.Proceed;
        }

        /// <summary>
        /// Allows at most three login attempts. After a failure the user sees the attempt count and
        /// is asked whether to retry. Cancelling the credential prompt ends the loop at once with
        /// no failure message.
        /// </summary>
        private SafetyReturnCode TryLoginLoop()
        {
            bool loop = true;
            int countLoginAttempts = 0;
            // Starts as Fail so the method returns Abort unless a login actually succeeds.
            LoginReturnCode loginReturnCode = LoginReturnCode.Fail;
            while (loop)
            {
                loginReturnCode = TryLoginAsSafetyEngineer();
                countLoginAttempts++;

                switch (loginReturnCode)
                {
                    case LoginReturnCode.Success:
                        loop = false;
                        break;
                    case LoginReturnCode.Fail:
                        //Information 'login attempt failed'
                        string message1 = ServiceProvider.TransTable.Translate("Scan_LoginAttemptFailed", countLoginAttempts, Device.DeviceName);
                        string message2 = ServiceProvider.TransTable.Translate("Scan_LoginAttemptFailedCaption");
                        MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.Ok, null).Wait();

                        //Question 'try again'
                        message1 = ServiceProvider.TransTable.Translate("Scan_TryAgain");
                        message2 = ServiceProvider.TransTable.Translate("Scan_TryAgainCaption");
                        // The || short-circuits, so on the third failure the retry question is not
                        // shown. For example, attempts 1 and 2 each show the failure notice and
                        // the question, and attempt 3 shows only the failure notice.
                        if (countLoginAttempts >= 3 || MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.OkCancel, null).Result != MessageOption.Ok)
                        {
                            loop = false;
                        }
                        break;
                    case LoginReturnCode.Cancel:
                        loop = false;
                        break;
                }
            }

            // The result comes from the last attempt alone, so a Success on attempt 2 gives
            // Proceed whatever attempt 1 returned.
            return loginReturnCode == LoginReturnCode.Success ? SafetyReturnCode.Proceed : SafetyReturnCode.Abort;
        }

        /// <summary>
        /// Maps the credential dialog and the login call to three outcomes: Cancel when the dialog
        /// is not confirmed with Ok, Success when Login returns Success, and Fail for any other
        /// Login result.
        /// </summary>
        private LoginReturnCode TryLoginAsSafetyEngineer()
        {
            // The device's DeviceType is used as the role text in the prompt and is also passed to
            // the credential dialog.
            string _currentUserRole = _device.DeviceType;

            //Prompt for login as safety engineer
            string loginMessage = string.Format(ServiceProvider.TransTable.Translate("Scan_DeviceLoginMessage"), _currentUserRole, _device.DeviceName);
            string loginCaption = ServiceProvider.TransTable.Translate("Scan_DeviceLoginCaption");
            // Blocks on the dialog's Result, so this runs synchronously on the calling thread.
            var result = MessageHandler.RequestUsernameAndPasswordAsync(loginMessage, loginCaption, _currentUserRole, SeverityLevel.Question, MessageOptions.Ok, null).Result;
            if (result.option == MessageOption.Ok)
            {
                // Logout is always called before Login, and its return code does not affect the
                // outcome.
                CommunicationManagerReturnCode logoutReturnCode = CommunicationManager.Logout();
                var loginReturnCode = CommunicationManager.Login(result.username, result.password);

                if (loginReturnCode == CommunicationManagerReturnCode.Success)
                {
                    return LoginReturnCode.Success;
                }
                else
                {
                    return LoginReturnCode.Fail;
                }
            }
            return LoginReturnCode.Cancel;
        }

        /// <summary>
        /// Has no attempt limit, unlike the login loop: it repeats until access is granted or the
        /// user answers anything other than Ok.
        /// </summary>
        private SafetyReturnCode TryRequestExclusiveDataWriteAccessLoop()
        {
            while (true)
            {
                if (this.TryRequestExclusiveDataWriteAccess())
                {
                    return SafetyReturnCode.Proceed;
                }
                else
                {
                    //Question 'try again'
                    string message1 = ServiceProvider.TransTable.Translate("Scan_NoAccessGranted");
                    string message2 = ServiceProvider.TransTable.Translate("Scan_TryAgainCaption");
                    if (MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.OkCancel, null).Result != MessageOption.Ok)
                    {
                        return SafetyReturnCode.Abort;
                    }
                }
            }
        }

        /// <summary>
        /// Reports true only for an exact Success code; any other return code counts as refused.
        /// </summary>
        private bool TryRequestExclusiveDataWriteAccess()
        {
            return CommunicationManagerReturnCode.Success == CommunicationManager.RequestExclusiveDataWriteAccess();
        }

        /// <summary>
        /// Repeats until the preconditions hold or the user declines to try again. Each retry
        /// queries the device afresh, so the user can change the device state between attempts.
        /// </summary>
        private SafetyReturnCode CheckPreconditionFulfilledLoop()
        {
            while (true)
            {
                if (this.CheckPreconditionFulfilled())
                {
                    return SafetyReturnCode.Proceed;
                }
                else
                {
                    //Question 'try again'
                    string message1 = ServiceProvider.TransTable.Translate("Scan_PreconditionsNotMet");
                    string message2 = ServiceProvider.TransTable.Translate("Scan_TryAgainCaption");
                    if (MessageHandler.ShowMessageAsync(message1, message2, SeverityLevel.Information, MessageOptions.OkCancel, null).Result != MessageOption.Ok)
                    {
                        return SafetyReturnCode.Abort;
                    }
                }
            }
        }

        /// <summary>
        /// Both states are queried on every call, because each is read into a local before the
        /// conjunction. The preconditions count as met only when the brake is engaged and the power
        /// stage is inactive.
        /// </summary>
        private bool CheckPreconditionFulfilled()
        {
            bool brakeIsEngaged = CommunicationManager.CheckBrakeIsEngaged();
            bool powerStageIsInactive = CommunicationManager.CheckPowerStageIsInactive();

            return brakeIsEngaged && powerStageIsInactive;
        }

        /// <summary>
        /// With no active safety functions reported, the workflow proceeds without asking.
        /// Otherwise the user must confirm with Ok, and any other answer aborts.
        /// </summary>
        private SafetyReturnCode CheckSafetyFunctionActiveWorkflow()
        {
            if (!this.CheckSafetyFunctionActive(out List<string> activeSafetyFunctions))
            {
                return SafetyReturnCode.Proceed;
            }
            // The caption "Proceed?" is a literal, while the other dialogs use translated
            // captions.
            if (MessageHandler.ShowMessageAsync(CreateMessageForSafetyFunctions(activeSafetyFunctions), "Proceed?", SeverityLevel.Information, MessageOptions.OkCancel, null).Result != MessageOption.Ok)
            {

                return SafetyReturnCode.Abort;
            }
            return SafetyReturnCode.Proceed;
        }

        /// <summary>
        /// Passes through to CommunicationManager: the returned flag decides whether to prompt, and
        /// the list supplies the names shown to the user.
        /// </summary>
        private bool CheckSafetyFunctionActive(out List<string> activeSafetyFunctions)
        {
            return CommunicationManager.CheckSafetyFunctionActive(out activeSafetyFunctions);
        }

        /// <summary>
        /// Builds the English sentence and chooses singular or plural from the count. For one item
        /// ["A"] the result is "The safety function A is active. Do you want to proceed?", and for
        /// ["A","B"] it is "The safety functions A and B are active. Do you want to proceed?".
        /// </summary>
        private string CreateMessageForSafetyFunctions(List<string> activeSafetyFunctions)
        {
            string message = "The safety function";
            if (activeSafetyFunctions.Count > 1) message += "s";
            message += " ";
            message += GetStringFromSafetyFunctionList(activeSafetyFunctions);
            if (activeSafetyFunctions.Count > 1) message += " are";
            else message += " is";
            message += " active. Do you want to proceed?";

            return message;
        }

        /// <summary>
        /// Joins the names with commas and puts "and" before the last one. For ["A","B","C"], index
        /// 0 adds "A, ", index 1 is Count-2 and adds "B and ", and index 2 adds "C" and stops,
        /// giving "A, B and C".
        /// </summary>
        private string GetStringFromSafetyFunctionList(List<string> safetyFunctions)
        {
            // A null or empty list gives an empty string rather than an exception.
            if (safetyFunctions == null || safetyFunctions.Count == 0) return string.Empty;

            string message = string.Empty;

            for (int index = 0; index < safetyFunctions.Count; index++)
            {
                message += safetyFunctions[index];
                // The Count-2 test runs before the Count-1 test. With two items, index 0 gets "
                // and " instead of a comma. With one item, Count-2 is -1 and never matches, so the
                // loop breaks at once with no separator.
                if (index == safetyFunctions.Count - 2)
                {
                    message += " and ";
                    continue;
                }
                if (index == safetyFunctions.Count - 1)
                {
                    break;
                }
                message += ", ";
            }
            return message;
        }

    }
}
