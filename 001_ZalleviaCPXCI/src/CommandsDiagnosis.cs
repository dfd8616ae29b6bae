using System;
using System.Linq;

namespace Zallevia.CPX.CI
{
    /// <summary>
    /// Klasse fürß Systemdiagnose
    /// </summary>
    public class StatusInformation
    {
        /// <summary>
        /// Status byte from the first diagnosis field; each property tests one bit, from 0x80 down
        /// to 0x01.
        /// </summary>
        private byte _sti = 0;
        public bool OtherError { get { return (_sti & 0x80) > 0; } }
        public bool WireBreak { get { return (_sti & 0x40) > 0; } }
        public bool ShortCircuit { get { return (_sti & 0x20) > 0; } }
        public bool UnderVoltage { get { return (_sti & 0x10) > 0; } }
        public bool FunctAnalogue { get { return (_sti & 0x08) > 0; } }
        public bool Input { get { return (_sti & 0x04) > 0; } }
        public bool Output { get { return (_sti & 0x02) > 0; } }
        public bool Valve { get { return (_sti & 0x01) > 0; } }

        public StatusInformation(byte sti)
        {
            _sti = sti;
        }
    }

    /// <summary>
    /// Daten zu einer Systemdiagnose
    /// </summary>
    public class SystemDiagnosis
    {
        public StatusInformation Status { get; set; }
        public bool HasDiagnosis { get; set; }
        public int ModuleNumber { get; set; }
        public int ErrorNumber { get; set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <param name="third"></param>
        public SystemDiagnosis(byte first, byte second, byte third)
        {
            Status = new StatusInformation(first);
            // In the second byte bit 0x40 flags a diagnosis and the low 6 bits hold the module
            // number (0 to 63).
            HasDiagnosis = (second & 0x40) > 0;
            ModuleNumber = second & 0x3F;
            ErrorNumber = (int)third;
        }
    }

    /// <summary>
    /// Enthählt alle Klartext-Kommandos der Diagnose
    /// </summary>
    public static class CommandsDiagnosis
    {
        /// <summary>
        /// Liefert den Systemstatus und evtl. vorhandene Systemfehler.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="systemDiagnosis"></param>
        /// <returns></returns>
        public static bool GetSystemDiagnosis(this ICIConnection c, out SystemDiagnosis systemDiagnosis)
        {
            systemDiagnosis = null;
            try
            {
                string result;
                if (c.Send("DS", out result))
                {
                    // The reply is split on '=' and each part must be a decimal byte; fewer than
                    // three parts or a value above 255 throws and is reported as false.
                    var erg = result.Split("=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => Byte.Parse(x)).ToArray();
                    systemDiagnosis = new SystemDiagnosis(erg[0], erg[1], erg[2]);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Liefert den Status an Hand des Moduls.
        /// </summary>
        /// <param name="position">Position innerhalb der IO-Liste</param>
        /// <param name="moduleDiagnosis"></param>
        /// <returns></returns>
        public static bool GetModuleDiagnosis(this ICIConnection c, int position, out ModuleDiagnosis moduleDiagnosis)
        {
            moduleDiagnosis = null;
            try
            {
                string result;
                if (c.Send(string.Format("DS{0}", position), out result))
                {
                    var erg = result.Split("=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => Byte.Parse(x)).ToArray();
                    // The module reply needs at least two '='-separated byte fields.
                    moduleDiagnosis = new ModuleDiagnosis(erg[0], erg[1]);
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Liefert den Err-Wert eines bestimmten Eingangskanals
        /// </summary>
        /// <param name="module"></param>
        /// <param name="channel"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool GetInputChannelDiagnosis(this ICIConnection c, int module, int channel, out int error)
        {
            error = 0;
            string result;
            // DSE reads input channels and DSA output channels; the reply is a decimal error
            // number.
            if (!c.Send(string.Format("DSE{0}.{1}", module, channel), out result))
                return false;

            return int.TryParse(result, out error);
        }

        /// <summary>
        /// Liefert den Err-Wert eines bestimmten Ausgangskanals
        /// </summary>
        /// <param name="module"></param>
        /// <param name="channel"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool GetOutputChannelDiagnosis(this ICIConnection c, int module, int channel, out int error)
        {
            error = 0;
            string result;
            if (!c.Send(string.Format("DSA{0}.{1}", module, channel), out result))
                return false;

            return int.TryParse(result, out error);
        }
    }
}
