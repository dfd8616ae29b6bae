using System.ComponentModel;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>Shows a variable in a property grid with its members expandable.</summary>
    public class VariableWrapper : ExpandableObjectConverter
    {
    }
}
