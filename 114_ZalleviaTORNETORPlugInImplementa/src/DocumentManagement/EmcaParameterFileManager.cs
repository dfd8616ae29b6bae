/*
 * Supplies the Emca parameter file types to the base parameter file manager: a template that
 * registers both file versions, new files created as version 2, and firmware version 1.3 as the
 * current one.
 */
using System;
using Zallevia.EditorSDK;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.DocumentManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.DocumentManagement
{
    public class EmcaParameterFileManager : ZalleviaParameterFileManager
    {
        /// <summary>
        /// EmcaParameterFileV2 reads both fields in its constructor, so changing them changes the
        /// versions stamped into each new file.
        /// </summary>
        public static readonly Version CurrentParameterFileFirmwareVersion = new Version(1, 3);
        public static readonly Version CurrentParameterFileMinPluginVersion = new Version(1, 3);     

        public EmcaParameterFileManager(IEditorServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public override ZalleviaParameterFileTemplate CreateNewParameterFileTemplate()
        {
            return new EmcaParameterFileTemplate();
        }

        protected override ZalleviaParameterFile CreateNewParameterFile()
        {
            return new EmcaParameterFileV2();
        }

        protected override Version GetCurrentParameterFileFirmwareVersion()
        {
            return CurrentParameterFileFirmwareVersion;
        }
    }
}
