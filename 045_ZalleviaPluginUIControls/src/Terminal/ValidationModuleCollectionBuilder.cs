/*
 * Keeps the original Module list and a second IModule collection obtained from modules.Copy().
 * Inserts and moves change only that second collection, but every index is looked up in _modules.
 * The results stay aligned only while both collections still have the same order, so the order of
 * calls matters. GetCollectionForValidation returns the second collection.
 */
using System.Collections.ObjectModel;
using Zallevia.Plugin.UI.Controls.Interfaces;
using Zallevia.Plugin.UI.Controls.ModuleCatalog.ViewModels;

namespace Zallevia.Plugin.UI.Controls.Terminal
{
    public class ValidationModuleCollectionBuilder
    {
        private readonly ObservableCollection<Module> _modules;
        private readonly ObservableCollection<IModule> _validationCollection;
        
        public ValidationModuleCollectionBuilder(ObservableCollection<Module> modules)
        {
            _modules = modules;
            _validationCollection = modules.Copy();
        }

        public void InsertCatalogItem(CatalogModuleProductViewModel catalogItem, int insertPosition)
        {
            _validationCollection.Insert(insertPosition, new Module(catalogItem));
        }

        public void MoveModule(Module sourceModule, Module targetModule)
        {
            // IndexOf returns -1 for a target that is not in _modules, and Move then throws an
            // out-of-range exception.
            MoveModule(sourceModule, _modules.IndexOf(targetModule));
        }

        public void MoveModule(Module sourceModule, int targetIndex)
        {
            var sourceIndex = _modules.IndexOf(sourceModule);

            // When IsMouseOverSlotIn is true, ClearSlotIn is called on the validation entry at the
            // source index. The move then applies to the module held in SlotIn, at that module's
            // own index in _modules.
            if (sourceModule.IsMouseOverSlotIn())
            {
                _validationCollection[sourceIndex].ClearSlotIn();
                sourceModule = (Module)sourceModule.SlotIn;
                sourceIndex = _modules.IndexOf(sourceModule);
            }
            _validationCollection.Move(sourceIndex, targetIndex);
        }

        public ObservableCollection<IModule> GetCollectionForValidation()
        {
            // Returns the same instance each time, so later calls keep changing the collection the
            // caller holds.
            return _validationCollection;
        }
    }
}
