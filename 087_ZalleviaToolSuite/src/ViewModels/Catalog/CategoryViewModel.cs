/*
 * Wraps a catalog path as a bindable category item with an enabled flag. Equality and hashing use
 * only the path, so two instances built for the same path count as the same item in comparisons
 * and hashed collections.
 */
using System;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.SDK;


namespace Zallevia.ToolSuite.ViewModels.Catalog
{
    public class CategoryViewModel : BindableBase
    {
        /// <summary>
        /// A new category starts enabled.
        /// </summary>
        private bool _isEnabled = true;

        public CategoryViewModel(CatalogPath catalogPath)
        {
            CatalogPath = catalogPath;
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }

        public CatalogPath CatalogPath { get; }

        public override bool Equals(object obj)
        {
            var other = obj as CategoryViewModel;
            return other != null && CatalogPath.Equals(other.CatalogPath);
        }

        public override int GetHashCode()
        {
            return CatalogPath.GetHashCode();
        }
    }
}
