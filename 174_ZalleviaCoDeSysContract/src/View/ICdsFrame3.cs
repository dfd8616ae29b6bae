using Zallevia.CoDeSys.Contract.Runtime;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// Proxy interface for the object IDEFrame
    /// </summary>
    public interface ICdsFrame3 : ICdsFrame2
    {
        /// <summary>
        /// MainForm of the IDEFrame. This will be used only for window handle activation or focus purpose only.
        /// This should not be used for any operation.
        /// Specially this should not be used for getting DPI awareness in IDE.
        /// </summary>
        ICdsMainForm MainForm { get; }
    }
}
