/*
 * Declares a checkable issue-correction row that pairs two parameter views with an
 * IssueCorrectionSolution, raises IsCheckedChanged, and takes part in header grouping through
 * IsHeaderContentMarker.
 */
using System;

using System.ComponentModel;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Interfaces;

namespace Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent
{
    public interface IParameterIssueCorrectionWrapper : INotifyPropertyChanged, IDisposable, IsHeaderContentMarker
    {
        event EventHandler IsCheckedChanged;

        IParameterViewerTemplateUser OriginalParameterWrapper { get; }

        IParameterViewerTemplateUser ConfigValueContainerWrapper { get; }

        bool IsChecked { get; set; }

        bool IsDisabled { get; }

        AddressSortObject AddressSortObject { get; }

        IssueCorrectionSolution Solution { get; }

        /// <summary>
        /// Solution is read-only here, so SetSolution is the way to change it.
        /// </summary>
        void SetSolution(IssueCorrectionSolution solution);
    }
}
