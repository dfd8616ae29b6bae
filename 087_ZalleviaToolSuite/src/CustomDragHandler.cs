/*
 * Fills empty drag data from the source items: nothing for none, the item itself for one, and the
 * library's dynamically typed list for several. Copy and Move are allowed only when data exists,
 * otherwise the effect is None. Data that is already set is kept.
 */
using System.Linq;
using GongSolutions.Wpf.DragDrop;

namespace Zallevia.ToolSuite
{
    public class CustomDragHandler : DefaultDragHandler
    {
        public override void StartDrag(IDragInfo dragInfo)
        {
            var sourceItems = dragInfo.SourceItems.Cast<object>();
            if (dragInfo.Data == null)
            {
                switch (sourceItems.Count())
                {
                    case 0:
                        break;
                    case 1:
                        dragInfo.Data = sourceItems.First();
                        break;
                    default:
                        dragInfo.Data = GongSolutions.Wpf.DragDrop.Utilities.TypeUtilities.CreateDynamicallyTypedList(dragInfo.SourceItems);
                        break;
                }
            }
            dragInfo.Effects = dragInfo.Data != null ? System.Windows.DragDropEffects.Copy | System.Windows.DragDropEffects.Move : System.Windows.DragDropEffects.None;
        }

        
    }
}
