using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Common
{
    
    /// <summary>
    /// Plugin variants; each Description attribute carries the matching ProductFamily name, so the
    /// two must be kept in step.
    /// </summary>
    public enum ApPluginType
    {
        /// <summary>
        /// This plugin type can be used to create a plugin instance without a device class.
        /// </summary>
        [Description("Undefined")]
        Undefined = 0,

        /// <summary>
        /// Instantiate a plugin for CPX-AP-I.
        /// </summary>
        [Description(ProductFamily.CpxApI)]
        AP_I = 1,

        /// <summary>
        /// Instantiate a plugin for CPX-AP-A.
        /// </summary>
        [Description(ProductFamily.CpxApA)]
        AP_A = 2,

        /// <summary>
        /// Instantiate a plugin for CPX-AP-E.
        /// </summary>
        [Description(ProductFamily.CpxApE)]
        AP_E = 3,

        /// <summary>
        /// Instantiate a plugin for VTUX.
        /// </summary>
        [Description(ProductFamily.VTUX)]
        VTUX = 4,
        /// <summary>
        /// Instantiate a plugin for VTOM.
        /// </summary>
        [Description(ProductFamily.VTOM)]
        VTOM = 5,

       /// <summary>
        /// Instantiate a plugin for CPX-AP-L.
        /// </summary>
        [Description(ProductFamily.CpxApL)]
        AP_L = 6,

        /// <summary>
        /// The plug-in type the logic refuses to fill device data for (CODESYS EtherNet/IP master); no product family maps
        /// to it. Its number is chosen because no file names it.
        /// </summary>
        MasterCodesysEip = 7
    }
}
