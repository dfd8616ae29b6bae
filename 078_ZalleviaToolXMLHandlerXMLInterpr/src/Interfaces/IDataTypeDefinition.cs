/*
 * Data type contract: numeric id, name, XML name and runtime Type, with property-change
 * notification and a settable translation item.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    using System;
    using System.ComponentModel;
    using XMLInterpreterBase.Data;

    public interface IDataTypeDefinition : INotifyPropertyChanged
    {
        uint Id { get; }

        string Name { get; }

        string XmlName { get; }

        Type Type { get; }

        void SetTranslationItem(DataTypeTranslationItem translationItem);
    }
}
