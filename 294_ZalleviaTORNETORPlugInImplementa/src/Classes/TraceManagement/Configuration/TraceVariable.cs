using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.Types;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration
{
    public class TraceVariable
    {
        /// <summary>
        /// Id of the digital signal variable, which the save path handles through bit masks instead
        /// of as a plain variable.
        /// </summary>
        public const ushort digitalSignalId = 14;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceVariable"/> class.
        /// </summary>
        public TraceVariable()
        {
        }
 
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceVariable"/> class.
        /// </summary>
        /// <param name="id">The unique ID of a trace variable.</param>
        /// <param name="variableType">The type of the trace variable.</param>
        public TraceVariable(ushort id, TraceVariableType variableType)
        {
            Id = id;
            VariableType = variableType;
        }
 
        /// <summary>
        /// Gets or sets the unique ID of the trace variable.
        /// </summary>
        public ushort Id
        {
            get;
            set;
        }
 
        /// <summary>
        /// Gets or sets the type of the trace variable.
        /// </summary>
        public TraceVariableType VariableType
        {
            get;
            set;
        }

        /// <summary>
        /// Extra 32-bit value saved next to the id in V3 and V4 files. For the digital signal in V3
        /// files it holds the OR-ed signal bit mask.
        /// </summary>
        public uint TORNETORInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the trace variable library of a CMAX axis
        /// </summary>
        /// <param name="serviceProvider">Service provider of TORNETOR</param>
        /// <param name="axisIndex">Index of axis</param>
        /// <returns>Library of trace variables</returns>
        public static TraceVariableCollection GetLibrary(IEditorServiceProvider serviceProvider, int axisIndex)
        {
            return GetLibrary(ParamsAccessor.GetParams(serviceProvider), axisIndex);
        }

        /// <summary>
        /// Builds a new library on each call from the axis variable list. The type name comes from
        /// the enum text of RecordDataType; a name with no matching type leaves VariableType null.
        /// </summary>
        public static TraceVariableCollection GetLibrary(ICMAXVarsT parameters, int axisIndex)
        {
            var library = new TraceVariableCollection();
 
            foreach (CMAXVarsT.ITraceVariableT item in parameters.CMAX.Axis[axisIndex].TraceConfiguration.TraceVariableList)
            {
                var reference = item.Id.Value;
                var typeName = parameters.GetVariables()[item.RecordDataType.FullName].EnumEntries.GetText((int) item.RecordDataType.Value);
                var variableType = TraceVariableType.GetTraceVariableTypeByTypeName(typeName);
                library.Add(new TraceVariable((ushort) reference, variableType));
            }
 
            return library;
        }
    }
}
