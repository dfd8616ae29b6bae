using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInImplementation.CMXR.Forms.ImportExportWizard;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    /// <summary>
    /// Derived from the service object interface this object contains
    /// some header definitions for the variables within the controller.
    /// </summary>
    public interface ICMXRC2VarsT : IDrivesVarsT
    {
        /// <summary>
        /// Meta Data interface object of the module type ICMXR_Cmxr.
        /// </summary>
        CMXRC2VarsT.ICmxrT Cmxr
        {
            get;
        }

        /// <summary>
        /// Meta Data interface object of the module type ICMXR_Directories.
        /// </summary>
        CMXRC2VarsT.IDirectoriesT Directories
        {
            get;
        }

        /// <summary>
        /// Meta Data interface object of the module type ICMXR_InterfaceSettings.
        /// </summary>
        CMXRC2VarsT.IInterfaceSettingsT InterfaceSettings
        {
            get;
        }

        /// <summary>
        /// Meta Data interface object of the module type ICMXR_SmbSettings.
        /// </summary>
        CMXRC2VarsT.ISmbSettingsT SmbSettings
        {
            get;
        }

        /// <summary>
        /// Meta Data interface object of the module type ICMXRC2_Runtime.
        /// </summary>
        CMXRC2VarsT.IRuntimeT Runtime
        {
            get;
        }

        /// <summary>
        /// Unlike the properties above, this is a method and returns the concrete CMXRC2VarsT
        /// holder that the nested module interface types belong to.
        /// </summary>
        CMXRC2VarsT GetVariables();
    }
}
