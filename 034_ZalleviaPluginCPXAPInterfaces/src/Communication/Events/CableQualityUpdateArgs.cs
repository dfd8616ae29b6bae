using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using System;
using System.Collections.Generic;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events
{
    /// <summary>
    /// Event args for <see cref="ICableQualityAnalysis.CableQualityEvaluationChanged"/> event.
    /// </summary>
    public class CableQualityUpdateArgs : EventArgs
    {
        /// <summary>
        /// The list is stored as given; the caller's list is not copied, so it should not be
        /// changed after the event is raised.
        /// </summary>
        public CableQualityUpdateArgs(IReadOnlyList<IModuleCableQualityEvaluation> moduleCableQualityEvaluations)
        {
            ModuleCableQualityEvaluations = moduleCableQualityEvaluations;
        }

        /// <summary>
        /// Gets the <see cref="IModuleCableQualityEvaluation"/> as a read-only list.
        /// </summary>
        public IReadOnlyList<IModuleCableQualityEvaluation> ModuleCableQualityEvaluations { get; }
    }
}
