/*
 * Removes the mounting kit or the connection shaft from an electric drive, derives the motor brake
 * delay times, and resets the software limit and movement parameters. Each removal raises its busy
 * flags and suspends issue reporting on the calling thread, then does the rest on a background
 * task. That task holds formulas off while it resets the related tool parameters and disposes the
 * stored container. It then clears the internal flag and raises a change notification. Finally it
 * marks the device unconfigured, invokes the callback and re-enables reporting.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.DriveComponents
{
    /// <summary>
    /// Abstract base class for all electric drive components
    /// </summary>
    public abstract partial class ElectricDriveComponents : DriveComponents, IElectricDriveComponents
    {
        #region IDriveComponents implementation

        #region Mounting kit

        /// <summary>
        /// Removes the mounting kit configuration container. Flag for <see cref="IsInApplyMountingKitConfigurationContainer" />
        /// </summary>
        public async Task RemoveMountingKitConfigurationContainerAsync(Action finishedCallback,
            bool reportChange = true,
            bool handleApplyingComponentsFlag = true)
        {
            // When handleApplyingComponentsFlag is false, the caller keeps control of
            // IsApplyingComponent and of formula evaluation, and this method touches neither.
            if (handleApplyingComponentsFlag)
            {
                IsApplyingComponent = true;
            }

            // Both flags are set before the first await, so they are already visible when the
            // method yields. The internal flag is cleared before the change notification, the
            // public one only at the very end.
            IsInApplyMountingKitConfigurationContainer = true;
            IsInApplyMountingKitConfigurationContainerInternal = true;

            DisableStateToken disableIssueToken = new DisableStateToken(
                "S:\\Workspace\\BuildAgentCeres\\work\\7be5949ddd759a19\\Zallevia.Tool.Drives.LogicBase\\DriveComponents\\ElectricDriveComponents.cs",
                nameof(RemoveMountingKitConfigurationContainerAsync), 3790);
            // Issue reporting stays suspended through the whole removal, including
            // finishedCallback. The same token is passed back to EnableIssueReporting at the end.
            Logic.DataIssueManager?.DisableIssueReporting(disableIssueToken);

            // Everything below runs on a thread-pool thread, so the change event and
            // finishedCallback are raised there and not in the caller's context.
            await Task.Run(() =>
            {
                DisableStateToken disableFormulaToken = new DisableStateToken(
                    "S:\\Workspace\\BuildAgentCeres\\work\\7be5949ddd759a19\\Zallevia.Tool.Drives.LogicBase\\DriveComponents\\ElectricDriveComponents.cs",
                    nameof(RemoveMountingKitConfigurationContainerAsync), 3795);

                if (handleApplyingComponentsFlag)
                {
                    // Formulas are held off while the identifiers are reset and the container is
                    // disposed, so nothing recalculates from a half-cleared state.
                    Logic.FormulasManager?.DisableFormulas(disableFormulaToken);
                }

                MountingKitIdToolParameter.ResetValueToDefault();
                MountingKitIdentcodeToolParameter.ResetValueToDefault();

                // With no stored container, this step does nothing, but the parameter resets and
                // notifications still happen.
                _mountingKitConfigurationContainer?.Dispose();
                _mountingKitConfigurationContainer = null;

                if (handleApplyingComponentsFlag)
                {
                    Logic.FormulasManager?.EnableFormulas(disableFormulaToken);
                }

                IsInApplyMountingKitConfigurationContainerInternal = false;
                // The value is discarded. The read only runs the property getter, now that the
                // internal flag is cleared.
                var dummy = MountingKitConfigurationContainer;
                // An empty property name tells PropertyChanged listeners that any property may
                // have changed.
                OnMountigKitChangedInternal(this, new PropertyChangedEventArgs(string.Empty));

                // The device is marked unconfigured before finishedCallback runs, so the callback
                // already sees that state.
                ApplyDeviceConfigured(false);
                finishedCallback?.Invoke();

                // Reporting resumes only after the callback has returned.
                Logic.DataIssueManager?.EnableIssueReporting(disableIssueToken);

                if (handleApplyingComponentsFlag)
                {
                    IsApplyingComponent = false;
                }

                IsInApplyMountingKitConfigurationContainer = false;
            });
        }
        #endregion

        #region Connection shaft

        /// <inheritdoc />
        public async Task RemoveConnectionShaftConfigurationContainerAsync(Action finishedCallback)
        {
            // Unlike the mounting kit removal, this method always sets and clears
            // IsApplyingComponent and always disables and re-enables formulas.
            IsApplyingComponent = true;
            IsInApplyConnectionShaftConfigurationContainer = true;
            IsInApplyConnectionShaftConfigurationContainerInternal = true;

            DisableStateToken disableIssueToken = new DisableStateToken(
                "S:\\Workspace\\BuildAgentCeres\\work\\7be5949ddd759a19\\Zallevia.Tool.Drives.LogicBase\\DriveComponents\\ElectricDriveComponents.cs",
                nameof(RemoveConnectionShaftConfigurationContainerAsync), 3834);
            Logic.DataIssueManager?.DisableIssueReporting(disableIssueToken);

            await Task.Run(() =>
            {
                DisableStateToken disableFormulaToken = new DisableStateToken(
                    "S:\\Workspace\\BuildAgentCeres\\work\\7be5949ddd759a19\\Zallevia.Tool.Drives.LogicBase\\DriveComponents\\ElectricDriveComponents.cs",
                    nameof(RemoveConnectionShaftConfigurationContainerAsync), 3838);
                Logic.FormulasManager?.DisableFormulas(disableFormulaToken);

                ConnectionShaftIdToolParameter.ResetValueToDefault();
                ConnectionShaftIdentcodeToolParameter.ResetValueToDefault();
                // The shaft has three parameters to reset, the extra one being the length.
                ConnectionShaftLengthToolParameter.ResetValueToDefault();

                _connectionShaftConfigurationContainer?.Dispose();
                _connectionShaftConfigurationContainer = null;
                // Formulas are re-enabled before the internal flag is cleared and listeners are
                // notified.
                Logic.FormulasManager?.EnableFormulas(disableFormulaToken);

                IsInApplyConnectionShaftConfigurationContainerInternal = false;
                // The value is discarded. The getter runs with the internal flag already cleared.
                var dummy = ConnectionShaftConfigurationContainer;
                OnConnectionShaftChangedInternal(this, new PropertyChangedEventArgs(string.Empty));

                ApplyDeviceConfigured(false);
                finishedCallback?.Invoke();

                Logic.DataIssueManager?.EnableIssueReporting(disableIssueToken);

                // The public flags are cleared last, after reporting has been re-enabled.
                IsApplyingComponent = false;
                IsInApplyConnectionShaftConfigurationContainer = false;
            });
        }
        #endregion

        #region Motor

        /// <summary>
        /// Sets the brake delay times.
        /// </summary>
        /// <param name="container">Motor configuration container.</param>
        private void SetBrakeDelayTime(IMotorConfigurationContainer container)
        {
            // EMMS: gets "size" from identcode: if size is less or equal 70 => 150 ms, if size is higher than 70 or unknown => 200 ms
            // UserDefined motor gets 150 ms delay time
            // All other motors get 150 ms delay time
            float emmsBrakeDelayTime;
            // An EMMS ident code gets 0.15 s if the regex's Size group is at most 70, and 0.2 s
            // otherwise. For example, size 63 gives 0.15 and size 80 gives 0.2.
            if (container.Motor.IdentCode?.Contains("EMMS") == true)
            {
                var emmsSizeMatch = Match.Empty;
                if (!string.IsNullOrEmpty(container.Motor.IdentCode))
                {
                    emmsSizeMatch = _emmsAsSizeRegex.Match(container.Motor.IdentCode);
                }

                // If the ident code has "EMMS" but the regex finds no size, the delay falls back
                // to 0.2 s.
                if (emmsSizeMatch.Success)
                {
                    // The Size text is parsed with the invariant culture, so the result does not
                    // depend on the machine's locale.
                    if (int.Parse(emmsSizeMatch.Groups["Size"].Value, CultureInfo.InvariantCulture) <= 70)
                    {
                        emmsBrakeDelayTime = 0.15f;
                    }
                    else
                    {
                        emmsBrakeDelayTime = 0.2f;
                    }
                }
                else
                {
                    emmsBrakeDelayTime = 0.2f;
                }
            }
            else if (container.Motor.IsUserDefinedMotor)
            {
                // This branch and the final else both give 0.15 s, so only EMMS motors can end up
                // with 0.2 s.
                emmsBrakeDelayTime = 0.15f;
            }
            else
            {
                emmsBrakeDelayTime = 0.15f;
            }

            // The derived delay is used only when the motor has a brake. Otherwise both delays are
            // set to 0 and the brake is marked unavailable.
            if (container.Motor?.Brake == true)
            {
                IsBrakeAvailableToolParameter.SetAs(true);
                MotorBrakeOneClosingDelayTimeToolParameter.SetAs(emmsBrakeDelayTime);
                MotorBrakeOneOpeningDelayTimeToolParameter.SetAs(emmsBrakeDelayTime);
            }
            else
            {
                IsBrakeAvailableToolParameter.SetAs(false);
                MotorBrakeOneClosingDelayTimeToolParameter.SetAs(0);
                MotorBrakeOneOpeningDelayTimeToolParameter.SetAs(0);
            }
        }
        #endregion

        /// <summary>
        /// Restores the software limit, zero point and stroke parameters on Logic. Each one is
        /// skipped if Logic is null or has no parameter at that address.
        /// </summary>
        private void ResetSoftwareLimits()
        {
            // Reset software limits
            var softwareLimitsParameter =
                Logic?.GetToolParameter(SoftwareLimitsEnabledParameterAddress);
            // Software limits are enabled exactly when the axis is not unlimited. For example,
            // Unlimited = true gives enabled = false.
            softwareLimitsParameter?.SetAs(!UnlimitedToolParameter.GetAs<bool>());

            // axis zero point
            Logic?.GetToolParameter(AxisZeroPointParameterAddress)
                ?.ResetObjectValueToActualDefaultValue();

            // negative and positive software limit
            var negativeSoftwareLimitParameter =
                Logic?.GetToolParameter(NegativeSoftwareLimitParameterAddress);
            var positiveSoftwareLimitParameter =
                Logic?.GetToolParameter(PositiveSoftwareLimitParameterAddress);

            // only reset software limits if they are used with this axis
            negativeSoftwareLimitParameter?.ResetObjectValueToActualDefaultValue();
            // Each limit is reset separately, so a missing negative limit parameter does not stop
            // the positive one from being reset.
            positiveSoftwareLimitParameter?.ResetObjectValueToActualDefaultValue();

            // Reset axis movement parameter
            Logic?.GetToolParameter(MovementStrokeParameterAddress)
                ?.ResetObjectValueToActualDefaultValue();

            // The test-run stroke is reset in the same way as the normal movement stroke.
            Logic?.GetToolParameter(TestRunMovementStrokeParameterAddress)
                ?.ResetObjectValueToActualDefaultValue();
        }
        #endregion
    }
}
