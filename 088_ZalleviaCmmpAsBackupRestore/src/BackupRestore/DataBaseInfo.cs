/*
 * Constants and bit helpers for the parameter-table objects and the text entry formats. A number
 * packs the component in bits 16 to 23 and the object in bits 0 to 15, so KoPrmType 0x10020 gives
 * component 1, object 0x0020. Bit 28 marks a multi entry and a set bit 31 an invalid one. The
 * MtxObject fields are static, so all backup and restore instances share and overwrite their
 * values.
 */
using Zallevia.MtxClient.Enums;
using Zallevia.MtxClient.Mtx;

namespace Zallevia.CmmpAs.BackupRestore.BackupRestore
{
    public static class DataBaseInfo
    {
        public const string FamilyId = "DEVICETYPE:";
        public const string FirmwareId = "FIRMWAREVERSION:";
        public const string UserId = "USER[";
        public const string PosiId = "POSI[";
        public const string MultId = "MULT[";
        public const int KoPrmType = 0x10020;
        public const int KoPrmVersion = 0x10021;
        public const int KoPrmPtr = 0x10022;
        public const int KoPrmKoNr = 0x10023;

        public const int KoRs232 = 0x10010;

        public static MtxObject MtxParameterType = new MtxObject(GetObject(KoPrmType), GetComponent(KoPrmType), DataTypes.UInt32);
        public static MtxObject MtxParameterVersion = new MtxObject(GetObject(KoPrmVersion), GetComponent(KoPrmVersion), DataTypes.UInt32);
        public static MtxObject MtxParameterPointer = new MtxObject(GetObject(KoPrmPtr), GetComponent(KoPrmPtr), DataTypes.UInt32);
        public static MtxObject MtxParameterKoNr = new MtxObject(GetObject(KoPrmKoNr), GetComponent(KoPrmKoNr), DataTypes.UInt32);
        public static MtxObject MtxRs232Command = new MtxObject(GetObject(KoRs232), GetComponent(KoRs232), DataTypes.UInt32);

        public static int GetObject(long ko) { return (int)(ko & 0xFFFF); }

        public static int GetComponent(long ko) { return (int) ((ko & 0x00FF0000) >> 16); }

        public static bool IsMultiKo(long ko) { return (ko & 0x10000000) != 0; }

        public static bool IsValidKo(long ko) { return (ko & 0x80000000) == 0; }

        /// <summary>
        /// The component is written in decimal and the object as four hex digits, e.g.
        /// USER[1]:0020.
        /// </summary>
        public static string FormatUserEntry(int component, int koObject)
        {
            return $"{UserId}{component}]:{koObject:X4}";
        }

        public static string FormatMultiEntry(int component, int koObject, long value)
        {
            return $"{MultId}{component}]:{koObject:X4}:{value:X8}";
        }
    }
}
