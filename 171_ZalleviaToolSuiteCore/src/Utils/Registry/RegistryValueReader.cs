namespace Zallevia.ToolSuite.Core.Utils.Registry
{
    /// <summary>
    /// Registry values (the update manager reads system information from the registry).
    /// </summary>
    public interface IRegistryValueReader
    {
        object GetValue(string keyName, string valueName, object defaultValue);
    }

    /// <summary>
    /// Reads a value by its full key name ("HKEY_LOCAL_MACHINE\...").
    /// </summary>
    public class RegistryValueReader : IRegistryValueReader
    {
        public object GetValue(string keyName, string valueName, object defaultValue)
        {
            return Microsoft.Win32.Registry.GetValue(keyName, valueName, defaultValue);
        }
    }
}
