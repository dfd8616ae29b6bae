using System;
using System.ComponentModel;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.IssueCorrection;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.IssueCorrection
{
    // Implemented by ParameterIssueCorrectionWrapper; the issue correction control and its view model use it, as the
    // same-named interface of the drives UI (067).

    /// <summary>
    /// One row of the correction list: the parameter with the issue, the proposed target value and the selection flag.
    /// </summary>
    public interface IParameterIssueCorrectionWrapper : INotifyPropertyChanged, IDisposable, IsHeaderContentMarker
    {
        /// <summary>Raised when <see cref="IsChecked"/> changes on an enabled row.</summary>
        event EventHandler IsCheckedChanged;

        IParameterIssueCorrection IssueCorrection { get; }

        IParameterViewerTemplateUser OriginalParameterWrapper { get; }

        IParameterViewerTemplateUser TransientTargetParameterWrapper { get; }

        bool IsChecked { get; set; }

        bool IsDisabled { get; }

        IssueCorrectionSolution Solution { get; }
    }
}
