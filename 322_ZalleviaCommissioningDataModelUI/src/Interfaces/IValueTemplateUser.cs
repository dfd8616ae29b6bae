using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Controls.BaseFilterControl.ViewModels;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.UI.WPF.Wrappers;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;

namespace Zallevia.Commissioning.DataModel.UI.WPF.Interfaces
{
    /// <summary>
    ///     Class ConfigPageInputParameter.
    /// </summary>
    public interface IValueTemplateUser : ITemplateUserBase, INotifyPropertyChanged, IValueFilteredItem
    {
        /// <summary>
        ///     Occurs when [value changed by user] is changed.
        /// </summary>
        event EventHandler ValueChangedByUser;

        /// <summary>
        ///     Gets the type of the value.
        /// </summary>
        /// <value>
        ///     The type of the value.
        /// </value>
        Type ValueType { get; }

        /// <summary>
        ///     Gets the special type format.
        /// </summary>
        /// <value>
        ///     The special type format.
        /// </value>
        SpecialTypeFormat SpecialTypeFormat { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance is writable.
        /// </summary>
        /// <value>
        ///     If writable, <c>true</c>; otherwise, <c>false</c>.
        /// </value>
        bool IsWritable { get; }

        /// <summary>
        ///     Gets the lost focus update command.
        /// </summary>
        /// <value>
        ///     The lost focus update command.
        /// </value>
        RelayCommand LostFocusUpdateCommand { get; }

        /// <summary>
        ///     Gets the enter pressed command.
        /// </summary>
        /// <value>
        ///     The enter pressed command.
        /// </value>
        RelayCommand EnterPressesCommand { get; }

        /// <summary>
        ///     Gets a value indicating whether [show notification].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [show notification]; otherwise, <c>false</c>.
        /// </value>
        bool ShowNotification { get; }

        /// <summary>
        ///     Gets the notification header.
        /// </summary>
        /// <value>
        ///     The notification header.
        /// </value>
        string NotificationHeader { get; }

        /// <summary>
        ///     Gets the notification text.
        /// </summary>
        /// <value>
        ///     The notification text.
        /// </value>
        string NotificationText { get; }

        /// <summary>
        ///     Gets or sets the selected union data type definition.
        /// </summary>
        /// <value>
        ///     The selected union data type definition.
        /// </value>
        IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        /// <summary>
        ///     Gets the union data type definitions.
        /// </summary>
        /// <value>
        ///     The union data type definitions.
        /// </value>
        IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }

        /// <summary>
        ///     Gets or sets the object value.
        /// </summary>
        /// <value>
        ///     The object value.
        /// </value>
        object ObjectValue { get; set; }

        /// <summary>
        ///     Gets the legal possibilities.
        /// </summary>
        /// <value>
        ///     The legal possibilities.
        /// </value>
        IEnumerable LegalPossibilities { get; }

        /// <summary>
        ///     Gets the short name of the enum or bit field.
        /// </summary>
        /// <value>
        ///     The short name.
        /// </value>
        string ShortName { get; }

        /// <summary>
        ///     Gets a value indicating whether this instance has common bindable values.
        /// </summary>
        /// <value>
        ///     <c>true</c> if this instance has common bindable values; otherwise, <c>false</c>.
        /// </value>
        bool HasCommonBindableValues { get; }

        /// <summary>
        ///     Gets or sets the selected common bindable value.
        /// </summary>
        /// <value>
        ///     The selected common bindable value.
        /// </value>
        CommonBindableValue SelectedCommonBindableValue { get; set; }

        /// <summary>
        ///     Gets the common bindable values.
        /// </summary>
        /// <value>
        ///     The common bindable values.
        /// </value>
        IEnumerable<CommonBindableValue> CommonBindableValues { get; }

        /// <summary>
        ///     Gets the bit string.
        /// </summary>
        /// <returns>Bit value string.</returns>
        string GetObjectValueAsBitString();

        /// <summary>
        ///     Gets the short text for bindable value.
        /// </summary>
        /// <returns>Short enum text identifier.</returns>
        string GetBindableValueShortText();

        /// <summary>
        ///     Raised when enum selection changes.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">Event arguments.</param>
        void OnEnumSelectionChanged(object sender, SelectionChangedEventArgs e);

        /// <summary>
        ///     Raised when bool value is checked.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">Event arguments.</param>
        void OnBoolChecked(object sender, RoutedEventArgs e);

        /// <summary>
        ///     Raised when bool value is unchecked.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">Event arguments.</param>
        void OnBoolUnchecked(object sender, RoutedEventArgs e);

        /// <summary>
        ///     Raised when common bindable value selection changes.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">Event arguments.</param>
        void OnCommonBindableValueSelectionChanged(object sender, SelectionChangedEventArgs e);

        /// <summary>
        ///     Raised when common bindable value selection changes.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">Event arguments.</param>
        void OnCommonBindableValueKeyUp(object sender, KeyEventArgs e);
    }
}
