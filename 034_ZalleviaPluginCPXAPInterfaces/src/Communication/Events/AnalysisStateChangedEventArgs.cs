/*
 * Event data carrying an analysis state in a public, settable field.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis;
using System;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events
{
    public class AnalysisStateChangedEventArgs : EventArgs
    {
        public AnalysisState State;
    }
}
