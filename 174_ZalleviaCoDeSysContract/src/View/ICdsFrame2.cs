using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.Events;

namespace Zallevia.CoDeSys.Contract.View
{
    /// <summary>
    /// Proxy interface for the object IDEFrame
    /// </summary>
    public interface ICdsFrame2 : ICdsFrame
    {
        /// <inheritdoc cref="IOpeningEditorViewEventArgs"/>
        IEventSource<ICdsFrame2, IOpeningEditorViewEventArgs> OpeningEditorView { get; }
    }
}
