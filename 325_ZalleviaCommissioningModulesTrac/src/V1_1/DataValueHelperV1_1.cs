using System;
using Zallevia.Commissioning.Modules.Trace.Serialization.V1_0;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_1
{
    // Version 1.1 keeps the value encoding of version 1.0, so it hands on to DataValueHelperV1_0.

    public static class DataValueHelperV1_1
    {
        public static string GetValueAsHexString(Interfaces.IDataValue dataValue) => DataValueHelperV1_0.GetValueAsHexString(dataValue);

        public static string GetValueAsHexString(int value) => DataValueHelperV1_0.GetValueAsHexString(value);

        public static string GetValueAsHexString(double value) => DataValueHelperV1_0.GetValueAsHexString(value);

        public static TType GetValueFromHexString<TType>(string value) => DataValueHelperV1_0.GetValueFromHexString<TType>(value);

        public static object GetValueFromHexString(string value, Type valueType) => DataValueHelperV1_0.GetValueFromHexString(value, valueType);
    }
}
