using System;
using System.ComponentModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    /// <summary>
    /// One read value with address, unit and type; it can be compared, cloned and serialised.
    /// </summary>
    public interface IDataValue : IComparable, ICalculatable, INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Getting the ParameterAddress from the "axis" class
        /// </summary>
        ParameterAddress ParameterAddress { get; }
        /// <summary>
        /// Your PhysicalQuantity
        /// </summary>
        IPhysicalQuantity PhysicalQuantity { get; }
        /// <summary>
        /// Your allowed PhysicalUnitDefinitions
        /// </summary>
        PhysicalUnitDefinition PhysicalUnitDefinition { get; }
        /// <summary>
        /// Getting the Name of the variable
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Your DataTypeDefinition
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }
        /// <summary>
        /// Getting your value as an object
        /// </summary>
        object ObjectValue { get; }
        /// <summary>
        /// Type of your value
        /// </summary>
        Type ValueType { get; }
        /// <summary>
        /// It calcultes the value and returns it with offset and factor.But not setting it back to the servoDrive
        /// </summary>
        /// <typeparam name="TType">value type</typeparam>
        /// <returns>Calculated value with custom unit</returns>
        TType GetAsWithOffset<TType>();

        /// <summary>
        /// Gives the value as a string for storing.
        /// </summary>
        string Serialise();
    }
}
