/*
 * Adds to the local configuration the parts of the patch configuration that the original
 * configuration lacks, and never changes values the original already has.
 * WriteConfigurationInternal goes through each patch section. For a section the original already
 * has, it copies only the entries whose keys are missing there. For a section the original lacks,
 * it creates the section and copies all of its keyed entries. Reading is empty, so the content
 * comes from PatchConfiguration and OriginalConfiguration alone.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    /// <summary>
    /// Datenträger für die zusätzliche Patch-Konfiguration (patch.cfg)
    /// </summary>
    public class PatchAdditionalConfig : ConfigFile
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PatchAdditionalConfig"/>
        /// </summary>
        /// <param name="serviceProvider">Die Serviceschnittstelle des Editors.</param>
        /// <param name="fileAccess">Implementierung des Dateizugriffs auf den Cmxr Controller.</param>
        public PatchAdditionalConfig(Zallevia.EditorSDK.IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, @"application\control\config\patch.cfg")
        {
            // Automatic reading is off, which matches the empty ReadConfigurationInternal, and
            // IgnorePatch is set so that this file is not itself patched.
            this.ReadFileAutomatically = false;
            this.IgnorePatch = true;
        }

        /// <summary>
        /// Bereite das Lesen der Konfigurationsdaten vor und lese alle Daten aus der geladenen Datei.
        /// </summary>
        protected override void ReadConfigurationInternal()
        {
        }

        /// <summary>
        /// Übernimm die Sektionen und Schlüssel der Patch-Konfiguration, die in der Originalkonfiguration fehlen.
        /// </summary>
        protected override void WriteConfigurationInternal()
        {
            foreach (ConfigurationAccess.IConfigurationSection patchSection in this.PatchConfiguration.GetAllSections())
            {
                // The branch depends on the original configuration, not on the local one, so
                // entries that the original already holds are left as they are even if the patch
                // gives another value.
                if (this.OriginalConfiguration.ContainsSection(patchSection.Name))
                {
                    ConfigurationAccess.IConfigurationSection origSection = this.OriginalConfiguration[patchSection.Name];
                    foreach (ConfigurationAccess.IConfigurationEntry patchEntry in patchSection.GetAllEntries())
                    {
                        // Entries without a key are skipped. A key already in the original section
                        // is not copied either, so only new keys are added.
                        if (patchEntry.Key != null && !origSection.ContainsEntry(patchEntry.Key))
                        {
                            // The entry is reached through the section and key indexers on
                            // Configuration, and its pre-comment, comment and value are then all
                            // taken from the patch entry.
                            ConfigurationAccess.IConfigurationEntry localEntry = this.Configuration[patchSection.Name][patchEntry.Key];
                            localEntry.PreComment = patchEntry.PreComment;
                            localEntry.Comment = patchEntry.Comment;
                            localEntry.Value = patchEntry.Value;
                        }
                    }
                }
                else
                {
                    // The whole section is new to the original, so it is created with the patch's
                    // comments before its entries are filled.
                    ConfigurationAccess.IConfigurationSection localSection = this.Configuration.CreateSection(patchSection.Name);
                    localSection.PreComment = patchSection.PreComment;
                    localSection.Comment = patchSection.Comment;
                    foreach (ConfigurationAccess.IConfigurationEntry patchEntry in patchSection.GetAllEntries())
                    {
                        // Only null keys are filtered here; every other entry of a new section is
                        // copied, because the original has nothing to keep.
                        if (patchEntry.Key != null)
                        {
                            ConfigurationAccess.IConfigurationEntry localEntry = this.Configuration[patchSection.Name][patchEntry.Key];
                            localEntry.PreComment = patchEntry.PreComment;
                            localEntry.Comment = patchEntry.Comment;
                            localEntry.Value = patchEntry.Value;
                        }
                    }
                }
            }
        }
    }
}
