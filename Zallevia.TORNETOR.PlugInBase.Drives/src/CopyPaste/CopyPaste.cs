// The drive plug-ins' pages hand their variables to copy and paste.
using System;

namespace Zallevia.TORNETOR.PlugInBase.Drives.CopyPaste
{
    /// <summary>A variable's name and value as copied from a page.</summary>
    [Serializable]
    public class CopyPasteVariable
    {
        /// <summary>An empty variable (for the XML serializer of the clipboard).</summary>
        public CopyPasteVariable()
        {
        }

        public CopyPasteVariable(string variableName, Zallevia.EditorSDK.Data.Variant variableValue)
        {
            VariableName = variableName;
            VariableValue = variableValue;
        }

        /// <summary>The full name of the variable (a paste may point it at another one).</summary>
        public string VariableName { get; set; }

        public Zallevia.EditorSDK.Data.Variant VariableValue { get; set; }
    }

    /// <summary>What a page puts on the clipboard (as XML): its name and the copied variables.</summary>
    public class CopyPasteClipboardObject
    {
        public string PageName { get; set; }

        public CopyPasteVariable[] Variables { get; set; }
    }
}
