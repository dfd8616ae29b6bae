/*
 * Holds one group of enum entries with its numeric id, enum definition and XML name, while the
 * base FileInfoWrapper keeps the file-source flags. Until a translation item is attached, the
 * display name is the XML name; attaching one raises PropertyChanged for Name so bound views
 * refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations.RecordSetGrouping
{
    public class RecordSetGroup: FileInfoWrapper, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Hands the file source to the base as a single FileSourceEnum value.
        /// </summary>
        public RecordSetGroup(uint id, EnumDefinition enumDefinition, string xmlName, IEnumerable<EnumEntry> enumEntries, FileSourceEnum fileSourceEnum) : base(fileSourceEnum)
        {
            Id = id;
            EnumDefinition = enumDefinition;
            XmlName = xmlName;
            EnumEntries = enumEntries;
        }

        /// <summary>
        /// Hands nullable default, optional and firmware flags plus the hard-conflict flag to the
        /// base instead.
        /// </summary>
        public RecordSetGroup(uint id, EnumDefinition enumDefinition, string xmlName, IEnumerable<EnumEntry> enumEntries, bool? isInDefault, bool? isInOptional, bool? isInFirmware, bool hasHardConflict) : base(isInDefault, isInOptional, isInFirmware, hasHardConflict)
        {
            Id = id;
            EnumDefinition = enumDefinition;
            XmlName = xmlName;
            EnumEntries = enumEntries;
        }

        public uint Id { get; }
        
        public EnumDefinition EnumDefinition { get; }
        
        public string XmlName { get; }

        private AssociationTranslationItem _translationItem;

        public string Name => _translationItem != null ? _translationItem.Value : XmlName;

        public IEnumerable<EnumEntry> EnumEntries { get; }

        public void SetTranslationItem(AssociationTranslationItem translationItem)
        {
            _translationItem = translationItem;
            // The name is passed explicitly because CallerMemberName would otherwise supply
            // "SetTranslationItem".
            OnPropertyChanged("Name");
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
