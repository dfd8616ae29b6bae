/*
 * Presents a dynamic parameter creator as one row of a grouped list, with its appendix parameter's
 * value shown and edited as if it were the row's own value. The constructor builds a header from
 * the creator definition's component address and wraps the appendix parameter. It subscribes to
 * that wrapper's property changes, so this object re-raises them under its own property names. The
 * add and remove commands pass the appendix value's current text to the creator, so a user types a
 * value into the appendix field and then runs a command.
 */
using System.ComponentModel;
using System.Diagnostics;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;
using Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.Theme.Infrastructure;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers
{
    [DebuggerDisplay("<DynamicParameterCreatorWrapper> {DynamicParameterCreator.ParameterBaseAddress}, {DynamicParameterCreator.AppendixParameter.Name.Value}: ObjectValue = {DynamicParameterCreator.AppendixParameter.ObjectValue}")]
    public class DynamicParameterCreatorWrapper : ViewModelBase, IsHeaderContentMarker, IValueFilteredItem
    {
        public DynamicParameterCreatorWrapper(IDynamicParameterCreator dynamicParameterCreator)
        {
            DynamicParameterCreator = dynamicParameterCreator;

            // The header groups this row under the component address of the creator definition,
            // the same address that ComponentAddress returns.
            Header = new ComponentAddressListGroupingControlHeader(DynamicParameterCreator.DynamicParameterCreatorDefinition.ComponentAddress);

            AppendixParameterWrapper = new DynamicParameterCreatorAppendixParameterWrapper(DynamicParameterCreator.AppendixParameter);
            // Without this subscription, bindings to Name, BindableValueText and the other
            // forwarded properties would never refresh when the appendix parameter changes.
            AppendixParameterWrapper.PropertyChanged += AppendixParameterWrapperOnPropertyChanged;

            // New rows start expanded in the list.
            IsExpanded = true;

            // The command parameter x is ignored; the value is read from the appendix parameter as
            // a string at the moment the command runs, not when the command is created.
            AddCommand = new RelayCommand(x =>
            {
                DynamicParameterCreator.AddParameter(AppendixParameterWrapper.GetAs<string>());
            });

            RemoveCommand = new RelayCommand(x =>
            {
                DynamicParameterCreator.RemoveParameter(AppendixParameterWrapper.GetAs<string>());
            });
        }

        public DynamicParameterCreatorAppendixParameterWrapper AppendixParameterWrapper { get; }

        public IDynamicParameterCreator DynamicParameterCreator { get; }

        public bool IsHeader { get { return false; } }

        public IListGroupingControlHeader Header { get; }

        /// <summary>
        /// Yields null instead of throwing when the creator or its definition is missing.
        /// </summary>
        public IComponentAddress ComponentAddress => DynamicParameterCreator?.DynamicParameterCreatorDefinition?.ComponentAddress;

        private bool _isExpanded;
        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool ShowNotification { get { return false; } }

        public RelayCommand AddCommand { get; }
        public RelayCommand RemoveCommand { get; }

        public IAddress Address => AppendixParameterWrapper.Address;
        public string Name => AppendixParameterWrapper.Name;
        public bool IsUserWritable => AppendixParameterWrapper.IsUserWritable;
        public IDataTypeDefinition DataTypeDefinition => AppendixParameterWrapper.DataTypeDefinition;
        /// <summary>
        /// Reads and writes go straight to the appendix wrapper; a write is silently dropped when
        /// no wrapper exists, and a read then yields null.
        /// </summary>
        public virtual string BindableValueText
        {
            get => AppendixParameterWrapper?.BindableValueText;
            set
            {
                if (AppendixParameterWrapper != null)
                    AppendixParameterWrapper.BindableValueText = value;
            }
        }
        /// <summary>
        /// Falls back to false when no appendix wrapper exists.
        /// </summary>
        public bool ValueIsCurrentDefaultValue => AppendixParameterWrapper?.ValueIsCurrentDefaultValue ?? false;
        public ValueContainerType ValueContainerType => ValueContainerType.DynamicParameterCreator;

        /// <summary>
        /// Only the names checked below are relayed; any other appendix property change, Address
        /// for example, raises nothing here.
        /// </summary>
        private void AppendixParameterWrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null or empty property name means every property changed, so it is forwarded as
            // string.Empty to refresh all bindings on this row.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                OnPropertyChanged(string.Empty);
                return;
            }

            if (e.PropertyName == nameof(AppendixParameterWrapper.ValueIsCurrentDefaultValue))
            {
                OnPropertyChanged(nameof(ValueIsCurrentDefaultValue));
                return;
            }

            if (e.PropertyName == nameof(AppendixParameterWrapper.DataTypeDefinition))
            {
                OnPropertyChanged(nameof(DataTypeDefinition));
                return;
            }

            if (e.PropertyName == nameof(AppendixParameterWrapper.IsUserWritable))
            {
                OnPropertyChanged(nameof(IsUserWritable));
                return;
            }

            if (e.PropertyName == nameof(AppendixParameterWrapper.Name))
            {
                OnPropertyChanged(nameof(Name));
                return;
            }

            if (e.PropertyName == nameof(AppendixParameterWrapper.BindableValueText))
            {
                OnPropertyChanged(nameof(BindableValueText));
            }
        }
    }
}
