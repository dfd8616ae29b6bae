using System.Collections.Generic;
using Zallevia.Commissioning.Common.ValueHandling.IssueHandling;

namespace Zallevia.Commissioning.Common.UI.WPF.Interfaces
{
    /// <summary>
    /// A view model whose value has errors and warnings to show.
    /// </summary>
    // Declared nowhere in the checkout; written from its implementers (the parameter wrappers of the data model views,
    // the trace views' edit values).
    public interface IHaveErrorsAndWarnings
    {
        IEnumerable<IssueCause> Errors { get; }

        IEnumerable<IssueCause> Warnings { get; }
    }
}
