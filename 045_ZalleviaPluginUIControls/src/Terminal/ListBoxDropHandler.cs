using System.Windows;
using GongSolutions.Wpf.DragDrop;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    /// <summary>
    /// Drops onto the terminal's modules: a catalog entry on the left or right edge of a module is inserted beside it, on
    /// its middle it replaces the module; a module of the terminal is moved to the target's place.
    /// </summary>
    public class ListBoxDropHandler : IDropTarget
    {
        private readonly TerminalControlView _parent;
        private bool _isDropAllowed;

        public ListBoxDropHandler(TerminalControlView parent)
        {
            _parent = parent;
        }

        public void DragEnter(IDropInfo dropInfo)
        {
            DragHandler.SetDragDropEffects(dropInfo);
        }

        public void DragLeave(IDropInfo dropInfo)
        {
            dropInfo.Effects = DragDropEffects.None;
        }

        public void DragOver(IDropInfo dropInfo)
        {
            DragHandler.SetDragDropEffects(dropInfo);

            IModule sourceItem = (IModule)(dropInfo.Data as CatalogModuleProductViewModel) ?? dropInfo.Data as Module;
            if (sourceItem == null || !(dropInfo.TargetItem is Module target))
            {
                return;
            }

            var position = dropInfo.GetMouseAlignmentRelativeToTarget();
            target.PositionOnDrag = position;

            foreach (var module in _parent.Modules)
            {
                module.SignalReplaceDrop = ReferenceEquals(module, target) && IsReplace(position) && sourceItem is CatalogModuleProductViewModel;
            }

            dropInfo.DropTargetAdorner = typeof(ItemInsertAdorner);
            _isDropAllowed = ValidateItemDrop(sourceItem, target, position);

            if (!_isDropAllowed)
            {
                dropInfo.Effects = DragDropEffects.None;
            }
        }

        public void Drop(IDropInfo dropInfo)
        {
            _parent.ResetClipboard();

            if (!_isDropAllowed || !(dropInfo.TargetItem is Module target))
            {
                return;
            }

            var position = target.PositionOnDrag;
            target.SignalReplaceDrop = false;
            var targetIndex = _parent.Modules.IndexOf(target);

            switch (dropInfo.Data)
            {
                case CatalogModuleProductViewModel catalogItem when IsReplace(position):
                    _parent.OnReplaceModuleAction?.Invoke(targetIndex, new Module(catalogItem));
                    break;
                case CatalogModuleProductViewModel catalogItem:
                    _parent.OnInsertModuleAction?.Invoke(GetInsertPosition(targetIndex, position), new Module(catalogItem));
                    break;
                case Module module:
                    MoveTerminalItem(target, module);
                    break;
            }
        }

        /// <summary>
        /// Moves a module of the terminal to the place of the target module.
        /// </summary>
        public void MoveTerminalItem(Module targetModule, Module sourceModule)
        {
            var sourceIndex = _parent.Modules.IndexOf(sourceModule);
            var targetIndex = _parent.Modules.IndexOf(targetModule);

            if (sourceIndex < 0 || targetIndex < 0 || sourceIndex == targetIndex)
            {
                return;
            }

            _parent.ModuleMovedAction?.Invoke(sourceIndex, targetIndex);
        }

        private bool ValidateItemDrop(IModule sourceItem, Module target, MousePositionWithinModule position)
        {
            var validationModules = new ValidationModuleCollectionBuilder(_parent.Modules);
            var targetIndex = _parent.Modules.IndexOf(target);

            switch (sourceItem)
            {
                case CatalogModuleProductViewModel catalogItem when IsReplace(position):
                    validationModules.InsertCatalogItem(catalogItem, targetIndex);
                    validationModules.GetCollectionForValidation().RemoveAt(targetIndex + 1);
                    break;
                case CatalogModuleProductViewModel catalogItem:
                    validationModules.InsertCatalogItem(catalogItem, GetInsertPosition(targetIndex, position));
                    break;
                case Module module:
                    validationModules.MoveModule(module, target);
                    break;
            }

            return _parent.ValidateModuleList(validationModules.GetCollectionForValidation(), TerminalConfigurationChangeMode.Normal);
        }

        private static bool IsReplace(MousePositionWithinModule position) =>
            position == MousePositionWithinModule.Center || position == MousePositionWithinModule.Middle || position == MousePositionWithinModule.PlaceholderCenter;

        private static int GetInsertPosition(int targetIndex, MousePositionWithinModule position) =>
            position == MousePositionWithinModule.Right ? targetIndex + 1 : targetIndex;
    }
}
