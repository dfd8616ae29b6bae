using System;

namespace Zallevia.ToolSuite.Rest.Utils.Exceptions.Job {
    /// <summary>
    /// Exception that is used to wrap Zallevia.Applications.Kinematics2d.Logics.CollisionDetectionException into an Exception available in code.
    /// </summary>
    class CollisionDetectionException : Exception {
        /// <summary>
        /// Does not derive from the REST base type, so the filter leaves it unmapped.
        /// </summary>
        public CollisionDetectionException(string message) : base(message) {
        }
    }
}
