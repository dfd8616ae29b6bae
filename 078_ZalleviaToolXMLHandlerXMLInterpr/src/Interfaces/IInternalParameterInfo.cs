/*
 * Contract for an internal parameter: value type, data type definition, address, read and write
 * flags, a do-not-persist flag and physical quantity, plus XML name and description beside
 * translations that the two Set methods replace.
 */
namespace Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces
{
    using System;
    using System.ComponentModel;

    using XMLInterpreterBase.Data;

    public interface IInternalParameterInfo : INotifyPropertyChanged
    {
        Type ValueType { get; }

        IDataTypeDefinition DataTypeDefinition { get; }

        string XmlDescription { get; }

        string DescriptionTranslation { get; }

        InternalParameterAddress InternalParameterAddress { get; }

        bool IsUserReadable { get; }

        bool IsUserWritable { get; }

        string XmlName { get; }

        string NameTranslation { get; }

        bool DoNotPersist { get; }

        IPhysicalQuantity PhysicalQuantity { get; }

        void SetNameTranslation(string name);

        void SetDescriptionTranslation(string description);
    }
}
