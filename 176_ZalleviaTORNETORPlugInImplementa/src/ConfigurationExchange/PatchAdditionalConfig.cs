/*
 * Writes only the additions a patch makes on top of an original configuration. For each patch
 * section, it copies into the working Configuration either the entries whose keys the original
 * lacks, or the whole section with its comments when the original lacks the section. The base
 * class then writes the result to patch.cfg. PatchConfiguration and OriginalConfiguration both
 * have to be set before WriteConfiguration is called.
 */
namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    using Zallevia.EditorSDK;
    using Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationAccess;

    public class PatchAdditionalConfig : ConfigFile
    {
        public PatchAdditionalConfig(IEditorServiceProvider serviceProvider)
            : base(serviceProvider, @"application\control\config\patch.cfg")
        {
            // With reading off and an empty read hook, reading this file loads nothing.
            // IgnorePatch stops the base ApplyPatch, so Configuration holds only what
            // WriteConfigurationInternal copies in.
            ReadFileAutomatically = false;

            IgnorePatch = true;
        }

        protected override void ReadConfigurationInternal()
        {
        }

        protected override void WriteConfigurationInternal()
        {
            foreach (IConfigurationSection configSection in PatchConfiguration.GetAllSections())
            {
                if (OriginalConfiguration.ContainsSection(configSection.Name))
                {
                    // only patch entries which are additionally. Existing entries should be overridden by the prepared application
                    IConfigurationSection originalSection = OriginalConfiguration[configSection.Name];
                    foreach (IConfigurationEntry configEntry in configSection.GetAllEntries())
                    {
                        // Example: the patch has [S] A and B and the original has [S] A; only B is
                        // copied. Entries without a key are skipped in both branches.
                        if (configEntry.Key != null && !originalSection.ContainsEntry(configEntry.Key))
                        {
                            IConfigurationEntry entry = Configuration[configSection.Name][configEntry.Key];
                            entry.PreComment = configEntry.PreComment;
                            entry.Comment = configEntry.Comment;
                            entry.Value = configEntry.Value;
                        }
                    }
                }
                else
                {
                    // patch the whole section if it does not exist in the original configuration
                    IConfigurationSection section = Configuration.CreateSection(configSection.Name);
                    // Section comments are copied only in this branch, where the whole section is
                    // new.
                    section.PreComment = configSection.PreComment;
                    section.Comment = configSection.Comment;
                    foreach (IConfigurationEntry configEntry in configSection.GetAllEntries())
                    {
                        if (configEntry.Key != null)
                        {
                            IConfigurationEntry entry = Configuration[configSection.Name][configEntry.Key];
                            entry.PreComment = configEntry.PreComment;
                            entry.Comment = configEntry.Comment;
                            entry.Value = configEntry.Value;
                        }
                    }
                }
            }
        }
    }
}
