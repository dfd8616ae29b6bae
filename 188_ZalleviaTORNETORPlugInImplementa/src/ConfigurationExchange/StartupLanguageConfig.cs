/*
 * Keeps the startup language parameter in step with a fixed properties file on the controller.
 * Reading and writing of the file text are delegated to CdsaStartupLanguage. Automatic reading and
 * writing are turned off, so the base class only calls these overrides when asked explicitly.
 */
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Classes;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Communication;
using Zallevia.EditorSDK;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR.ConfigurationExchange
{
    class StartupLanguageConfig : ConfigFile
    {
        public StartupLanguageConfig(IEditorServiceProvider serviceProvider, ICmxrFileAccess fileAccess)
            : base(serviceProvider, fileAccess, @"terminal\T50\system\view\config\hmiCfg.properties")
        {
            ReadFileAutomatically = false;
            WriteFileAutomatically = false;
        }

        protected override void ReadConfigurationInternal()
        {
            try
            {
                // If the file has no language setting, the exception below is swallowed and the
                // parameter keeps its previous value.
                CMXRC2VarsT.LanguageEnum language = CdsaStartupLanguage.GetStartupLanguage(FileAccess, FileName);
                Params.Cmxr.Configuration.CpuParameters.CdsaStartupLanguage.Value = language;
            }
            catch (LanguageSettingNotAvailableException)
            {
            }
        }

        protected override void WriteConfigurationInternal()
        {
            // Writes the current parameter value back into the same file.
            CdsaStartupLanguage.SetStartupLanguage(FileAccess, FileName, Params.Cmxr.Configuration.CpuParameters.CdsaStartupLanguage.Value);
        }
    }
}
