using System.Collections.Generic;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces
{
    /// <summary>
    /// A view model whose value has errors and warnings to show.
    /// </summary>
    // Implemented by the parameter wrappers of the data model views and the trace views' edit values.
    public interface IHaveErrorsAndWarnings
    {
        IEnumerable<IssueCause> Errors { get; }

        IEnumerable<IssueCause> Warnings { get; }
    }
}
