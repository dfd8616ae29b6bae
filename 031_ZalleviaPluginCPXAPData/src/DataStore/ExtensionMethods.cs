/*
 * Reads a module code from a parameter in its two serialized shapes. Copy-paste data picks the
 * online or the project value by data state and parses it with
 * ParameterSavedHexValueInterpreterV1. Save-load data parses UiValueText as a plain decimal number
 * and returns null when that fails.
 */
using Zallevia.Commissioning.DataModel.DataSerialization;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.DataModel.Data;
using Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Interfaces;

namespace Zallevia.Plugin.CPX_AP.Data.DataStore;

internal static class ExtensionMethods
{
    /// <summary>
    /// Returns the parameter's hex value as a number
    /// </summary>
    internal static uint GetModuleCode(this ParameterCopyPasteData parameter, DataState dataState)
    {
        // Any data state other than Online falls back to the project value.
        var onlineOrProjectValue = dataState == DataState.Online
            ? parameter.OnlineValue
            : parameter.ProjectValue;

        var moduleCode = ParameterSavedHexValueInterpreterV1.ParseNumericUIntTextValue(onlineOrProjectValue);
        return moduleCode;
    }

    internal static uint? GetModuleCode(this IParameterSaveLoadData parameter)
    {
        // The default integer parse is decimal, so text with hex letters, a negative value or one
        // above uint.MaxValue yields null.
        return uint.TryParse(parameter.UiValueText, out var uintValue)
            ? uintValue
            : (uint?)null;
    }
}
