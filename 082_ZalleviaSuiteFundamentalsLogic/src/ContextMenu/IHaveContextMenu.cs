/*
 * Supplies the entries of a context menu built for an element whose DataContext implements it.
 */
using System.Collections.Generic;

namespace Zallevia.SuiteFundamentals.Logic.ContextMenu
{
    public interface IHaveContextMenu
    {
        IList<ContextMenuItemBaseViewModel> ContextMenuItems { get; }
    }
}
