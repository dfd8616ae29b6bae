using System;
using System.Linq;

namespace Zallevia.CPX.CI
{
    /// <summary>
    /// Data to CP Module
    /// </summary>
    public class CICPModuleData
    { 
        /// <summary>
        /// Filled from the reply fields of GetCPIModuleData, see the masks there.
        /// </summary>
        public uint TypeCode;
        public uint ZalleviaSN;
        public uint InputBytes;
        public uint OutputBytes;
        public uint SN;
    }

    /// <summary>
    /// Enthählt alle Klartext-Kommandos der CPI
    /// </summary>
    public static class CommandsCPI
    {
        /// <summary>
        /// Always queries all 16 sub-bus slots in order and stops at the first failure, leaving
        /// later array entries null.
        /// </summary>
        public static bool GetWholeCPIModuleData(this ICIConnection c, int cpiModuleIndex, out CICPModuleData[] data)
        {
            data = new CICPModuleData[16];
            for (int i = 0; i < 16; i++)
            {
                if (!c.GetCPIModuleData(cpiModuleIndex, i, out data[i])) return false;
            }
            return true;
        }


        /// <summary>
        /// Liefert die Telgramm-Daten Daten eines bestimmten CP Busteilnehmers
        /// </summary>
        /// <param name="c"></param>
        /// <param name="cpiModuleIndex"></param>
        /// <param name="cpModuleIndex"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool GetCPIModuleData(this ICIConnection c, int cpiModuleIndex, int cpModuleIndex, out CICPModuleData data)
        {
            data = new CICPModuleData();
            try
            {   
                string[] result;
                // The sub-bus slot index is sent in hex, e.g. slot 10 as "GCA".
                if (c.SendBT2BR2(cpiModuleIndex, string.Format("GC{0:X}",cpModuleIndex), out result))
                {
                    // A valid reply has six fields; the first three are skipped and the last three
                    // are hex words.
                    if (result.Length == 6)
                    {
                        var bytes = result.Skip(3).Select(x => Convert.ToUInt32(x, 16)).ToArray();

                        // The low nibble of the first word is the input byte count and the high
                        // nibble the output byte count, e.g. 0x21 gives 1 input and 2 output
                        // bytes.
                        data.InputBytes = bytes[0] & 0x0F;
                        data.OutputBytes = (bytes[0] & 0xF0) >> 4;
                        // The second word packs the type code into the low 12 bits and the SN into
                        // the upper 20.
                        data.TypeCode = bytes[1] & 0xFFF;
                        data.SN = (bytes[1] & 0xFFFFF000) >> 12;
                        data.ZalleviaSN = bytes[2]; 
                        return true;
                    }
                }
            }
            catch { }
            return false;
        }


        /// <summary>
        /// Stellt den Testmode auf ein oder aus
        /// </summary>
        /// <param name="c"></param>
        /// <param name="cpiModuleIndex"></param>
        /// <param name="testmodeOn"></param>
        /// <returns></returns>
        public static bool SetCPITestmode(this ICIConnection c, int cpiModuleIndex, bool testmodeOn)
        {
            return c.SendBT2BR2(cpiModuleIndex, string.Format("TT{0}", testmodeOn ? 1 : 0));
        }

        /// <summary>
        /// Setzt die MessageID an einem CP Busmodul
        /// </summary>
        /// <param name="c"></param>
        /// <param name="cpiModuleIndex"></param>
        /// <param name="cpModuleIndex"></param>
        /// <param name="messageID"></param>
        /// <returns></returns>
        public static bool SetCPMessageID(this ICIConnection c, int cpiModuleIndex, int cpModuleIndex, uint messageID)
        {
            // Slots 0 to 7 are addressed as A, everything from 8 up as B; the message ID is sent
            // in hex.
            return c.SendBT2BR2(cpiModuleIndex, string.Format("SC{0}={1:X}", cpModuleIndex < 8 ? 'A' : 'B', messageID));
        }

        /// <summary>
        /// schreiben des EEPROM eines CP Busteilnehmers
        /// </summary>
        /// <param name="c"></param>
        /// <param name="cpiModuleIndex"></param>
        /// <param name="offset"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool CPWriteEEPROM(this ICIConnection c, int cpiModuleIndex, uint offset, uint value)
        {
            // Only the low byte of value is written, in hex; the offset stays decimal.
            return c.SendBT2BR2(cpiModuleIndex, string.Format("SM=11,{0},{1:X}", offset, (value & 255)));
        }

        /// <summary>
        /// Teach-Kommando, um CP-Busteilnehmer zu verkünden
        /// </summary>
        /// <param name="c"></param>
        /// <param name="cpiModuleIndex"></param>
        /// <returns></returns>
        public static bool CPITeach(this ICIConnection c, int cpiModuleIndex)
        {
            return c.SendBT2BR2(cpiModuleIndex, "SB");
        }

    }
}
