using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// A physical quantity of a device file with its units and file origin.
    /// </summary>
    public class PhysicalQuantity : FileInfoWrapper, IPhysicalQuantity
    {
        private string _name;
        private string _symbol;

        public PhysicalQuantity(uint id, string name, string symbol, IEnumerable<PhysicalUnitDefinition> unitDefinitions, FileSourceEnum fileSourceEnum = FileSourceEnum.Generated)
            : base(fileSourceEnum)
        {
            Id = id;
            XmlName = name;
            XmlSymbol = symbol;
            _name = name;
            _symbol = symbol;
            // A list is kept as it is: the generated quantities (051) fill their unit list after the constructor.
            UnitDefinitions = unitDefinitions as List<PhysicalUnitDefinition> ?? unitDefinitions?.ToList() ?? new List<PhysicalUnitDefinition>();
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

        public IEnumerable<PhysicalUnitDefinition> UnitDefinitions { get; set; }

        public string XmlName { get; }

        public string XmlSymbol { get; }

        // The generated constants (051) and the device file's interpreter each create the quantities; the callers look a
        // quantity up by Equals, so a quantity is equal to another of its id and name.
        public override bool Equals(object obj) => obj is PhysicalQuantity other && other.Id == Id && other.XmlName == XmlName;

        public override int GetHashCode() => (int)Id;

        /// <summary>
        /// A copy with the same id, names, units and file flags.
        /// </summary>
        public PhysicalQuantity Clone()
        {
            return new PhysicalQuantity(Id, XmlName, XmlSymbol, UnitDefinitions, FileSourceEnum)
            {
                IsInDefault = IsInDefault,
                IsInOptional = IsInOptional,
                IsInFirmware = IsInFirmware,
                HasHardConflict = HasHardConflict
            };
        }

        /// <summary>
        /// Takes the translated name and symbol; each unit whose identifier is "{quantity identifier}.{unit id}" takes its translation.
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

    /// <summary>
    /// Default, minimum and maximum of a value for one alternative unit.
    /// </summary>
    public class ValueExtremaPerUnit<TType>
    {
        public ValueExtremaPerUnit(TType defaultValue, TType minimumValue, TType maximumValue, PhysicalUnitDefinition physicalUnitDefinition)
        {
            DefaultValue = defaultValue;
            MinimumValue = minimumValue;
            MaximumValue = maximumValue;
            PhysicalUnitDefinition = physicalUnitDefinition;
        }

        public TType DefaultValue { get; }
        public TType MinimumValue { get; }
        public TType MaximumValue { get; }
        public PhysicalUnitDefinition PhysicalUnitDefinition { get; }
    }
}
