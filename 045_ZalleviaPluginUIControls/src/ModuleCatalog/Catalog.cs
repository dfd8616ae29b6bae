/*
 * Builds lists of catalog modules keyed by category, plus one extra entry under CategoryAll that
 * holds every module passing a filter. The constructor runs Refresh with a filter that accepts
 * everything. Refresh clears the dictionary, adds the CategoryAll list first, then adds one list
 * per distinct Category found by GetCategorizedModuleLists, and finally raises CatalogChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.UI.Controls.ModuleCatalog
{
    public class Catalog
    {
        public static readonly string CategoryAll = Zallevia.Plugin.CPX_AP.Localization.LocalizedTexts.CPX_AP_Ctrls_ModuleCatalog_All;

        private readonly List<CatalogModuleProduct> _allModules;

        public Catalog(List<CatalogModuleProduct> devices)
        {
            _allModules = devices;
            CategorizedModuleLists = new Dictionary<string, List<CatalogModuleProduct>>();
            // CatalogChanged is raised here too, but no handler can be attached during
            // construction, so this first call only fills the lists.
            Refresh(instance => true);
        }

        public event EventHandler CatalogChanged;

        public Dictionary<string, List<CatalogModuleProduct>> CategorizedModuleLists { get; private set; }

        private void Refresh(Func<CatalogModuleProduct, bool> moduleFilter)
        {
            CategorizedModuleLists.Clear();
            var all = _allModules.Where(moduleFilter).ToList();
            // Added before the per-category lists, so a module whose Category equals the
            // CategoryAll text makes the later Add throw a duplicate-key exception.
            CategorizedModuleLists.Add(CategoryAll, all);
            foreach (var categorizedModuleList in GetCategorizedModuleLists(all))
            {
                CategorizedModuleLists.Add(categorizedModuleList.Key, categorizedModuleList.Value);
            }
            OnCatalogChanged(this, EventArgs.Empty);
        }

        private static IDictionary<string, List<CatalogModuleProduct>> GetCategorizedModuleLists(List<CatalogModuleProduct> modules)
        {
            var result = new Dictionary<string, List<CatalogModuleProduct>>();
            // GroupBy keeps categories in order of first appearance and keeps module order inside
            // each group. A null Category becomes a null key, which Dictionary.Add rejects.
            var moduleGroupedByCategory = modules.GroupBy(x => x.Category);
            foreach (var moduleGrouping in moduleGroupedByCategory)
            {
                result.Add(moduleGrouping.Key, moduleGrouping.ToList());
            }

            return result;
        }

        protected virtual void OnCatalogChanged(object sender, EventArgs e)
        {
            CatalogChanged?.Invoke(sender, e);
        }
    }
}
