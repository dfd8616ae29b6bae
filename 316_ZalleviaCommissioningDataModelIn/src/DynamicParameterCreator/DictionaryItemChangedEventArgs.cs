/*
 * Property-change event arguments that also carry the IParameterAddress of the changed item. The
 * name goes to PropertyChangedEventArgs, and the address is fixed at construction and read-only.
 */
using System.ComponentModel;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Interfaces.DynamicParameterCreator
{
    public class DictionaryItemChangedEventArgs : PropertyChangedEventArgs
    {
        public DictionaryItemChangedEventArgs(string propertyName, IParameterAddress parameterAddress) : base(propertyName)
        {
            ParameterAddress = parameterAddress;
        }

        public IParameterAddress ParameterAddress { get;  }
    }
}
