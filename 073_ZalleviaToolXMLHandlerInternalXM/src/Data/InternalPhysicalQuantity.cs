using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.InternalXMLInterpreter.Data
{
    /// <summary>
    /// A physical quantity of the internal-parameter file with its units.
    /// </summary>
    public class InternalPhysicalQuantity : IPhysicalQuantity
    {
        private string _name;
        private string _symbol;

        public InternalPhysicalQuantity(uint id, string name, string symbol, List<PhysicalUnitDefinition> unitDefinitions)
        {
            Id = id;
            XmlName = name;
            XmlSymbol = symbol;
            _name = name;
            _symbol = symbol;
            UnitDefinitions = unitDefinitions ?? new List<PhysicalUnitDefinition>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public uint Id { get; }

        public string Name
        {
            get => _name;
            private set
            {
                _name = value;
                OnPropertyChanged();
            }
        }

        public string Symbol
        {
            get => _symbol;
            private set
            {
                _symbol = value;
                OnPropertyChanged();
            }
        }

        public IEnumerable<PhysicalUnitDefinition> UnitDefinitions { get; }

        public string XmlName { get; }

        public string XmlSymbol { get; }

        /// <summary>
        /// Takes the translated name and symbol; each unit whose identifier ends in ".{unit id}" takes its translation.
        /// </summary>
        public void SetTranslationItem(PhysicalQuantityTranslationItem translationItem)
        {
            if (translationItem == null)
            {
                return;
            }

            Name = translationItem.Name ?? Name;
            Symbol = translationItem.Symbol ?? Symbol;
            foreach (var unit in UnitDefinitions)
            {
                unit.SetTranslationItem(translationItem.UnitTranslationItems?.FirstOrDefault(x => x.Identifier == translationItem.Identifier + "." + unit.Id));
            }
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
