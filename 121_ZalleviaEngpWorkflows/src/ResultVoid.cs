namespace Zallevia.Engp.Workflows
{
    /// <summary>
    /// Represents a result of called ENGP method sequence without a concrete result, e.g., in the case of a write sequence.
    /// </summary>
    public class ResultVoid
    {
        /// <summary>
        /// Default constructor 
        /// </summary>
        public ResultVoid()
        {
        }
    }
}
