using System;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.OnlineFile.Interfaces;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

namespace Zallevia.Commissioning.DataModel.DataSerialization
{
    /// <summary>
    /// Whether a stored parameter value can be applied to a parameter: the data type it was stored with (DataType, the
    /// .NET type name, for enumerations "EnumEntry:" and the enumeration's name) must be the parameter's; a union takes
    /// any of its member types, which the callers choose by the stored type themselves.
    /// </summary>
    // The parameter data of the saved, online and copy/paste files ask it before they write a value and keep the parameter
    // unchanged when it says no.
    internal static class ParameterDataTypeCompatibility
    {
        private const string TypeInfoSplit = ":";

        public static bool CanLoadParameterValueIgnoreUnions(this IParameterSaveLoadData data, IMessenger messenger, IDataTypeDefinition dataTypeDefinition)
            => CanLoad(data?.DataType, messenger, dataTypeDefinition);

        public static bool CanLoadParameterValueIgnoreUnions(this IParameterOnlineData data, IMessenger messenger, IDataTypeDefinition dataTypeDefinition)
            => CanLoad(data?.DataType, messenger, dataTypeDefinition);

        public static bool CanLoadParameterValueIgnoreUnions(this IDedicatedParameterCopyPasteData data, IMessenger messenger, IDataTypeDefinition dataTypeDefinition)
            => CanLoad(data?.DataType, messenger, dataTypeDefinition);

        public static bool CanLoadParameterValueIgnoreUnions(this DedicatedParameterCopyPasteData data, IMessenger messenger, IDataTypeDefinition dataTypeDefinition)
            => CanLoad(data?.DataType, messenger, dataTypeDefinition);

        private static bool CanLoad(string savedDataType, IMessenger messenger, IDataTypeDefinition dataTypeDefinition)
        {
            if (dataTypeDefinition == null || string.IsNullOrEmpty(savedDataType))
            {
                return false;
            }

            bool canLoad;
            if (dataTypeDefinition is IUnionDataTypeDefinition)
            {
                canLoad = true;
            }
            else if (dataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition)
            {
                // The enumeration's name must match when the stored type names one.
                var parts = savedDataType.Split(new[] { TypeInfoSplit }, 2, StringSplitOptions.None);
                canLoad = parts[0] == typeof(EnumEntry).Name &&
                          (parts.Length == 1 || parts[1] == enumDataTypeDefinition.Name?.DefaultValue);
            }
            else
            {
                canLoad = savedDataType == dataTypeDefinition.Type?.ToString();
            }

            if (!canLoad)
            {
                messenger?.Logger?.Warn($"Stored data type {savedDataType} does not fit the data type {dataTypeDefinition.Type} of the parameter");
            }

            return canLoad;
        }
    }
}
