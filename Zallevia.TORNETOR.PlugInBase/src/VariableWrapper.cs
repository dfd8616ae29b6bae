// Written for this build from its callers (generated variable types name it as their TypeConverter, so that property
// grids show a variable's members): the first commit holds no declaration.
using System.ComponentModel;

namespace Zallevia.TORNETOR.PlugInBase
{
    /// <summary>Shows a variable in a property grid with its members expandable.</summary>
    public class VariableWrapper : ExpandableObjectConverter
    {
    }
}
