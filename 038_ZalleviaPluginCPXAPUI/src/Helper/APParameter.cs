/*
 * Plain holder that pairs a parameter identifier and instance with its data type name, boxed value
 * and hex text.
 */
namespace Zallevia.Plugin.CPX_AP.UI.Helper
{
    public class APParameter
    {
        public APParameterId ID;
        public string DataType;
        public object Value;
        public string HexValue;
        public int Instance;

        /// <summary>
        /// All fields stay public and writable after construction.
        /// </summary>
        public APParameter(APParameterId id, int instance, string datatype, object value, string hexvalue)
        {
            ID = id;
            Instance = instance;
            DataType = datatype;
            Value = value;
            HexValue = hexvalue;
        }
    }
}
