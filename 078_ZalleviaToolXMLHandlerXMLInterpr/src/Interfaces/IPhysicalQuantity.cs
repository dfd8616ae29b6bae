/*
 * Contract for a physical quantity: its id, name, symbol, XML name and symbol, and unit
 * definitions, with property-change notification and a setter for translation data.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    using System.Collections.Generic;
    using System.ComponentModel;

    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

    public interface IPhysicalQuantity : INotifyPropertyChanged
    {
        uint Id { get; }


        string Name { get; }


        string Symbol { get; }


        IEnumerable<PhysicalUnitDefinition> UnitDefinitions { get; }


        string XmlName { get; }


        string XmlSymbol { get; }


        void SetTranslationItem(PhysicalQuantityTranslationItem translationItem);
    }
}
