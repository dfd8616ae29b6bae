/*
 * Grid implementation of IUndoCommand; its constructor, Undo and Redo have empty bodies.
 */
namespace Zallevia.EditorSDK.Forms.Grid
{
    using Zallevia.Common.UndoSupport;

    public class GridUndoCommand : IUndoCommand
    {

        public GridUndoCommand()
        {
        }

        public void Undo()
        {
        }

        public void Redo()
        {
        }
    }
}
