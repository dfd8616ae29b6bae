using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoBase
{
    /// <summary>
    /// The errors the CMMO devices report, one DeviceError per error number of the device's error catalogue
    /// (CmmoBaseErrorObjects), found by name as "Id" and the number. Each error's text is the translation of
    /// "DeviceError." and its field name.
    /// </summary>
    public static class Constants
    {
        public static class Errors
        {
            public static readonly DeviceError Nothing = new DeviceError("DeviceError.Nothing");
            public static readonly DeviceError Unknown = new DeviceError("DeviceError.Unknown");
            public static readonly DeviceError Id1 = new DeviceError("DeviceError.Id1");
            public static readonly DeviceError Id2 = new DeviceError("DeviceError.Id2");
            public static readonly DeviceError Id3 = new DeviceError("DeviceError.Id3");
            public static readonly DeviceError Id4 = new DeviceError("DeviceError.Id4");
            public static readonly DeviceError Id5 = new DeviceError("DeviceError.Id5");
            public static readonly DeviceError Id6 = new DeviceError("DeviceError.Id6");
            public static readonly DeviceError Id7 = new DeviceError("DeviceError.Id7");
            public static readonly DeviceError Id8 = new DeviceError("DeviceError.Id8");
            public static readonly DeviceError Id9 = new DeviceError("DeviceError.Id9");
            public static readonly DeviceError Id10 = new DeviceError("DeviceError.Id10");
            public static readonly DeviceError Id11 = new DeviceError("DeviceError.Id11");
            public static readonly DeviceError Id12 = new DeviceError("DeviceError.Id12");
            public static readonly DeviceError Id13 = new DeviceError("DeviceError.Id13");
            public static readonly DeviceError Id14 = new DeviceError("DeviceError.Id14");
            public static readonly DeviceError Id15 = new DeviceError("DeviceError.Id15");
            public static readonly DeviceError Id16 = new DeviceError("DeviceError.Id16");
            public static readonly DeviceError Id17 = new DeviceError("DeviceError.Id17");
            public static readonly DeviceError Id18 = new DeviceError("DeviceError.Id18");
            public static readonly DeviceError Id19 = new DeviceError("DeviceError.Id19");
            public static readonly DeviceError Id20 = new DeviceError("DeviceError.Id20");
            public static readonly DeviceError Id21 = new DeviceError("DeviceError.Id21");
            public static readonly DeviceError Id22 = new DeviceError("DeviceError.Id22");
            public static readonly DeviceError Id23 = new DeviceError("DeviceError.Id23");
            public static readonly DeviceError Id24 = new DeviceError("DeviceError.Id24");
            public static readonly DeviceError Id26 = new DeviceError("DeviceError.Id26");
            public static readonly DeviceError Id27 = new DeviceError("DeviceError.Id27");
            public static readonly DeviceError Id28 = new DeviceError("DeviceError.Id28");
            public static readonly DeviceError Id29 = new DeviceError("DeviceError.Id29");
            public static readonly DeviceError Id30 = new DeviceError("DeviceError.Id30");
            public static readonly DeviceError Id31 = new DeviceError("DeviceError.Id31");
            public static readonly DeviceError Id32 = new DeviceError("DeviceError.Id32");
            public static readonly DeviceError Id33 = new DeviceError("DeviceError.Id33");
            public static readonly DeviceError Id34 = new DeviceError("DeviceError.Id34");
            public static readonly DeviceError Id35 = new DeviceError("DeviceError.Id35");
            public static readonly DeviceError Id36 = new DeviceError("DeviceError.Id36");
            public static readonly DeviceError Id37 = new DeviceError("DeviceError.Id37");
            public static readonly DeviceError Id38 = new DeviceError("DeviceError.Id38");
            public static readonly DeviceError Id39 = new DeviceError("DeviceError.Id39");
            public static readonly DeviceError Id40 = new DeviceError("DeviceError.Id40");
            public static readonly DeviceError Id41 = new DeviceError("DeviceError.Id41");
            public static readonly DeviceError Id42 = new DeviceError("DeviceError.Id42");
            public static readonly DeviceError Id43 = new DeviceError("DeviceError.Id43");
            public static readonly DeviceError Id44 = new DeviceError("DeviceError.Id44");
            public static readonly DeviceError Id45 = new DeviceError("DeviceError.Id45");
            public static readonly DeviceError Id46 = new DeviceError("DeviceError.Id46");
            public static readonly DeviceError Id47 = new DeviceError("DeviceError.Id47");
            public static readonly DeviceError Id48 = new DeviceError("DeviceError.Id48");
            public static readonly DeviceError Id50 = new DeviceError("DeviceError.Id50");
            public static readonly DeviceError Id51 = new DeviceError("DeviceError.Id51");
            public static readonly DeviceError Id52 = new DeviceError("DeviceError.Id52");
            public static readonly DeviceError Id53 = new DeviceError("DeviceError.Id53");
            public static readonly DeviceError Id54 = new DeviceError("DeviceError.Id54");
            public static readonly DeviceError Id55 = new DeviceError("DeviceError.Id55");
            public static readonly DeviceError Id56 = new DeviceError("DeviceError.Id56");
            public static readonly DeviceError Id57 = new DeviceError("DeviceError.Id57");
            public static readonly DeviceError Id58 = new DeviceError("DeviceError.Id58");
            public static readonly DeviceError Id59 = new DeviceError("DeviceError.Id59");
            public static readonly DeviceError Id60 = new DeviceError("DeviceError.Id60");
            public static readonly DeviceError Id61 = new DeviceError("DeviceError.Id61");
            public static readonly DeviceError Id62 = new DeviceError("DeviceError.Id62");
            public static readonly DeviceError Id63 = new DeviceError("DeviceError.Id63");
            public static readonly DeviceError Id64 = new DeviceError("DeviceError.Id64");
            public static readonly DeviceError Id65 = new DeviceError("DeviceError.Id65");
            public static readonly DeviceError Id66 = new DeviceError("DeviceError.Id66");
            public static readonly DeviceError Id67 = new DeviceError("DeviceError.Id67");
            public static readonly DeviceError Id68 = new DeviceError("DeviceError.Id68");
            public static readonly DeviceError Id71 = new DeviceError("DeviceError.Id71");
            public static readonly DeviceError Id72 = new DeviceError("DeviceError.Id72");
            public static readonly DeviceError Id76 = new DeviceError("DeviceError.Id76");
            public static readonly DeviceError Id77 = new DeviceError("DeviceError.Id77");
        }

        public static class Warnings
        {
            public static readonly DeviceError Unknown = new DeviceError("DeviceError.UnknownWarning");
        }
    }
}
