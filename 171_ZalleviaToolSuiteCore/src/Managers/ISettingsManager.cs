// ReSharper disable once CheckNamespace
namespace Zallevia.ToolSuite.Core.Managers
{
    /// <summary> The settings manager.</summary>
    public interface ISettingsManager
    {
        /// <summary>
        /// Raw serialized tool configuration text; callers must call Save to persist changes.
        /// </summary>
        string ToolConfigurations { get; set; }

        void Save();
    }
}
