/*
 * Exception that carries an SmiResult and turns it into a resource-based message. When the type is
 * Device, GetErrorMessage formats the generic device text with the result value. Otherwise it maps
 * the value through a fixed table of codes, treating 0x8101–0x81FF as vendor specific and anything
 * else as unknown. Message and ToString both put that text first, then a newline and the base
 * message or base text.
 */
using Zallevia.Smi.Frame;
using Zallevia.Smi.Properties;
using System;

namespace Zallevia.Smi.Data
{
    /// <summary>
    /// An exception which is thrown in case a SMI request was not answered successfully.
    /// </summary>
    [Serializable]
    public class SmiRequestException : Exception
    {
        private readonly SmiResult _result;

        /// <summary>
        /// With no message argument, base.Message is the framework's default text, which then
        /// follows the mapped text.
        /// </summary>
        public SmiRequestException(SmiResult result)
        {
            _result = result;
        }

        public SmiRequestException(SmiResult result, string message)
            : base(message)
        {
            _result = result;
        }

        public override string Message
        {
            // Rebuilt from _result on every read rather than stored.
            get { return GetErrorMessage() + "\n " + base.Message; }
        }

        #region Overrides of Exception

        public override string ToString()
        {
            return GetErrorMessage() + "\n " + base.ToString();
        }

        #endregion

        public string GetErrorMessage()
        {
            // Device is 0, so it is compared by equality; only device results take this branch and
            // all others reach the switch below.
            if (_result.Type == ResultType.Device)
            {
                return string.Format(Resources.ERR_DEVICE, _result.Value);
            }
            // The type is not consulted here, so a Port, Module, Topology or Host result with the
            // same value gets the same text, e.g. 0x8023 always maps to ERR_IDX_NOT_WRITEABLE.
            switch (_result.Value)
            {
                case 0x1000: return Resources.ERR_COM_ERR;
                case 0x1100: return Resources.ERR_ISDU_TIMEOUT;
                case 0x5600: return Resources.ERR_ISDU_CHECKSUM;
                case 0x5700: return Resources.ERR_ISDU_ILLEGAL;
                case 0x8000: return Resources.ERR_APP_DEV;
                case 0x8011: return Resources.ERR_IDX_NOTAVAIL;
                case 0x8012: return Resources.ERR_SUBIDX_NOTAVAIL;
                case 0x8020: return Resources.ERR_SERV_NOTAVAIL;
                case 0x8021: return Resources.ERR_SERV_NOTAVAIL_LOCCTRL;
                case 0x8022: return Resources.ERR_SERV_NOTAVAIL_DEVCTRL;
                case 0x8023: return Resources.ERR_IDX_NOT_WRITEABLE;
                case 0x8030: return Resources.ERR_PAR_VALOUTOFRNG;
                case 0x8031: return Resources.ERR_PAR_VALGTLIM;
                case 0x8032: return Resources.ERR_PAR_VALLTLIM;
                case 0x8033: return Resources.ERR_VAL_LENOVRRUN;
                case 0x8034: return Resources.ERR_VAL_LENUNDRUN;
                case 0x8035: return Resources.ERR_FUNC_NOTAVAIL;
                case 0x8036: return Resources.ERR_FUNC_UNAVAILTEMP;
                case 0x8040: return Resources.ERR_PAR_SETINVALID;
                case 0x8041: return Resources.ERR_PAR_SETINCONSIST;
                case 0x8082: return Resources.ERR_APP_DEVNOTRDY;
                case 0x8100: return Resources.ERR_UNSPECIFIC;
                default:
                    // 0x8100 has its own case above, so the range starts one higher; 0x8150 gives
                    // the vendor text and 0x8200 the unknown text.
                    if (_result.Value >= 0x8101 && _result.Value <= 0x81FF)
                    {
                        return Resources.ERR_VENDOR_SPECIFIC;
                    }
                    else return Resources.ERR_UNKNOWN;
            }
        }
    }
}
