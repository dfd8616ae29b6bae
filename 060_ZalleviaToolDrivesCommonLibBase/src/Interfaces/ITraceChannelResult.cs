using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;

namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    /// <summary>
    /// A trace channel holds one recorded measurement; RawValues keep the unconverted samples and
    /// Values expose them converted to PhysicalUnitDefinition.
    /// </summary>
    public interface ITraceChannelResult : INotifyPropertyChanged
    {
        /// <summary>
        /// Get the channel Id of the trace channel
        /// </summary>
        int ChannelId { get; }
        /// <summary>
        /// Get or set the actual error at the trace channel. (If there is no error, it will be zero.) 
        /// </summary>
        byte Error { get; set; }
        /// <summary>
        /// Get or set the address of the trace-channel 
        /// </summary>
        ParameterAddress ParameterAddress { get; set; }
        /// <summary>
        /// Get or set the physical quantity the trace-channel is based on. 
        /// </summary>
        IPhysicalQuantity PhysicalQuantity { get; set; }
        /// <summary>
        ///  Get or set the physical unit definition the trace-channel is converted to
        /// </summary>
        PhysicalUnitDefinition PhysicalUnitDefinition { get; set; }
        /// <summary>
        /// Get or set the physical quantity the trace-channel is based on. 
        /// </summary>
        PhysicalQuantity PhysicalQuantityPosition { get; set; }
        /// <summary>
        /// Gets all unconverted raw values of the trace-channel. 
        /// </summary>
        IEnumerable<object> RawValues { get; }
        /// <summary>
        /// Gets the name of the trace channel 
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Gets or sets the data type definition of the trace-channel 
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; set; }
        /// <summary>
        /// Gets the value type of the trace-channel
        /// </summary>
        System.Type ValueType { get; }
        /// <summary>
        /// Sets the unit override of the trace-channel 
        /// </summary>
        /// <param name="unitOverride"></param>
        void SetUnitOverride(string unitOverride);        
        /// <summary>
        /// Gets the unit of the trace-channel 
        /// </summary>
        string Unit { get; }
        /// <summary>
        /// Return a enumerable of the converted values
        /// </summary>
        IEnumerable<IDataValue> Values { get; }
        /// <summary>
        /// Buffer for raw samples gathered before they are handed to Initialise; it is read and
        /// writable so a recorder can fill it piecewise.
        /// </summary>
        List<object> TemporaryRawValues { get; set; }
        /// <summary>
        /// At most one meta info per MetaInfoType, since the dictionary is keyed by that enum; a
        /// channel may lack any of the three kinds.
        /// </summary>
        Dictionary<MetaInfoType, ITraceChannelMetaInfo> MetaInfos { get; }
        /// <summary>
        /// Initializes all necessary data with a raw value.
        /// </summary>
        /// <param name="rawValues"></param>
        void Initialise(IEnumerable<object> rawValues);
        /// <summary>
        /// Function to create new trace channels based on other trace channel
        /// </summary>
        /// <param name="name"></param>
        /// <param name="unit"></param>
        /// <param name="channelId"></param>
        /// <param name="selectedComputation"></param>
        /// <returns></returns>
        IComputedTraceChannelResult ExtractNewComputedTraceChannelResult(string name, string unit, int channelId, Computations selectedComputation);
    }    
}
