using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Localization.Localization;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;
using Zallevia.Parameter.ViewModels;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Wrappers.Arrays
{
    /// <summary>
    /// Wrapper class(groups parameters)
    /// </summary>
    /// <seealso cref="Zallevia.Parameter.ViewModels.ParameterSubGroupViewModel" />
    /// <seealso cref="Zallevia.Commissioning.Common.UI.WPF.Interfaces.Controls.ListGroupingBaseControl.Headers.IsHeaderContentMarker" />
    public class ParameterArrayWrapper : ParameterSubGroupViewModel, IParameterArrayGrouping
    {
        #region Fields

        private IEnumerable<object> _lastRegisteredItems;
        private bool _isExpanded = true;
        private bool _isArrayExpanded;
        private readonly bool _selfGeneratedItems;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ParameterArrayWrapper" /> class.
        /// </summary>
        /// <param name="parameters">The array parameters.</param>
        /// <param name="externalSourcesResolver">The ExternalSourcesResolver.</param>
        /// <param name="nameOverride">The name override.</param>
        /// <exception cref="ArgumentNullException"></exception>
        public ParameterArrayWrapper(IReadOnlyCollection<IParameter> parameters, IExternalSourcesResolver externalSourcesResolver, string nameOverride = null)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException(nameof(parameters));
            }

            var parameterWrappers = parameters
                    .Where(x => x != null)
                    .Select(x => CreateParameterWrapper(x, externalSourcesResolver))
                    .ToList();

            Items = new ObservableCollection<ParameterWrapper>(parameterWrappers);
            Name = nameOverride ?? parameters.FirstOrDefault()?.Name.Value ?? LocalizedTexts.ParameterArrayWrapperEmptyGroupText;
            Header = new ComponentAddressListGroupingControlHeader(parameters.FirstOrDefault()?.ComponentAddress);

            _selfGeneratedItems = true;
        }

        public ParameterArrayWrapper(IReadOnlyCollection<ParameterWrapper> parameterWrappers, string nameOverride = null)
        {
            if (parameterWrappers == null)
            {
                throw new ArgumentNullException(nameof(parameterWrappers));
            }

            Items = new ObservableCollection<ParameterWrapper>(parameterWrappers);
            Name = nameOverride ?? parameterWrappers.FirstOrDefault()?.Name ?? LocalizedTexts.ParameterArrayWrapperEmptyGroupText;
            Header = new ComponentAddressListGroupingControlHeader(parameterWrappers.FirstOrDefault()?.ComponentAddress);
        }

        #endregion

        #region Getter

        public ParameterWrapper FirstParameterWrapper => (ParameterWrapper)Items?.FirstOrDefault();

        public string BindableValueText
        {
            get
            {
                if (!(Items?.OfType<ParameterWrapper>() is { } parameterWrappers))
                {
                    return default;
                }

                if (FirstParameterWrapper?.DataTypeDefinition is IEnumDataTypeDefinition)
                {
                    return "[ " + string.Join(Separator,
                        parameterWrappers
                            .Reverse()
                            .Select(x => x.ObjectValue?.ToString())) + " ]";
                }

                if (FirstParameterWrapper?.DataTypeDefinition is IUnionDataTypeDefinition)
                {
                    return "[ " + string.Join(Separator,
                        parameterWrappers
                            .Reverse()
                            .Select(x => x.SelectedUnionDataTypeDefinition is IEnumDataTypeDefinition ? x.ObjectValue?.ToString() : x.BindableValueText)) + " ]";
                }

                return "[ " + string.Join(Separator,
                    parameterWrappers
                        .Reverse()
                        .Select(x => x.BindableValueText)) + " ]";
            }
        }

        public string Separator => NumberFormatInfo.CurrentInfo.NumberDecimalSeparator == "," ? " ; " : ", ";

        /// <summary>
        /// Gets the parameter array address.
        /// </summary>
        public IParameterArrayAddress ParameterArrayAddress => (Items?.FirstOrDefault() as ParameterWrapper)?.ParameterArrayAddress;

        /// <summary>
        /// Gets the address of this model.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        public IAddress Address => ParameterArrayAddress;

        /// <summary>
        /// Gets a value indicating whether this instance is disabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is disabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsArrayDisabled => Items?.OfType<ParameterWrapper>().All(p => p.IsDisabled) ?? false;

        /// <summary>
        /// Gets a value indicating whether true if this instance is a header or header member within a list grouping control.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is header; otherwise, <c>false</c>.
        /// </value>
        public bool IsArrayHeader => true;

        /// <summary>
        /// Gets a value indicating whether this view model is a header item.
        /// </summary>
        /// <value>
        /// <b>True</b> if this view model is a header item for a list grouping control; otherwise, <b>false</b>.
        /// </value>
        public bool IsHeader => false;

        /// <summary>
        /// Gets a reference to the view model header to use for a list grouping control.
        /// </summary>
        public IListGroupingControlHeader Header { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is expanded.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is expanded; otherwise, <c>false</c>.
        /// </value>
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                _isExpanded = value;
                OnPropertyChanged(nameof(IsExpanded));
            }
        }

        public bool IsArrayExpanded
        {
            get => _isArrayExpanded;
            set
            {
                if (value == _isArrayExpanded)
                {
                    return;
                }

                _isArrayExpanded = value;
                if (!(Items?.OfType<ParameterWrapper>() is { } parameterWrappers))
                {
                    return;
                }

                foreach (var p in parameterWrappers)
                {
                    p.IsArrayExpanded = value;
                }

                OnPropertyChanged(nameof(IsArrayExpanded));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a conflict.
        /// </summary>
        public bool HasConflict => (Items?.FirstOrDefault() as ParameterWrapper)?.HasConflict ?? false;

        /// <summary>
        /// Gets a value indicating whether this instance is only in highest priority definition.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is only in highest priority definition; otherwise, <c>false</c>.
        /// </value>
        public bool IsOnlyInHighestPriorityDefinition => (Items?.FirstOrDefault() as ParameterWrapper)?.IsOnlyInHighestPriorityDefinition ?? false;

        /// <summary>
        /// Gets a value indicating whether this instance is not in highest priority definition.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is not in highest priority definition; otherwise, <c>false</c>.
        /// </value>
        public bool IsNotInHighestPriorityDefinition => (Items?.FirstOrDefault() as ParameterWrapper)?.IsNotInHighestPriorityDefinition ?? false;

        public bool ShowNotification => false;
        #endregion

        #region Methods

        protected virtual ParameterWrapper CreateParameterWrapper(IParameter parameter, IExternalSourcesResolver externalSourcesResolver) => new ParameterWrapper(parameter, externalSourcesResolver);

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (String.IsNullOrEmpty(propertyName) || propertyName == nameof(Items))
            {
                Deregister(_lastRegisteredItems);
                Register(Items);

                OnPropertyChanged(nameof(BindableValueText));
            }
        }

        private void Deregister(IEnumerable<object> items)
        {
            if (items == null)
            {
                return;
            }

            if (items is INotifyCollectionChanged notifyCollectionChanged)
            {
                notifyCollectionChanged.CollectionChanged -= CollectionOnCollectionChanged;
            }

            DeregisterItems(items);
        }

        private void DeregisterItems(IEnumerable<object> items)
        {
            foreach (var item in items)
            {
                if (item is ParameterWrapper parameter)
                {
                    parameter.PropertyChanged -= ParameterWrapperOnPropertyChanged;
                }
            }
        }

        private void Register(IEnumerable<object> items)
        {
            if (items == null)
            {
                return;
            }

            if (items is INotifyCollectionChanged notifyCollectionChanged)
            {
                notifyCollectionChanged.CollectionChanged += CollectionOnCollectionChanged;
            }

            RegisterItems(items);

            _lastRegisteredItems = items;
        }

        private void RegisterItems(IEnumerable<object> items)
        {
            foreach (var item in items)
            {
                if (item is ParameterWrapper parameter)
                { 
                    parameter.PropertyChanged += ParameterWrapperOnPropertyChanged;
                }
            }
        }

        private void CollectionOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                DeregisterItems(e.OldItems.Cast<object>());
            }

            DeregisterItems(_lastRegisteredItems);
            RegisterItems(Items);

            OnPropertyChanged(nameof(BindableValueText));
        }

        private void ParameterWrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (String.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(BindableValueText))
            {
                OnPropertyChanged(nameof(BindableValueText));
            }

            if (e.PropertyName == nameof(ParameterWrapper.IsDisabled))
            {
                OnPropertyChanged(nameof(IsArrayDisabled));
            }
        }

        #endregion

        #region IDisposable

        #region Members

        public bool IsDisposed { get; private set; }

        #endregion

        #region Methods

        public void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void DisposeManaged()
        {
            if (!(Items?.OfType<IDisposable>() is { } parameterWrappers))
            {
                return;
            }

            if (_selfGeneratedItems)
            {
                foreach (var parameterWrapper in parameterWrappers)
                {
                    parameterWrapper.Dispose();
                }
            }
            Items = null;
        }

        protected virtual void DisposeUnmanaged()
        {
        }

        [Obsolete("Do not override this method. Override DisposeManaged or DisposeUnmanaged instead.")]
        protected virtual void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                DisposeManaged();
            }

            DisposeUnmanaged();

            IsDisposed = true;
        }

        protected void ThrowIfDisposed()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        #endregion

        #endregion
    }
}
