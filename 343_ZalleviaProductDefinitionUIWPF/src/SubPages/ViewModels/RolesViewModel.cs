/*
 * Turns the role definitions of a source into a ListCollectionView of RoleDefinitionWrapper items
 * for display. Assigning a different ProductPropertyRoleDefinitions calls Update, which fetches
 * the definitions through GetRoleDefinitions and replaces Roles. Replacing Roles also raises
 * Title. Each wrapper is built with the highest priority id passed to the constructor.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Data;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class RolesViewModel : ViewModelBase, ISubViewModel
    {
        private readonly Guid? _highestPriorityId;
        private IProductPropertyRoleDefinitions _productPropertyRoleDefinitions;
        private ListCollectionView _roles;

        public RolesViewModel(Guid? highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        public ListCollectionView Roles
        {
            get => _roles;
            private set
            {
                _roles = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(Title));
            }
        }

        public IProductPropertyRoleDefinitions ProductPropertyRoleDefinitions
        {
            get => _productPropertyRoleDefinitions;
            set
            {
                // An equal source is ignored, so setting the same instance twice does not rebuild
                // Roles.
                if (Equals(value, _productPropertyRoleDefinitions))
                {
                    return;
                }

                _productPropertyRoleDefinitions = value;
                Update();
            }
        }

        /// <summary>
        /// For example, five roles give "Roles (5)", and with no list yet only "Roles" is shown.
        /// </summary>
        public string Title => Roles is null ? "Roles" : $"Roles ({Roles.Count})";

        /// <summary>
        /// Only the first role decides the merge flag; false when no source has been set.
        /// </summary>
        public bool HasMergedItems => ProductPropertyRoleDefinitions?.GetRoleDefinitions().FirstOrDefault() is Merge.Interfaces.MergedDefinitions.IMergedPropertyDefinition;

        private void Update()
        {
            IEnumerable<IRoleDefinition> roleDefinitions = GetRoleDefinitions();
            // The value is null when no source is set or the source returns null, and the existing
            // Roles view is then left as it is.
            if (roleDefinitions == null)
            {
                return;
            }

            // The projection is copied into an ObservableCollection before the view is built, so
            // the wrappers are created once here rather than enumerated again from the source.
            Roles = new ListCollectionView(new ObservableCollection<RoleDefinitionWrapper>(roleDefinitions.Select(x =>
                new RoleDefinitionWrapper(_highestPriorityId, x))));
        }

        /// <summary>
        /// This is the single point where role definitions are read, and it yields null rather than
        /// throwing when no source is assigned.
        /// </summary>
        private IEnumerable<IRoleDefinition> GetRoleDefinitions()
        {
            return ProductPropertyRoleDefinitions?.GetRoleDefinitions();
        }
    }
}
