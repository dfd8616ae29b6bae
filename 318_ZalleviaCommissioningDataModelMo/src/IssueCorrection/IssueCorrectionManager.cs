/*
 * Turns flagged parameters into proposed fixes and applies the fixes that are chosen.
 * GenerateIssueCorrections gathers (data model, parameter) pairs. For each pair it builds a
 * ParameterIssueCorrection whose transient parameter holds the value that would be written, plus a
 * solution kind picked from the parameter's error and warning causes. ApplyIssueCorrections writes
 * those transient values back while issue reporting is disabled, and
 * ApplyAllPreSelectedIssueCorrections chains generation and application for corrections marked as
 * preselected. Initialize only sets IsInitialized, and the two notification methods have empty
 * bodies.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection;
using Zallevia.Commissioning.DataModel.Parameters.TransientParameter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.Modules.IssueCorrection
{
    public class IssueCorrectionManager : DisposableBase, IIssueCorrectionManager, INeedDataIssueManagers, INeedDataModels
    {
        public IMessenger Messenger { get; set; }

        public bool IsInitialized { get; private set; }

        public void Initialize()
        {
            IsInitialized = true;
        }

        public void SuspendNotifications()
        {
        }

        public void ResumeNotifications()
        {
        }

        public IEnumerable<IParameterIssueCorrection> GenerateIssueCorrections()
        {
            // A parameter qualifies when it has warnings or is invalid; the parameters of every data
            // model are asked, filtered by the active role.
            var parameters = this.GetParameters(true)?.Where(x => x.parameter.HasWarnings || !x.parameter.IsValid).ToList();

            var issueCorrections = new List<IParameterIssueCorrection>();

            // A null from GetParameters gives back the empty list, so callers never receive null.
            if (parameters == null)
            {
                return issueCorrections;
            }

            foreach ((IDataModel dataModel, IParameter parameter) parameterTuple in parameters)
            {
                // CreateIssueCorrection returns null only when the model or parameter in the pair
                // is null; every other qualifying parameter yields a correction, even one whose
                // solution is None.
                var issueCorrection = CreateIssueCorrection(parameterTuple.dataModel, parameterTuple.parameter);
                if (issueCorrection != null)
                {
                    issueCorrections.Add(issueCorrection);
                }
            }

            return issueCorrections;
        }

        public void ApplyIssueCorrections(IEnumerable<IParameterIssueCorrection> issueCorrections)
        {
            // Materialising once lets the emptiness check and the loop share one pass over the
            // input, so a deferred query such as the Where from
            // ApplyAllPreSelectedIssueCorrections is not evaluated twice.
            issueCorrections = issueCorrections?.ToList();
            // Null or empty input returns before reporting is touched, so no disable/enable pair
            // is made.
            if (issueCorrections == null || !issueCorrections.Any())
            {
                return;
            }

            // The token from this call is the one handed back to EnableIssueReporting in the
            // finally block, and reporting stays disabled for the whole batch of writes.
            var disableToken = this.DisableIssueReporting();

            try
            {
                // Only ParameterIssueCorrection instances are applied; any other implementation of
                // the interface becomes null through the cast and is skipped.
                foreach (var issueCorrection in issueCorrections)
                {
                    (issueCorrection as ParameterIssueCorrection)?.ApplyCorrection();
                }
            }
            finally
            {
                // This runs whether every ApplyCorrection returns normally or one throws, so
                // reporting is always re-enabled.
                this.EnableIssueReporting(disableToken);
            }
        }

        public void ApplyAllPreSelectedIssueCorrections()
        {
            // A null element in the generated list counts as not preselected and is dropped by the
            // filter.
            ApplyIssueCorrections(GenerateIssueCorrections()?.Where(x => x?.PreSelected ?? false));
        }

        /// <summary>
        /// Both providers are delegates, so the collections are fetched each time they are invoked
        /// rather than captured when the property is set.
        /// </summary>
        public Func<IEnumerable<IDataIssueManager>> DataIssueManagers { get; set; }

        public Func<IEnumerable<IDataModel>> DataModels { get; set; }

        /// <summary>
        /// The branch order sets priority: access limits first, then errors (empty, illegal signs,
        /// minimum, maximum), then warnings (minimum, maximum, the two possibility keys). For
        /// example, a readable, writable parameter carrying both ValueForMinimumError and
        /// ValueForMaximumWarning gets AdjustValueToMinimum with its transient value set to
        /// ObjectMinimum. If no cause matches, the solution stays None and the transient parameter
        /// keeps whatever the factory gave it.
        /// </summary>
        private static IParameterIssueCorrection CreateIssueCorrection(IDataModel dataModel, IParameter parameter)
        {
            if (parameter == null || dataModel == null)
            {
                return null;
            }

            var issueCauses = GetIssues(parameter);
            IssueCorrectionSolution solution = IssueCorrectionSolution.None;

            // The transient parameter mirrors the real one's model id, definition, unit converter
            // and selected unit; it carries the proposed value without touching the real parameter
            // until the correction is applied.
            var transientParameter = TransientParameterFactory.Create(parameter.DataModelId, parameter.ParameterDefinition,
                parameter.UnitConverter, parameter.SelectedPhysicalUnitDefinition, 1);

            // A parameter the user cannot read, or cannot write, gets no fix: its transient copy
            // takes the current value and text, so the proposed value equals the existing one.
            if (!parameter.IsUserReadable)
            {
                if (transientParameter != null)
                {
                    transientParameter.SetValueOf(parameter);
                    transientParameter.BindableValueText = parameter.BindableValueText;
                }
                solution = IssueCorrectionSolution.None;
            }
            else if (!parameter.IsWritable)
            {
                if (transientParameter != null)
                {
                    transientParameter.SetValueOf(parameter);
                    transientParameter.BindableValueText = parameter.BindableValueText;
                }
                solution = IssueCorrectionSolution.None;
            }
            else if (issueCauses.Contains(IssueCause.ValueIsEmptyError))
            {
                // Empty or illegal-character values copy only the current value, not its text, and
                // are marked AdjustValue.
                if (transientParameter != null)
                {
                    transientParameter.SetValueOf(parameter);
                }
                solution = IssueCorrectionSolution.AdjustValue;
            }
            else if (issueCauses.Contains(IssueCause.ValueIllegalSignsError))
            {
                if (transientParameter != null)
                {
                    transientParameter.SetValueOf(parameter);
                }
                solution = IssueCorrectionSolution.AdjustValue;
            }
            else if (issueCauses.Contains(IssueCause.ValueForMinimumError))
            {
                // Minimum and maximum errors use the hard limits, while the warning branches below
                // use the additional limits.
                transientParameter.ObjectValue = parameter.ObjectMinimum;
                solution = IssueCorrectionSolution.AdjustValueToMinimum;
            }
            else if (issueCauses.Contains(IssueCause.ValueForMaximumError))
            {
                transientParameter.ObjectValue = parameter.ObjectMaximum;
                solution = IssueCorrectionSolution.AdjustValueToMaximum;

            }
            else if (issueCauses.Contains(IssueCause.ValueForMinimumWarning))
            {
                transientParameter.ObjectValue = parameter.ObjectAdditionalMinimum;
                solution = IssueCorrectionSolution.AdjustValueToMinimumWarning;
            }
            else if (issueCauses.Contains(IssueCause.ValueForMaximumWarning))
            {
                transientParameter.ObjectValue = parameter.ObjectAdditionalMaximum;
                solution = IssueCorrectionSolution.AdjustValueToMaximumWarning;
            }
            else if (issueCauses.Any(x => Equals(x.IssueCauseKey, "PossibilityWarning")))
            {
                if (parameter.AdditionalDefaultExists)
                {
                    transientParameter.ObjectValue = parameter.ObjectAdditionalDefault;
                    solution = IssueCorrectionSolution.UseAdditionalDefault;
                }
                else if (parameter.ObjectDefault != null)
                {
                    transientParameter.ObjectValue = parameter.ObjectDefault;
                    solution = IssueCorrectionSolution.UseDefaultValue;
                }
                else
                {
                    solution = IssueCorrectionSolution.None;
                }
            }
            else if (issueCauses.Any(x => Equals(x.IssueCauseKey, "NoTextPossibilityWarning")))
            {
                if (parameter.AdditionalDefaultExists)
                {
                    transientParameter.ObjectValue = parameter.ObjectAdditionalDefault;
                    solution = IssueCorrectionSolution.UseAdditionalDefault;
                }
                else
                {
                    transientParameter.ObjectValue = parameter.ObjectDefault;
                    solution = IssueCorrectionSolution.UseDefaultValue;
                }
            }

            return new ParameterIssueCorrection(dataModel, parameter, GetPreSelected(parameter), solution, transientParameter);
        }

        /// <summary>
        /// A correction is preselected when the current value already equals the default, including
        /// both being null, or when the parameter is invalid; a parameter with only a warning and a
        /// value of 7 against a default of 5 is not preselected.
        /// </summary>
        private static bool GetPreSelected(IParameter calculable)
        {
            return calculable != null && (Equals(calculable.ObjectValue, calculable.ObjectDefault) || !calculable.IsValid);
        }

        /// <summary>
        /// Errors are added before warnings; a null parameter or null collections give an empty
        /// list, which matches no cause branch in CreateIssueCorrection.
        /// </summary>
        private static List<IssueCause> GetIssues(IParameter parameter)
        {
            var issues = new List<IssueCause>();

            var errors = parameter?.Errors?.ToList();

            if (errors != null)
            {
                issues.AddRange(errors);
            }

            var warnings = parameter?.Warnings?.ToList();

            if (warnings != null)
            {
                issues.AddRange(warnings);
            }

            return issues;
        }

    }
}
