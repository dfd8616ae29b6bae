/*
 * Lets a serializer supply a view reference for its options.
 */
using Zallevia.SuiteUI.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IDataSerializerOptions
{
	ViewReference GetOptionsView();
}
