/*
 * Builds one selectable entry for the module list dialog, labelled with a localized prefix, the
 * module's AP address and a module name. The name comes from the engineering component. When that
 * engineering component is the component's main one, the component's own name takes priority.
 * After construction, StartTrackingChanges subscribes to property changes on the engineering
 * component, and also on the component when it is the main one. Each "Name" change rebuilds the
 * label and raises PropertyChanged for the UI. DisposeManaged removes the same subscriptions under
 * the same condition.
 */
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Commissioning.Common;
using Zallevia.Common.Contract;
using IComponent = Zallevia.ComponentData.Contract.IComponent;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ExportParameterCtx
{
    /// <summary>
    /// Represents a list box item with the properties and methods required by export parameter UI to display module list dialog.
    /// </summary>
    internal sealed class ModuleListBoxItem : DisposableBase, INotifyPropertyChanged
    {
        private readonly IComponent _component;
        private readonly IEngineeringComponent _engineeringComponent;
        private string _name;
        public ModuleListBoxItem(IComponent component, IEngineeringComponent engineeringComponent, ushort apAddress)
        {
            _component = component;
            _engineeringComponent = engineeringComponent;
            ApAddress = apAddress;
            // The label is computed once here and afterwards only refreshed by name-change events.
            _name = GetModuleDisplayName();
        }

        private string GetModuleDisplayName()
        {
            // For example, AP address 3 and module name "M1" give the prefix text followed by " 3
            // - M1".
            return $"{LocalizedTexts.RockwellExportUIModuleListBoxItemModule} {ApAddress} - {GetModuleName()}";
        }

        private string GetModuleName()
        {
            // The order code is used only when the engineering component's name value is null. If
            // there is no engineering component, the result is null.
            var name = _engineeringComponent?.Name.Value ?? _engineeringComponent?.Product?.OrderCode;
            // Renaming the component only overrides the engineering name when both refer to the
            // same main module.
            if (IsModuleMainEngineeringComponent &&  _component.Name.Value != name)
            {
                //if component names were changed by user and module is also studio module
                var componentName = _component.Name.Value;
                name = componentName;
            }
            return name;
        }

        /// <summary>
        /// This is false when there is no engineering component, or when the component has no main
        /// engineering component. Otherwise it compares the two Ids.
        /// </summary>
        private bool IsModuleMainEngineeringComponent
        {
            get
            {
                if (_engineeringComponent != null)
                {
                    var id = _engineeringComponent.Id;
                    var mainEngineeringComponentId = _component?.MainEngineeringComponent?.Id;
                    if (!mainEngineeringComponentId.HasValue)
                    {
                        return false;
                    }

                    return (id == mainEngineeringComponentId.GetValueOrDefault());
                }
                return false;
            }
        }

        /// <summary>
        /// This must be called once after construction to keep Name live. Each subscription added
        /// here is matched by a removal in DisposeManaged.
        /// </summary>
        public void StartTrackingChanges()
        {
            if (IsModuleMainEngineeringComponent)
            {
                EventHelper.AddHandler<IItemBase, string>(
                    _component.PropertyChanged,
                    OnModulePropertyChanged);
            }
            EventHelper.AddHandler<IItemBase, string>(
                    _engineeringComponent.PropertyChanged,
                    OnModulePropertyChanged);
        }

        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                // Assigning an equal value raises no notification, so refreshes that give the same
                // label do not update the UI.
                if (value == _name)
                {
                    return;
                }

                _name = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This keeps the ushort address passed to the constructor, widened to int.
        /// </summary>
        public int ApAddress { get; }

        private bool _isSelected;

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }

            set
            {
                if (value == _isSelected)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected override void DisposeManaged()
        {
            // The condition is the same as in StartTrackingChanges, so only handlers that were
            // added get removed.
            if (IsModuleMainEngineeringComponent)
            {
                EventHelper.RemoveHandler<IItemBase, string>(
                    _component.PropertyChanged,
                    OnModulePropertyChanged);
            }

            EventHelper.RemoveHandler<IItemBase, string>(
                _engineeringComponent.PropertyChanged,
                OnModulePropertyChanged);

            base.DisposeManaged();
        }

        private void OnModulePropertyChanged(object sender, string propertyName)
        {
            // Only name changes matter, because the label depends on nothing else that can change
            // after construction.
            if(propertyName != nameof(Name))
            {
                return;
            }

            Name = GetModuleDisplayName();
        }
    }
}
