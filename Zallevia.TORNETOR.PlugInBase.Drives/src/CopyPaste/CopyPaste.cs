// Written for this build from its callers (the drive plug-ins' pages hand their variables to copy and paste): the first
// commit holds no declaration.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste
{
    /// <summary>A variable's name and value as copied from a page.</summary>
    [Serializable]
    public class CopyPasteVariable
    {
        public CopyPasteVariable(string variableName, string variableValue)
        {
            VariableName = variableName;
            VariableValue = variableValue;
        }

        public string VariableName { get; private set; }

        /// <summary>The value as text.</summary>
        public string VariableValue { get; private set; }
    }
}
