using System;
using System.Reflection;
using Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.IO;

namespace Zallevia.TORNETOR.PlugInImplementation.CMAX.Classes.TraceManagement.Configuration.Types
{
    /// <summary>
    /// A trace variable's data type. Subclasses are found by reflection, so each one needs a public
    /// parameterless constructor and a unique TypeName.
    /// </summary>
    public abstract class TraceVariableType
    {
        /// <summary>
        /// Gets the name of the variable type.
        /// </summary>
        public abstract string TypeName
        {
            get;
        }

        public abstract Type InternalType
        {
            get;
        }
 
        /// <summary>
        /// Reads a value for a specified type from stream.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        /// <returns>The trace variable value.</returns>
        public abstract double ReadValue(BigEndianBinaryReader reader);
 
        /// <summary>
        /// Returns a TraceVariable for a type name.
        /// </summary>
        /// <param name="name">The type name.</param>
        /// <returns>A trace variable for a type name</returns>
        public static TraceVariableType GetTraceVariableTypeByTypeName(string name)
        {
            // Scans this assembly and creates one instance per candidate until the names match
            // exactly (case-sensitive). Returns null if none match.
            var types = Assembly.GetExecutingAssembly().GetTypes();
            foreach (var type in types)
            {
                if (type.IsSubclassOf(typeof (TraceVariableType)) && !type.IsAbstract)
                {
                    var variable = (TraceVariableType)Activator.CreateInstance(type);
                    if (variable.TypeName == name)
                        return variable;
                }
            }
 
            return null;
        }
    }
}
