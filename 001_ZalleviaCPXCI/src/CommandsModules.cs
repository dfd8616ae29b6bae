using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading; 

namespace Zallevia.CPX.CI
{
    /// <summary>
    /// Enthählt alle Klartext-Kommandos der Module
    /// </summary>
    public static class CommandsModules
    {
        /// <summary>
        /// Gibt die Anzahl der Module zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static bool GetModuleCount(this ICIConnection c, out int count)
        {
            count = 0;
            string result;
            if (!c.Send("DM", out result))
                return false;
            // The reply must be a plain decimal module count.
            return int.TryParse(result, out count);
        }

        /// <summary>
        /// Gibt Modul-Informationen zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="position">Position des Modules im System</param>
        /// <param name="info"></param>
        /// <returns></returns>
        public static bool GetModuleInfo(this ICIConnection c, int position, out CIModuleInfo info)
        {
            info = new CIModuleInfo();
            try
            {
                string result;
                if (c.Send(string.Format("DM{0}", position), out result))
                {
                    // Parse errors such as too few fields are caught and reported as false.
                    info = ParseModuleInfo(position, result);
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Liefert alle Informationen über die Module im System.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="startPosition"></param>
        /// <param name="infos"></param>
        /// <returns></returns>
        public static bool GetModuleInfos(this ICIConnection c, int startPosition, out List<CIModuleInfo> infos)
        {
            infos = new List<CIModuleInfo>();
            try
            {
                int count;
                if (!c.GetModuleCount(out count)) return false;
                // Positions are zero-based up to the reported count; a startPosition at or above
                // count yields an empty list and true.
                for (int i = startPosition; i < count; i++)
                {
                    CIModuleInfo info;
                    // Stops at the first failing module, leaving the list with only the modules
                    // read so far.
                    if (!c.GetModuleInfo(i, out info)) return false;
                    infos.Add(info);
                }
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Parsest die Informationen über ein bestimmtes Modul im System
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="tmp"></param>
        /// <returns></returns>
        private static CIModuleInfo ParseModuleInfo(int pos, string tmp)
        {
            CIModuleInfo result = new CIModuleInfo();
            // Needs at least four comma-separated fields: code, subcode, short text and long text.
            // Texts that contain a comma are cut, and empty fields are dropped, shifting later
            // ones.
            string[] items = tmp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            result.Position = pos;
            result.Code = Int32.Parse(items[0]);
            result.Subcode = Int32.Parse(items[1]);
            result.ShortText = items[2];
            result.LongText = items[3];
            return result;
        }
 
        /// <summary>
        /// Gibt Input-Informationen über ein Modul zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static bool GetModuleInputInfo(this ICIConnection c, int moduleNumber, out CIChannel channel)
        {
            channel = new CIChannel(); 
            channel.Type = CIChannelType.E;
            try
            {
                string result;
                if (c.Send(string.Format("DME{0}", moduleNumber), out result))
                {
                    // The reply holds count, width and format in that order; fewer than three
                    // numbers throws and false is returned.
                    result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => Int32.Parse(x)).ToArray().CopyValues(ref channel.Count, ref channel.Width, ref channel.Format);
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Gibt Output-Informationen über ein Modul zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public static bool GetModuleOutputInfo(this ICIConnection c, int moduleNumber, out CIChannel channel)
        {
            channel = new CIChannel();
            channel.Type = CIChannelType.A;
            try
            {
                string result;
                if (c.Send(string.Format("DMA{0}", moduleNumber), out result))
                {
                    // Same three-field layout as the input info.
                    result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => Int32.Parse(x)).ToArray().CopyValues(ref channel.Count, ref channel.Width, ref channel.Format);
                    return true;
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Gibt den aktuellen Input-Wert eines Kanals zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channelNumber"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool GetInputChannelValue(this ICIConnection c, int moduleNumber, int channelNumber, out ulong value)
        {
            value = 0;
            string result;
            // DE reads inputs and DA outputs; wide values come as comma-separated 16-bit words.
            if (!c.Send(string.Format("DE{0}.{1}", moduleNumber, channelNumber), out result))
                return false;

            return CITools.TryParseValue(result, out value);
        }

        /// <summary>
        /// Gibt den aktuellen Output-Wert eines Kanals zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleNumber"></param>
        /// <param name="channelNumber"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool GetOutputChannelValue(this ICIConnection c, int moduleNumber, int channelNumber, out ulong value)
        {
            value = 0;
            string result;
            if (!c.Send(string.Format("DA{0}.{1}", moduleNumber, channelNumber), out result))
                return false;

            return CITools.TryParseValue(result, out value);
        }

        /// <summary>
        /// Sendet einen BT2BR2 Befehl an ein bestimmtes Modul
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleIndex"></param>
        /// <param name="command"></param>
        /// <returns></returns>
        public static bool SendBT2BR2(this ICIConnection c, int moduleIndex, string command)
        {
            string[] result;
            // The reply is discarded; only success counts.
            return c.SendBT2BR2(moduleIndex, command, out result);
        }

        /// <summary>
        /// Sendet einen BT2BR2 Befehl an ein bestimmtes Module und empfängt das Ergebnis in einem string array. Der Aufruf blockiert solange bis entweder ein Fehler entstanden ist
        /// oder das Kommando den Wert 0 zurück liefert.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleIndex"></param>
        /// <param name="command"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool SendBT2BR2(this ICIConnection c, int moduleIndex, string command, out string[] result)
        {
            // Defaults: 20 ms between polls.
            return c.SendBT2BR2(moduleIndex, command, out result, 20);
        }

        /// <summary>
        /// Sendet einen BT2BR2 Befehl an ein bestimmtes Module und empfängt das Ergebnis in einem string array. Der Aufruf blockiert solange bis entweder ein Fehler entstanden ist
        /// oder das Kommando den Wert 0 zurück liefert.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleIndex"></param>
        /// <param name="command"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool SendBT2BR2(this ICIConnection c, int moduleIndex, string command, out string[] result, int delay)
        {
            // Default of 25 retries, so up to 26 polls of about 20 ms each, roughly half a second.
            return c.SendBT2BR2(moduleIndex, command, out result, delay, 25);
        }

        /// <summary>
        /// Sendet einen BT2BR2 Befehl an ein bestimmtes Module und empfängt das Ergebnis in einem string array. Der Aufruf blockiert solange bis entweder ein Fehler entstanden ist
        /// oder das Kommando den Wert 0 zurück liefert.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleIndex"></param>
        /// <param name="command"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool SendBT2BR2(this ICIConnection c, int moduleIndex, string command, out string[] result, int delay, int retryCount)
        {
            try
            {
                string tmp;
                // BT2 queues the command for the module and BR2 fetches its reply, so the short
                // pause gives the module time to answer first.
                if (c.Send(String.Format("BT2={0},{1}", moduleIndex, command), out tmp))
                {
                    Thread.Sleep(5);
                    do
                    {
                        if (!c.Send("BR2", out tmp))
                            break;

                        result = tmp.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        // A reply whose first field is "0" means done; any other first field means
                        // not ready, so polling goes on. An empty reply throws here and ends as
                        // false.
                        if (result[0] == "0")
                        {
                            return true;
                        }

                        if (delay > 0)
                        {
                            Thread.Sleep(delay);
                        }
                    } while (retryCount-- > 0);
                }
            }
            catch (Exception)
            {
            }

            // On failure or exhausted retries result is an empty array, never null.
            result = new string[0];
            return false;
        }


        /// <summary>
        /// Gibt die Seriennummer eines Moduls zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleIndex"></param>
        /// <param name="serial"></param>
        /// <returns></returns>
        public static bool GetModuleSerial(this ICIConnection c, int moduleIndex, out byte[] serial)
        {
            // Each module has four serial bytes at consecutive addresses from 0x0310, e.g. module
            // 2 starts at 0x0318 (792).
            int address = 0x0310 + (4 * moduleIndex);
            serial = new byte[4];
            try
            {
                for (int i = 0; i < 4; i++)
                {
                    string res;
                    // Addresses are sent in decimal; each reply must be one decimal byte.
                    if (c.Send(string.Format("DO{0}", address + i), out res))
                        serial[i] = Byte.Parse(res);
                    else
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gibt die Firmware Versions eines Moduls zurück
        /// </summary>
        /// <param name="c"></param>
        /// <param name="moduleIndex"></param>
        /// <param name="revision"></param>
        /// <returns></returns>
        public static bool GetModuleRevision(this ICIConnection c, int moduleIndex, out int revision)
        {
            // Each module has a 16-byte block from 0x0010, and the revision is at offset 13, e.g.
            // module 1 reads address 45.
            int address = 0x0010 + (16 * moduleIndex) + 13;
            revision = 0;

            string result;
            return (c.Send(string.Format("DO{0}", address), out result) && int.TryParse(result, out revision));
            
        }
    }
}
