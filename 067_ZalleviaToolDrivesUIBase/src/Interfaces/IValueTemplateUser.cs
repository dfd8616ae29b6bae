using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.CommonUIComponents.Helpers;

namespace Zallevia.Tool.Drives.UIBase.Interfaces
{
    /// <summary>
    /// Contract for editing a single value through text, commands and legal choices.
    /// </summary>
    public interface IValueTemplateUser : ITemplateUserBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Get the DataTypeDefinition used for the value.
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }

        /// <summary>
        /// Get the value type.
        /// </summary>
        Type ValueType { get; }

        /// <summary>
        /// Get or set the (suggested) value as string.
        /// Note, that dependant on the underlying datatype, the value can also
        /// be identified as union or not even legal and will jump back to the previous legal value.
        /// </summary>
        string BindableValueText { get; set; }

        /// <summary>
        /// Get whether the value container is writeable.
        /// </summary>
        bool IsWriteable { get; }

        /// <summary>
        /// Gets a command which is bound to the lost_focus_event of UI-Elements
        /// and provokes the viewmodel to update the value.
        /// </summary>
        RelayCommand LostFocusUpdateCommand { get; }

        /// <summary>
        /// Gets a command wich is bound to the enter_key_event of a ui-element
        /// and provokes the viewmodel to update the value.
        /// </summary>
        RelayCommand EnterPressesCommand { get; }

        /// <summary>
        /// Gets a command to Add a new value to a dictionary
        /// </summary>
        RelayCommand DictionaryAddButtonCommand { get; }

        /// <summary>
        /// Gets a command to remove a value from a dictionary
        /// </summary>
        RelayCommand DictionaryRemoveButtonCommand { get; }

        /// <summary>
        /// Get whether the gui should show the notification button
        /// </summary>
        bool ShowNotification { get; }

        /// <summary>
        /// Gets the Migration Notification Header.
        /// </summary>
        string NotificationHeader { get; }

        /// <summary>
        /// Gets the Migration Notification Text.
        /// </summary>
        string NotificationText { get; }

        /// <summary>
        /// Get or set the dataTypeDefinition used in the union
        /// </summary>
        IDataTypeDefinition SelectedUnionDataTypeDefinition { get; set; }

        /// <summary>
        /// Gets the data type definitions used in the underlying union type.
        /// </summary>
        IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }

        /// <summary>
        /// Gets or sets an object which can be used for additionally
        /// informations provided to the template. (Bitfield representation of
        /// values,...)
        /// </summary>
        object ObjectValue { get; set; }

        /// <summary>
        /// Gets a list of allowed values, if none is allowed then null is returned.
        /// </summary>
        IEnumerable LegalPossibilities { get; }

        /// <summary>
        /// Short display name of the value.
        /// </summary>
        string ShortName { get; }

        /// <summary>
        /// Tells the view whether CommonBindableValues should be offered.
        /// </summary>
        bool HasCommonBindableValues { get; }

        /// <summary>
        /// Frequently used values that the view can offer for quick selection.
        /// </summary>
        IEnumerable<string> CommonBindableValues { get; }
    }
}
