/*
 * Adds the ICdsFrame2 opening-editor-view event source on top of the frame wrapper, which supplies
 * every ICdsFrame member.
 */
using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.Events;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting.CodeSys
{
    internal class CdsFrame2Wrapper : CdsFrameWrapper, ICdsFrame2
    {
        public CdsFrame2Wrapper(ICdsFrame2 wrappedObject, WrapperContext context)
            : base(wrappedObject, context)
        {
        }

        public IEventSource<ICdsFrame2, IOpeningEditorViewEventArgs> OpeningEditorView =>
            SafeInvoke((ICdsFrame2 frame) => frame.OpeningEditorView);
    }
}
