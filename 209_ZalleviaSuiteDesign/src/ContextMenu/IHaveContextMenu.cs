/*
 * Contract for a type that supplies the items of its context menu.
 */
using System.Collections.Generic;

namespace Zallevia.Suite.Design.ContextMenu
{
    public interface IHaveContextMenu
    {
        IList<ContextMenuItemBaseViewModel> ContextMenuItems { get; }
    }
}
