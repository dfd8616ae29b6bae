/*
 * Adds an options view chosen for a given serialization descriptor.
 */
using Zallevia.SuiteUI.Contract;

namespace Zallevia.ComponentData.Contract;

public interface IDataSerializerOptions2 : IDataSerializerOptions
{
	ViewReference GetOptionsView(SerializationDescriptor descriptor);
}
