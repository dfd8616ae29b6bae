using System;
using System.Linq;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// Extension methof for accessing parameters via CI commands
    /// </summary>
    public static class CommandsParameters {
        #region PG Subset group

        #region PG Get global parameters

        /// <summary>
        /// PG{Byte-Number} Get Global Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetGlobalParameterValue(this ICIConnection c, int byteNumber, out byte value) {
            // The out value is set first so that every failed path hands back 0 rather than
            // leaving the caller with an unassigned value.
            value = default(byte);
            string result;
            // Command text is the letters followed by the decimal byte number, e.g. byte 3 is sent
            // as "PG3".
            if (!c.Send(string.Format("PG{0}", byteNumber), out result)) {
                return false;
            }
            // The reply must be a plain decimal 0..255. Anything else, including an empty reply or
            // a value such as "256", makes the call fail with value 0.
            return byte.TryParse(result, out value);
        }

        #endregion
        #region PG Set global parameters

        /// <summary>
        /// PG{Byte-Number}= Set the Global Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="value">Parameter Value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetGlobalParameterValue(this ICIConnection c, int byteNumber, byte value) {
            string result;
            // The byte is written in decimal, e.g. byte 3 set to 200 is sent as "PG3=200". Success
            // depends on how CITools.CheckResult judges the reply, not on the send alone.
            if (!c.Send(string.Format("PG{0}={1}", byteNumber, value), out result)) {
                return false;
            }
            return CITools.CheckResult(result);
        }

        #endregion
        #region PG Get Bit

        /// <summary>
        /// PG{Byte-Number}.{Bit-Number} Get Global Parameter Value from a Bit
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetGlobalParameterValue(this ICIConnection c, int byteNumber, int bitNumber, out bool value) {
            // The bit form differs from the byte form only by the ".{bit}" suffix. It shares the
            // method name through an overload on the extra int and the bool out parameter.
            value = default(bool);
            string result;
            if (!c.Send(string.Format("PG{0}.{1}", byteNumber, bitNumber), out result)) {
                return false;
            }
            // Reading the bit reply is left to CITools.TryParseBool. A reply it rejects returns
            // false with value left at false.
            return CITools.TryParseBool(result, out value);
        }

        #endregion
        #region PG Set Bit

        /// <summary>
        /// PG{Byte-Number}.{Bit-Number}= Set the Global Parameter Bit value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="value">Parameter Value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetGlobalParameterValue(this ICIConnection c, int byteNumber, int bitNumber, bool value) {
            string result;
            // Bools go out as "1" or "0", not as "True" or "False", e.g. byte 2 bit 5 on is sent
            // as "PG2.5=1".
            if (!c.Send(string.Format("PG{0}.{1}={2}", byteNumber, bitNumber, value?"1":"0"), out result)) {
                return false;
            }
            return CITools.CheckResult(result);
        }

        #endregion

        #endregion

        #region PK Subset group

        #region PK Get Global Configuration Status of a byte

        /// <summary>
        /// PK{Byte-Number} Get the Global Configuration Status of a byte
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetGlobalConfigurationDataValue(this ICIConnection c, int byteNumber, out byte value) {
            // PK uses the same reply format as PG but reads configuration status. It has no setter
            // here.
            value = default(byte);
            string result;
            if (!c.Send(string.Format("PK{0}", byteNumber), out result)) {
                return false;
            }
            // The same decimal 0..255 rule applies as for PG. An out-of-range or empty reply
            // fails.
            return byte.TryParse(result, out value);
        }

        #endregion
        #region PK Get Global Configuration Status of a bit

        /// <summary>
        /// PK{Byte-Number}.{Bit-Number} Get the Global Configuration Status of a bit
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetGlobalConfigurationDataValue(this ICIConnection c, int byteNumber, int bitNumber, out bool value) {
            value = default(bool);
            string result;
            if (!c.Send(string.Format("PK{0}.{1}", byteNumber, bitNumber), out result)) {
                return false;
            }
            return CITools.TryParseBool(result, out value);
        }

        #endregion

        #endregion

        #region PC Subset group

        #region PC Get Global Configuration Number of Parameter

        /// <summary>
        /// PC Get the Number of Global Configuration Parameters
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="count">Returning number of global configuration parameter</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetGlobalConfigurationParameterCount(this ICIConnection c, out int count) {
            // A bare "PC" with no number asks for the count. It is the size of the range of
            // parameter numbers used with GetGlobalConfigurationParameterDescription.
            count = 0;
            string result;
            if (!c.Send("PC", out result)) {
                return false;
            }
            // A non-numeric reply fails and leaves the count at 0, so a loop over 0..count-1 then
            // runs zero times.
            return int.TryParse(result, out count);
        }

        #endregion
        #region PC Get Global Configuration Parameter spec

        /// <summary>
        /// PC{Parameter-Number} Get Global Configuration Parameter spec
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="parameterNumber">Parameter Number</param>
        /// <param name="parameter">Returning parameter spec</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetGlobalConfigurationParameterDescription(this ICIConnection c, int parameterNumber, out CIGlobalParameterDescription parameter) {
            // A fresh description is handed back on failure, with every field set to 0.
            parameter = new CIGlobalParameterDescription();
            try {
                string result;
                if (c.Send(string.Format("PC{0}", parameterNumber), out result)) {
                    // The reply is a comma list in the order text, byte, bit, length, e.g.
                    // "12,4,0,8". How a list shorter or longer than four values is mapped is
                    // decided by CITools.CopyValues.
                    CITools.CopyValues<int>(result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x)).ToArray(),
                        ref parameter.TextNumber, ref parameter.ByteNumber, ref parameter.BitNumber, ref parameter.BitLength);
                    // The device does not echo the parameter number, so it is filled in from the
                    // request. This lets the struct be passed straight to the value overloads.
                    parameter.ParameterNumber = parameterNumber;
                    return true;
                }
            } catch {
            }
            // A non-numeric field makes int.Parse throw, and the empty catch turns that into
            // false. A false Send also ends here.
            return false;
        }

        #endregion
        #region PC Get Global Configuration Parameter value

        /// <summary>
        /// PC{Byte-Number}.{Bit-Number}.{Bit-Length} Get Global Configuration Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="bitLength">Bit Length</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetGlobalConfigurationParameterValue(this ICIConnection c, int byteNumber, int bitNumber, int bitLength, out ulong value) {
            // The value is wide enough for any bit length the device reports. Decoding the reply
            // text is left to CITools.TryParseValue.
            value = default(ulong);
            string result;
            // Byte, bit and length are all sent, e.g. "PC4.0.8" reads 8 bits starting at bit 0 of
            // byte 4.
            if (!c.Send(string.Format("PC{0}.{1}.{2}", byteNumber, bitNumber, bitLength), out result)) {
                return false;
            }
            return CITools.TryParseValue(result, out value);
        }

        /// <summary>
        /// PC{Byte-Number}.{Bit-Number}.{Bit-Length} Get Global Configuration Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="desc">Parameter description</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetGlobalConfigurationParameterValue(this ICIConnection c, CIGlobalParameterDescription desc, out ulong value) {
            // Only the byte, bit and length fields are used here. TextNumber and ParameterNumber
            // do not affect the command.
            return GetGlobalConfigurationParameterValue(c, desc.ByteNumber, desc.BitNumber, desc.BitLength, out value);
        }

        #endregion

        #endregion

        #region PS Subset group

        #region PS Get System Parameter Number of Parameters

        /// <summary>
        /// PS Get Number of System Parameters
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="count">Returning number of system parameters</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetSystemParameterCount(this ICIConnection c, out int count) {
            // "PS" without a number returns the number of system parameters, in the same form as
            // "PC".
            count = 0;
            string result;
            if (!c.Send("PS", out result)) {
                return false;
            }
            return int.TryParse(result, out count);
        }

        #endregion
        #region PS Get System Parameter spec

        /// <summary>
        /// PS{Parameter-Number} Get System Parameter spec
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="parameterNumber">Parameter Number</param>
        /// <param name="parameter">Returning parameter spec</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetSystemParameterDescription(this ICIConnection c, int parameterNumber, out CIGlobalParameterDescription parameter) {
            // PS descriptions reuse the global description struct because the reply has the same
            // four fields.
            parameter = new CIGlobalParameterDescription();
            try {
                string result;
                if (c.Send(string.Format("PS{0}", parameterNumber), out result)) {
                    // The same comma layout applies as for PC: text, byte, bit, length. A
                    // malformed field makes int.Parse throw, and the call returns false.
                    CITools.CopyValues<int>(result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x)).ToArray(),
                        ref parameter.TextNumber, ref parameter.ByteNumber, ref parameter.BitNumber, ref parameter.BitLength);
                    parameter.ParameterNumber = parameterNumber;
                    return true;
                }
            } catch {
            }
            return false;
        }
        
        #endregion
        #region PS Get System Parameter value

        /// <summary>
        /// PS{Byte-Number}.{Bit-Number}.{Bit-Length} Get System Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="bitLength">Bit Length</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetSystemParameterValue(this ICIConnection c, int byteNumber, int bitNumber, int bitLength, out ulong value) {
            // This is the same addressing as the PC value read, but against the system parameter
            // area.
            value = default(ulong);
            string result;
            if (!c.Send(string.Format("PS{0}.{1}.{2}", byteNumber, bitNumber, bitLength), out result)) {
                return false;
            }
            // The reply text is decoded with CITools.TryParseValue, the counterpart of
            // UnParseValue used by the setter.
            return CITools.TryParseValue(result, out value);
        }

        /// <summary>
        /// PS{Byte-Number}.{Bit-Number}.{Bit-Length} Get System Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="desc">Parameter description</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetSystemParameterValue(this ICIConnection c, CIGlobalParameterDescription desc, out ulong value) {
            // Only the byte, bit and length fields are used, so a description from
            // GetSystemParameterDescription can be passed unchanged.
            return GetSystemParameterValue(c, desc.ByteNumber, desc.BitNumber, desc.BitLength, out value);
        }

        #endregion
        #region PS Set System Parameter value

        /// <summary>
        /// PS{Byte-Number}.{Bit-Number}.{Bit-Length}= Set the System Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="bitLength">Bit Length</param>
        /// <param name="value">Parameter Value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetSystemParameterValue(this ICIConnection c, int byteNumber, int bitNumber, int bitLength, ulong value) {
            string result;
            // The value is turned to text by CITools.UnParseValue with the bit length, so the
            // written form depends on the field width and is not a plain decimal.
            if (!c.Send(string.Format("PS{0}.{1}.{2}={3}", byteNumber, bitNumber, bitLength, CITools.UnParseValue(value, bitLength)), out result)) {
                return false;
            }
            // A write counts as done only when CITools.CheckResult accepts the reply.
            return CITools.CheckResult(result);
        }

        /// <summary>
        /// PS{Byte-Number}.{Bit-Number}.{Bit-Length}= Set the System Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="desc">Parameter description</param>
        /// <param name="value">Parameter Value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetSystemParameterValue(this ICIConnection c, CIGlobalParameterDescription desc, ulong value) {
            // Only the addressing fields of the description are used for the write.
            return SetSystemParameterValue(c, desc.ByteNumber, desc.BitNumber, desc.BitLength, value);
        }

        #endregion

        #endregion

        #region P Subset group

        #region P Get Module Parameter raw value

        /// <summary>
        /// P{Module-Number}.{Byte-Number} Get Module raw Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="parameterByteNumber">Byte Number in parameter block</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleRawParameterValue(this ICIConnection c, int moduleNumber, int parameterByteNumber, out byte value) {
            // Raw access addresses a module's parameter block by byte index and bypasses any
            // parameter descriptions, e.g. "P2.5" is module 2, byte 5.
            value = default(byte);
            string result;
            if (!c.Send(string.Format("P{0}.{1}", moduleNumber, parameterByteNumber), out result)) {
                return false;
            }
            // The reply must be decimal 0..255. Otherwise the call returns false with value 0.
            return byte.TryParse(result, out value);
        }

        /// <summary>
        /// P{Module-Number}.{Byte-Number}.{Bit-Number} Get Module raw Parameter value of a bit
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="parameterByteNumber">Byte Number in parameter block</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleRawParameterValue(this ICIConnection c, int moduleNumber, int parameterByteNumber, int bitNumber, out bool value) {
            value = default(bool);
            string result;
            // Three dotted numbers select a single bit, e.g. "P2.5.3".
            if (!c.Send(string.Format("P{0}.{1}.{2}", moduleNumber, parameterByteNumber, bitNumber), out result)) {
                return false;
            }
            // Parsing is left to CITools.TryParseBool, as for the other bit reads.
            return CITools.TryParseBool(result, out value);
        }

        #endregion
        #region P Set Module Parameter raw value

        /// <summary>
        /// P{Module-Number}.{Byte-Number}= Set Module raw Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="parameterByteNumber">Byte Number in parameter block</param>
        /// <param name="value">Parameter Value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetModuleRawParameterValue(this ICIConnection c, int moduleNumber, int parameterByteNumber, byte value) {
            string result;
            // The raw byte is written in decimal, e.g. "P2.5=17".
            if (!c.Send(string.Format("P{0}.{1}={2}", moduleNumber, parameterByteNumber, value), out result)) {
                return false;
            }
            return CITools.CheckResult(result);
        }

        /// <summary>
        /// P{Module-Number}.{Byte-Number}.{Bit-Number}= Set Module raw Parameter value for a bit
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="parameterByteNumber">Byte Number in parameter block</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="value">Parameter Value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetModuleRawParameterValue(this ICIConnection c, int moduleNumber, int parameterByteNumber, int bitNumber, bool value) {
            string result;
            // Bit values go out as "1" or "0".
            if (!c.Send(string.Format("P{0}.{1}.{2}={3}", moduleNumber, parameterByteNumber, bitNumber, value ? "1" : "0"), out result)) {
                return false;
            }
            return CITools.CheckResult(result);
        }

        #endregion

        #region PI Get Module Parameter Number of Parameters

        /// <summary>
        /// PI{Module-Number} Get Module Number of Parameters
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="count">Returning number of module parameters</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleParameterCount(this ICIConnection c, int moduleNumber, out int count) {
            // The count covers only parameters described through "PI". Read-only parameters are
            // counted separately with "PJ".
            count = 0;
            string result;
            if (!c.Send(string.Format("PI{0}", moduleNumber), out result)) {
                return false;
            }
            // A non-numeric reply fails and the count stays 0.
            return int.TryParse(result, out count);
        }

        #endregion
        #region PI Get Module Parameter spec

        /// <summary>
        /// PI{Module-Number}.{Module-Parameter-Number} Get Module Parameter spec
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="parameterNumber">Parameter Number</param>
        /// <param name="desc">Returning parameter spec</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleParameterDescription(this ICIConnection c, int moduleNumber, int parameterNumber, out CIModuleParameterDescription desc) {
            // The module description carries one more field than the global one: the parameter
            // type.
            desc = new CIModuleParameterDescription();
            try {
                string result;
                if (c.Send(string.Format("PI{0}.{1}", moduleNumber, parameterNumber), out result)) {
                    // The reply order is text, type, byte, bit, length, e.g. "31,2,0,4,2". This is
                    // five values against four for PC and PS.
                    CITools.CopyValues<int>(result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x)).ToArray(),
                        ref desc.TextNumber, ref desc.ParameterType, ref desc.ByteNumber, ref desc.BitNumber, ref desc.BitLength);
                    // The module and parameter numbers are not in the reply, so they are copied
                    // from the request for later use by the value overloads.
                    desc.ModuleNumber = moduleNumber;
                    desc.ParameterNumber = parameterNumber;
                    return true;
                }
            } catch {
            }
            // A parse failure or a false Send both end with false and a zeroed description.
            return false;
        }

        #endregion
        #region PI Get Module Parameter value

        /// <summary>
        /// PI{Module-Number}.{Byte-Number}.{Bit-Number}.{Bit-Length} Get Module Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="bitLength">Bit Length</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleParameterValue(this ICIConnection c, int moduleNumber, int byteNumber, int bitNumber, int bitLength, out ulong value) {
            value = default(ulong);
            string result;
            if (!c.Send(string.Format("PI{0}.{1}.{2}.{3}", moduleNumber, byteNumber, bitNumber, bitLength), out result)) {
                return false;
            }
            // The value is decoded by CITools.TryParseValue, as for the other field reads.
            return CITools.TryParseValue(result, out value);
        }

        /// <summary>
        /// PI{Module-Number}.{Byte-Number}.{Bit-Number}.{Bit-Length} Get Module Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="desc">Parameter description</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleParameterValue(this ICIConnection c, CIModuleParameterDescription desc, out ulong value) {
            // ModuleNumber comes from the description, so it must be filled.
            // GetModuleParameterDescription does that.
            return GetModuleParameterValue(c, desc.ModuleNumber, desc.ByteNumber, desc.BitNumber, desc.BitLength, out value);
        }

        #endregion
        #region PI Set Module Parameter Value

        /// <summary>
        /// PI{Module-Number}.{Byte-Number}.{Bit-Number}.{Bit-Length}= Set the Module Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="bitLength">Bit Length</param>
        /// <param name="value">Parameter Value in Hex</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetModuleParameterValue(this ICIConnection c, int moduleNumber, int byteNumber, int bitNumber, int bitLength, ulong value) {
            string result;
            // The value text comes from CITools.UnParseValue and depends on the bit length.
            if (!c.Send(string.Format("PI{0}.{1}.{2}.{3}={4}", moduleNumber, byteNumber, bitNumber, bitLength, CITools.UnParseValue(value, bitLength)), out result)) {
                return false;
            }
            // The write counts as done only when CITools.CheckResult accepts the reply.
            return CITools.CheckResult(result);
        }

        /// <summary>
        /// PI{Module-Number}.{Byte-Number}.{Bit-Number}.{Bit-Length}= Set the Module Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="desc">Parameter description</param>
        /// <param name="value">Parameter Value in Hex</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetModuleParameterValue(this ICIConnection c, CIModuleParameterDescription desc, ulong value) {
            // Module, byte, bit and length all come from the description.
            return SetModuleParameterValue(c, desc.ModuleNumber, desc.ByteNumber, desc.BitNumber, desc.BitLength, value);
        }

        #endregion

        #region PJ Get Module Read Only Parameter Number of Parameters

        /// <summary>
        /// PJ{Module-Number} Get Module Number of Read Only Parameters
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="count">Returning number of module read only parameters</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleParameterReadOnlyCount(this ICIConnection c, int moduleNumber, out int count) {
            // This counts read-only module parameters through "PJ". They use the same description
            // layout as "PI".
            count = 0;
            string result;
            if (!c.Send(string.Format("PJ{0}", moduleNumber), out result)) {
                return false;
            }
            // A non-numeric reply fails and leaves the count at 0.
            return int.TryParse(result, out count);
        }

        #endregion
        #region PJ Get Module Read Only Parameter spec

        /// <summary>
        /// PJ{Module-Number}.{Module-Parameter-Number} Get Module Read Only Parameter spec
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="parameterNumber">Parameter Number</param>
        /// <param name="desc">Returning parameter spec</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleParameterReadOnlyDescription(this ICIConnection c, int moduleNumber, int parameterNumber, out CIModuleParameterDescription desc) {
            // A zeroed description is handed back on failure.
            desc = new CIModuleParameterDescription();
            try {
                string result;
                if (c.Send(string.Format("PJ{0}.{1}", moduleNumber, parameterNumber), out result)) {
                    // The layout is the same as for PI: text, type, byte, bit, length.
                    CITools.CopyValues<int>(result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x)).ToArray(),
                        ref desc.TextNumber, ref desc.ParameterType, ref desc.ByteNumber, ref desc.BitNumber, ref desc.BitLength);
                    // The numbers are filled in from the request, as for PI.
                    desc.ModuleNumber = moduleNumber;
                    desc.ParameterNumber = parameterNumber;
                    return true;
                }
            } catch {
            }
            // Parse exceptions are swallowed and reported as false.
            return false;
        }

        #endregion
        #region PJ Get Module Read Only Parameter value

        /// <summary>
        /// PJ{Module-Number}.{Byte-Number}.{Bit-Number}.{Bit-Length} Get Module Read Only Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleNumber">Module Number</param>
        /// <param name="byteNumber">Byte Number</param>
        /// <param name="bitNumber">Bit Number</param>
        /// <param name="bitLength">Bit Length</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleParameterReadOnlyValue(this ICIConnection c, int moduleNumber, int byteNumber, int bitNumber, int bitLength, out ulong value) {
            value = default(ulong);
            string result;
            // This reads through "PJ". No setter exists for this group.
            if (!c.Send(string.Format("PJ{0}.{1}.{2}.{3}", moduleNumber, byteNumber, bitNumber, bitLength), out result)) {
                return false;
            }
            // The value is decoded by CITools.TryParseValue.
            return CITools.TryParseValue(result, out value);
        }

        /// <summary>
        /// PJ{Module-Number}.{Byte-Number}.{Bit-Number}.{Bit-Length} Get Module Read Only Parameter value
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="desc">Parameter description</param>
        /// <param name="value">Returning parameter value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetModuleParameterReadOnlyValue(this ICIConnection c, CIModuleParameterDescription desc, out ulong value) {
            // Module and addressing fields are taken from the description.
            return GetModuleParameterReadOnlyValue(c, desc.ModuleNumber, desc.ByteNumber, desc.BitNumber, desc.BitLength, out value);
        }

        #endregion

        #endregion
    }
}
