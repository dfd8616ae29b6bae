using System;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;

namespace Zallevia.Plugin.IOLink.Interfaces.NeedyStuff
{
    /// <summary>
    /// The diagnosis manager, which notifies about events, which happen on the selected IO-Link device.
    /// </summary>
    public interface INeedDiagnosisManager
    {
        /// <summary>
        /// Gets or sets a function which returns the IO-Link diagnosis manager from a parent dependency injection container.
        /// </summary>
        Func<IDiagnosisManager> DiagnosisManager { get; set; }
    }
}
