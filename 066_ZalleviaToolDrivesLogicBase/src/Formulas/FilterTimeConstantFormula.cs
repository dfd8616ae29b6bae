/*
 * Copies the drive definition's default filter time onto a velocity filter time constant parameter
 * as an additional default; each subclass supplies the parameter's address. The calculation runs
 * for ObjectValue or empty-string changes and again whenever a DriveConfigurationChanged message
 * arrives. Data-issue reporting is suspended around the write.
 */
using System.Collections.Generic;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Localisation;

namespace Zallevia.Tool.Drives.LogicBase.Formulas
{
    public abstract class FilterTimeConstantFormula : Formula
    {
        #region Constructors
        public FilterTimeConstantFormula(IMessenger messenger, ILogic logic, bool formulaIsDisabled) : base(messenger, logic, formulaIsDisabled)
        {
        }
        #endregion Constructors

        #region Properties

        protected abstract ParameterAddress TimeConstantVelocityFilterToolParameterAddress { get; }

        #endregion Properties

        protected override void Calculate(IEnumerable<IToolParameter> toolParametersInputs, IEnumerable<IToolValue> internalParametersInputs, IEnumerable<IToolParameter> toolParametersTargets, IEnumerable<IToolValue> internalParametersTargets,
            string addressString = null, string propertyName = null)
        {
            // Any other property name, including null, returns before reporting is disabled, so
            // this path needs no matching enable call.
            if(propertyName != nameof(Zallevia.Tool.Drives.CommonLibBase.Interfaces.ICalculatable.ObjectValue) && propertyName != string.Empty)
            {
                return;
            }

            //During setupCustomParameters, not every parameter is set for data-issue-checking -> parameters, messages etc. would not be shown in Expert Tool.
            //=> Disable data-issue-checking during initial calculation, enable it afterwards.
            var disableStateToken = new DisableStateToken();
            Logic?.DataIssueManager?.DisableIssueReporting(disableStateToken);

            // Stays null when Logic is null, is not an IElectricDriveLogic, or has no default
            // filter time; the parameter is then left untouched, but reporting is still re-enabled
            // below with the same token.
            float? defaultFilterTimeFromDriveDefinition = (this.Logic as IElectricDriveLogic)?.DefaultFilterTime;

            if (defaultFilterTimeFromDriveDefinition != null)
            {
                var timeConstantVelocityFilterParameter =
                    Logic?.GetToolParameter(this.TimeConstantVelocityFilterToolParameterAddress, filteredByRole: false);
                if (timeConstantVelocityFilterParameter != null)
                {
                    timeConstantVelocityFilterParameter.SetAdditionalDefaultAs<float>(defaultFilterTimeFromDriveDefinition.Value);
                }
            }

            //Enable data-issue-checking again.
            Logic?.DataIssueManager?.EnableIssueReporting(disableStateToken);
        }

        #region Messenger

        /// <summary>
        /// Adds a DriveConfigurationChanged subscription on top of the base registrations;
        /// DeregisterMessenger removes it using the same handler method, so the removal matches the
        /// registration.
        /// </summary>
        protected override void RegisterMessenger()
        {
            base.RegisterMessenger();
            Messenger?.Register<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, this.DriveConfigurationChangedMethod);
        }
        protected override void DeregisterMessenger()
        {
            Messenger?.Deregister<MessageArgs>(MessageTypeDefines.DriveConfigurationChanged, this.DriveConfigurationChangedMethod);
            base.DeregisterMessenger();
        }

        private void DriveConfigurationChangedMethod(MessageArgs obj)
        {
            TriggerCalculation();
        }

        #endregion Messenger
    }
}
