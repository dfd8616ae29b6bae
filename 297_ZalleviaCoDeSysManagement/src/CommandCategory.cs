/*
 * Supplies a command category to the CoDeSys command framework; its localized text and description
 * are read from the plugin's resources on every property access.
 */
using _3S.CoDeSys.Core.Commands;
using _3S.CoDeSys.Core.Components;

namespace Zallevia.CoDeSys.Management
{
    [TypeGuid("{40C4AB79-40C6-4b83-BA8E-94A81D2F4725}")]
    public class CommandCategory : ICommandCategory
    {
        /// <summary>
        /// Matches the TypeGuid attribute on this class, so the two strings must be kept identical.
        /// </summary>
        public const string CommandCategoryId = "{40C4AB79-40C6-4b83-BA8E-94A81D2F4725}";
        public string Text { get { return _3S.CoDeSys.Core.SystemInstances.Engine.ResourceManager.GetString(typeof(global::Zallevia.CoDeSys.Management.Properties.Resources), "CommandCategoryText"); } }
        public string Description { get { return _3S.CoDeSys.Core.SystemInstances.Engine.ResourceManager.GetString(typeof(global::Zallevia.CoDeSys.Management.Properties.Resources), "CommandCategoryDescription"); } }
    }
}
