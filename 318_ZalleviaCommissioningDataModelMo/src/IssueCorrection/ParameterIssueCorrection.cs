/*
 * Holds one proposed fix: the target data model and parameter, the chosen solution, whether it
 * starts preselected, and a transient parameter carrying the value to write. ApplyCorrection is
 * internal, so it is reachable only within the assembly; it copies the transient value and then
 * its text onto the real parameter.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection;

namespace Zallevia.Commissioning.DataModel.Modules.IssueCorrection
{
    public class ParameterIssueCorrection : ObservableBase, IParameterIssueCorrection
    {
        public ParameterIssueCorrection(IDataModel dataModel, IParameter parameter, bool preSelected, IssueCorrectionSolution solution, ITransientParameter transientParameter)
        {
            DataModel = dataModel;
            Parameter = parameter;
            PreSelected = preSelected;
            Solution = solution;
            TransientParameter = transientParameter;
        }

        public IDataModel DataModel { get; }
        public IParameter Parameter { get; }
        public ITransientParameter TransientParameter { get; }
        internal void ApplyCorrection()
        {
            var parameter = Parameter;
            var transientParameter = TransientParameter;

            // When either parameter is missing the call does nothing, so a correction built
            // without a transient copy is a no-op.
            if (parameter == null || transientParameter == null)
            {
                return;
            }

            parameter.SetValueOf(transientParameter);
            // Setting the text after the value means the real parameter ends up with the transient
            // parameter's text, whatever SetValueOf left there.
            parameter.BindableValueText = transientParameter.BindableValueText;
        }
        public bool PreSelected { get; }
        public IssueCorrectionSolution Solution { get; }
    }
}
