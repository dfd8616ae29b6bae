using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data
{
    /// <summary>
    /// A data type of the tool's internal-parameter file.
    /// </summary>
    public class InternalDataTypeDefinition : IDataTypeDefinition
    {
        private string _name;

        public InternalDataTypeDefinition(uint id, string name, Type type)
        {
            Id = id;
            XmlName = name;
            _name = name;
            Type = type;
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

        public string XmlName { get; }

        public Type Type { get; }

        public virtual void SetTranslationItem(DataTypeTranslationItem translationItem)
        {
            if (translationItem?.Name != null)
            {
                Name = translationItem.Name;
            }
        }

        public override string ToString() => Name;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class InternalEnumDefinition : InternalDataTypeDefinition, IEnumDefinition
    {
        public InternalEnumDefinition(List<EnumEntry> possibilities, uint id, string name)
            : base(id, name, typeof(EnumEntry))
        {
            EnumPossibilities = possibilities ?? new List<EnumEntry>();
        }

        public List<EnumEntry> EnumPossibilities { get; }

        /// <summary>
        /// The internal file gives no storage size; its enum values are int indexes.
        /// </summary>
        public uint EnumByteSize => sizeof(int);

        public bool EnumValueSigned => true;

        public override void SetTranslationItem(DataTypeTranslationItem translationItem)
        {
            base.SetTranslationItem(translationItem);
            if (translationItem?.EnumsList == null)
            {
                return;
            }

            foreach (var entry in EnumPossibilities)
            {
                foreach (var item in translationItem.EnumsList)
                {
                    if (item.Identifier == XmlName + "." + entry.XmlName)
                    {
                        entry.SetTranslation(item.Name);
                    }
                }
            }
        }
    }

    /// <summary>
    /// A dictionary type of the internal file: key and value types and the texts of their default, minimum and maximum.
    /// </summary>
    public class InternalDictionaryDefinition : InternalDataTypeDefinition, IDictionaryDefinition
    {
        public InternalDictionaryDefinition(uint id, string name,
            IDataTypeDefinition keyDataTypeDefinition, IDataTypeDefinition valueDataTypeDefinition,
            string keyDefaultText, string keyMinimumText, string keyMaximumText, uint? keyStringMaxLength,
            string valueDefaultText, string valueMinimumText, string valueMaximumText, uint? valueStringMaxLength)
            : base(id, name, typeof(IDictionaryListHead))
        {
            KeyDataTypeDefinition = keyDataTypeDefinition;
            ValueDataTypeDefinition = valueDataTypeDefinition;
            KeyDefaultText = keyDefaultText;
            KeyMinimumText = keyMinimumText;
            KeyMaximumText = keyMaximumText;
            KeyStringMaxLength = keyStringMaxLength;
            ValueDefaultText = valueDefaultText;
            ValueMinimumText = valueMinimumText;
            ValueMaximumText = valueMaximumText;
            ValueStringMaxLength = valueStringMaxLength;
        }

        public IDataTypeDefinition KeyDataTypeDefinition { get; }
        public IDataTypeDefinition ValueDataTypeDefinition { get; }
        public string KeyDefaultText { get; }
        public string KeyMinimumText { get; }
        public string KeyMaximumText { get; }
        public uint? KeyStringMaxLength { get; }
        public string ValueDefaultText { get; }
        public string ValueMinimumText { get; }
        public string ValueMaximumText { get; }
        public uint? ValueStringMaxLength { get; }

        public InternalDictionaryDefinition Clone()
        {
            return new InternalDictionaryDefinition(Id, XmlName, KeyDataTypeDefinition, ValueDataTypeDefinition,
                KeyDefaultText, KeyMinimumText, KeyMaximumText, KeyStringMaxLength,
                ValueDefaultText, ValueMinimumText, ValueMaximumText, ValueStringMaxLength);
        }
    }
}
