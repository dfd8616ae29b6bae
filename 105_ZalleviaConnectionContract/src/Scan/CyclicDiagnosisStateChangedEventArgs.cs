using System;

namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// Event arguments for a changed <see cref="CyclicDiagnosisState"/>.
    /// </summary>
    public class CyclicDiagnosisStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Creates a new instance of <see cref="CyclicDiagnosisStateChangedEventArgs"/>
        /// </summary>
        public CyclicDiagnosisStateChangedEventArgs()
        {
        }

        /// <summary>
        /// Creates a new instance of <see cref="CyclicDiagnosisStateChangedEventArgs"/>
        /// </summary>
        /// <param name="state">State</param>
        public CyclicDiagnosisStateChangedEventArgs(CyclicDiagnosisState state)
        {
            // With the parameterless constructor, State stays Disabled, its zero value. The
            // property is get-only and is set only here.
            this.State = state;
        }

        /// <summary>
        /// Gets the state.
        /// </summary>
        public virtual CyclicDiagnosisState State { get; }
    }
}
