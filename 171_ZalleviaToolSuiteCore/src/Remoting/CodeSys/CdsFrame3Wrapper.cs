/*
 * Extends the ICdsFrame2 wrapper with the main form of an ICdsFrame3, read through SafeInvoke on
 * each access.
 */
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    internal class CdsFrame3Wrapper : CdsFrame2Wrapper, ICdsFrame3
    {
        public CdsFrame3Wrapper(ICdsFrame3 wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        public ICdsMainForm MainForm =>
            SafeInvoke((ICdsFrame3 frame) => frame.MainForm);
    }
}
