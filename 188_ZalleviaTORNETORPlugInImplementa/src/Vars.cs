/*
 * Declares the namespace-level enums that the CMXRC2VarsT IntVar wrappers cast their stored ints
 * to. Each member number must equal its ParaEnum entry, because the Value properties convert by
 * plain casts.
 */
using Zallevia.Common.Localization;
using Zallevia.Common.Parameter;
using Zallevia.EditorSDK;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.Interfaces.PlugInInterface;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.Libraries.Forms.Grid;
using Zallevia.Libraries.Forms.Grid.Controls;
using Zallevia.Libraries.Forms.Property;
using Zallevia.Libraries.Forms.Property.Controls;
using Zallevia.Libraries.Forms.Property.Controls.Cmxr;

namespace Zallevia.TORNETOR.PlugInImplementation.CMXR
{
    using CMXRC2 = Zallevia.TORNETOR.PlugInImplementation.CMXR.CMXRC2VarsT;

    //OperatingMode
    public enum OperatingModeEnum : int
    {
        Operating_OperatingMode_Io = 1
    }

    public enum ControllerTypeEnum : int
    {
        /// <summary>
        /// Starts at 1, so the "CMMP-AS" entry 0 reads back as an unnamed value.
        /// </summary>
        CMMS_AS = 1,
        CMMS_ST = 2
    }

    public enum ControllerVariantEnum : int
    {
        Unknown = 0,
        CP250 = 81453,
        CP252 = 86696
    }

    public enum CANBaudrateEnum : int
    {
        /// <summary>
        /// Only these four ints are named. A stored 100 casts to an unnamed value.
        /// </summary>
        Baudrate125 = 125,
        Baudrate250 = 250,
        Baudrate500 = 500,
        Baudrate1000 = 1000
    }
}
