/*
 * Drop target for the right edge of the terminal, which aims every drop at the end of the module
 * list.
 */
using Zallevia.Plugin.UI.Controls.Interfaces;
using GongSolutions.Wpf.DragDrop;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    public class RightDropHandler : SideDropHandler
    {
        public RightDropHandler(TerminalControlView parent)
            : base(parent)
        {
            Position = MousePositionWithinModule.Right;
        }

        public override void DragOver(IDropInfo dropInfo)
        {
            SideIndex = Parent.Modules.Count - 1;
            base.DragOver(dropInfo);
        }

        protected override int GetInsertPosition()
        {
            // With four modules SideIndex is 3, so a catalog insert goes to position 4, after the
            // last module.
            return SideIndex + 1;
        }
    }
}
