/*
 * Event data naming a changed property and the address of the dictionary item it belongs to, given
 * either as a regular or as an internal parameter address.
 */
using System;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    public class DictionaryItemChangedEventArgs : EventArgs
    {
        public DictionaryItemChangedEventArgs(string propertyName, ParameterAddress parameterAddress)
        {
            PropertyName = propertyName;
            ParameterAddress = parameterAddress;
            IsInternal = false;
        }

        public DictionaryItemChangedEventArgs(string propertyName, InternalParameterAddress internalParameterAddress)
        {
            PropertyName = propertyName;
            InternalParameterAddress = internalParameterAddress;
            IsInternal = true;
        }

        public string PropertyName { get; }
        public ParameterAddress ParameterAddress { get; }
        public InternalParameterAddress InternalParameterAddress { get; }
        /// <summary>
        /// Tells which constructor ran and so which address is filled; the other address property
        /// keeps its default value.
        /// </summary>
        public bool IsInternal { get; }
    }
}
