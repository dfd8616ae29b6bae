/*
 * Shared drop target for the terminal's side zones, where each subclass sets SideIndex and the
 * insert position. DragOver accepts a catalog product or an existing Module and applies the insert
 * or move to a validation collection. It checks that collection through Parent.ValidateModuleList
 * and blocks a failing drop by nulling Data and clearing Effects. Drop then inserts a new Module
 * at GetInsertPosition or moves the dragged module onto the module at SideIndex, so it relies on
 * the SideIndex left by the last DragOver.
 */
using System.Linq;
using System.Windows;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels;
using GongSolutions.Wpf.DragDrop;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    public abstract class SideDropHandler : IDropTarget
    {
        protected readonly TerminalControlView Parent;
        private bool _isDropAllowed;
        protected MousePositionWithinModule Position;
        /// <summary>
        /// Stays -1 until a subclass assigns it in DragOver, and Drop indexes Parent.Modules with
        /// it.
        /// </summary>
        protected int SideIndex = -1;

        protected SideDropHandler(TerminalControlView parent)
        {
            Parent = parent;
        }

        public void DragEnter(IDropInfo dropInfo)
        {
            DragHandler.SetDragDropEffects(dropInfo);
        }

        public void DragLeave(IDropInfo dropInfo)
        {
            dropInfo.Effects = DragDropEffects.None;
        }

        public virtual void DragOver(IDropInfo dropInfo)
        {
            DragHandler.SetDragDropEffects(dropInfo);
            Parent.listbox.SelectedItem = null;

            // Any other payload returns early and leaves Data and the previous validity result as
            // they were.
            IModule sourceItem = (IModule)(dropInfo.Data as CatalogModuleProductViewModel) ?? dropInfo.Data as Module;
            if (sourceItem == null)
            {
                return;
            }

            _isDropAllowed = ValidateItemDrop(sourceItem);
            // Once Data is null, Drop matches no case and does nothing.
            if (!_isDropAllowed)
            {
                dropInfo.Data = null;
            }

            DragHandler.SetDragDropEffects(dropInfo);
            dropInfo.DropTargetAdorner = typeof(ItemInsertAdorner);

            if (!_isDropAllowed)
            {
                dropInfo.Effects = DragDropEffects.None;
            }

            DragHandler.SetDragDropEffects(dropInfo);

            foreach (Module item in Parent.Modules)
            {
                item.SignalReplaceDrop = false;
            }
        }

        protected abstract int GetInsertPosition();

        private bool ValidateItemDrop(IModule sourceItem)
        {
            // Validation runs against the collection the builder returns, with the proposed insert
            // or move applied.
            var validationModules = new ValidationModuleCollectionBuilder(Parent.Modules);

            switch (sourceItem)
            {
                case CatalogModuleProductViewModel type:
                    validationModules.InsertCatalogItem(type, GetInsertPosition());
                    break;
                case Module module:
                    // A move targets SideIndex itself, while a catalog insert uses
                    // GetInsertPosition.
                    validationModules.MoveModule(module, SideIndex); //drag from list with move
                    break;
            }

            return Parent.ValidateModuleList(validationModules.GetCollectionForValidation(),
                TerminalConfigurationChangeMode.Normal);
        }

        public void Drop(IDropInfo dropInfo)
        {
            Parent.ResetClipboard();

            switch (dropInfo.Data)
            {
                case CatalogModuleProductViewModel type:
                    Parent.OnInsertModuleAction?.Invoke(GetInsertPosition(), new Module(type));
                    break;
                case Module module:
                    // The module now at SideIndex is the target that the dragged module is moved
                    // onto.
                    Parent.ListBoxDropHandler.MoveTerminalItem(Parent.Modules[SideIndex], module);
                    break;
            }
        }
    }
}
