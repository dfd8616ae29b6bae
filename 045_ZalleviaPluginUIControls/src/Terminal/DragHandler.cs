using System.Windows;
using Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels;
using GongSolutions.Wpf.DragDrop;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    /// <summary>
    /// Drags onto the terminal: a catalog entry dragged onto the terminal is copied in, a module of the terminal is moved,
    /// anything else is not taken.
    /// </summary>
    public static class DragHandler
    {
        public static void SetDragDropEffects(IDropInfo dropInfo)
        {
            switch (dropInfo.Data)
            {
                case CatalogModuleProductViewModel _:
                    dropInfo.Effects = DragDropEffects.Copy;
                    break;
                case Module _:
                    dropInfo.Effects = DragDropEffects.Move;
                    break;
                default:
                    dropInfo.Effects = DragDropEffects.None;
                    break;
            }
        }
    }
}
