using Zallevia.TORNETOR.PlugInImplementation.CMAX.Controls;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.FirmwareManagement
{
    /// <summary>
    /// Compatibility check result class.
    /// </summary>
    public class CompatibilityCheckResult
    {
        #region Fields

        /// <summary>
        /// The result is immutable; Reason is empty for the Optimal and Unknown states.
        /// </summary>
        private readonly ApplicabilityState m_applicabilityState;
        private readonly string m_reason;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CompatibilityCheckResult"/> class.
        /// </summary>
        /// <param name="applicabilityState">applicabilityState</param>
        /// <param name="reason">reason</param>
        public CompatibilityCheckResult(ApplicabilityState applicabilityState, string reason)
        {
            this.m_applicabilityState = applicabilityState;
            this.m_reason = reason;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the applicability state.
        /// </summary>
        public ApplicabilityState ApplicabilityState
        {
            get
            {
                return this.m_applicabilityState;
            }
        }

        /// <summary>
        /// Gets the reason.
        /// </summary>
        public string Reason
        {
            get
            {
                return this.m_reason;
            }
        }

        #endregion
    }
}
