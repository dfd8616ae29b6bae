using Zallevia.Tool.Drives.DataModelBase.ToolParameter;
using Zallevia.Tool.Drives.DataModelBase.ToolParameterValueContainer;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Drives.Tests
{
    /// <summary>Tool parameters (062) of a device file's parameter definitions, as the data model builds them.</summary>
    internal static class TestParameters
    {
        public static readonly DataTypeDefinition UInt32 = new DataTypeDefinition(7, "UINT32", typeof(uint), 4, false, null, FileSourceEnum.Default);

        public static ToolParameter<uint> UInt(uint id, string name, uint defaultValue, IMessenger messenger, uint maximum = uint.MaxValue)
        {
            var identifier = new ParameterIdentifier(UInt32, 0, id, 0, 0);
            var info = new ParameterInfo<uint>(UInt32, null, name, defaultValue, 0, maximum, null, null, null, 0, true, true, null, null, 0,
                name, identifier, null, null, null);
            return new ToolParameter<uint>(new UIntToolParameterValueContainer(info, null), new UIntToolParameterValueContainer(info, null),
                new UIntToolParameterValueContainer(info, null), messenger);
        }
    }
}
