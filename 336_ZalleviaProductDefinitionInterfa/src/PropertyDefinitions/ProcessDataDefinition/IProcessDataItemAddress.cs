/*
 * Address of a single process data item that can be ordered and that redeclares Type as
 * ProcessDataItemType.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition
{
    public interface IProcessDataItemAddress : IAddress, IComparable
    {
        new ProcessDataItemType Type { get; }
    }
}
