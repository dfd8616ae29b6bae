/*
 * One proposed correction for a parameter: the solution to use, whether it is preselected, and the
 * data model, parameter and transient parameter it concerns, with changes reported through
 * INotifyPropertyChanged.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection
{
    [SuppressMessage("Style", "IDE1006:Naming.Styles", Justification = "OrgModelManager must stay as it is for compatability reasons")]
    public interface IParameterIssueCorrection : INotifyPropertyChanged
    {
        bool PreSelected { get; }
        /// <summary>
        /// Aliased values of IssueCorrectionSolution compare equal, so AdjustValue ==
        /// LastValidValue.
        /// </summary>
        IssueCorrectionSolution Solution { get; }
        IDataModel DataModel { get; }
        IParameter Parameter { get; }
        ITransientParameter TransientParameter { get; }
    }
}
