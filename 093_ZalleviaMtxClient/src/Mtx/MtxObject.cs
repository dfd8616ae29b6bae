using System;
using System.Windows.Markup;
using Zallevia.MtxClient.Enums;

namespace Zallevia.MtxClient.Mtx
{
    /// <summary>
    /// Lets XAML set Value as the element's content, so the object can be declared with the stored
    /// value written inside its tag.
    /// </summary>
    [ContentProperty("Value")]
    public class MtxObject
    {
        #region Private Variables

        private int koObject;
        private String koObjectString;
        private int? componentNumber;
        private String name;
        private AccessTypes accessType;
        private DataTypes dataType;
        private UnitTypes unitType;
        private long minimum;
        private long maximum;
        private long value;
        private long? actualValue;
        private bool isSaved;
        private bool supportsActualValue;
        private string firmwareVersion;

        #endregion

        #region Public Properties

        /// <summary>
        /// Object index
        /// </summary>
        public int? KoObject
        {
            get { return koObject; }
            // Setting null keeps the previous index instead of clearing it, so once set the getter
            // never returns null; the string is still rebuilt from whatever index is kept.
            set
            {
                if (value.HasValue)
                {
                    koObject = (int)value;
                }
                // Always rewritten here, so KoObjectString tracks KoObject unless set directly
                // afterwards. Example: 4096 gives "0x1000"; with no index ever set it is "0x0000".
                KoObjectString = string.Format("0x{0:X4}", koObject);
            }
        }
        /// <summary>
        /// Object index as string for spy logger
        /// </summary>
        public string KoObjectString
        {
            get { return koObjectString; }
            set { koObjectString = value; }
        }
        /// <summary>
        /// 0-15 cartridge access number
        /// -1 central object
        /// null no cartrigde access
        /// </summary>
        public int? ComponentNumber
        {
            get { return componentNumber; }
            set { componentNumber = value; }
        }
        /// <summary>
        /// Name of the object
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// read or write access
        /// </summary>
        public AccessTypes AccessType
        {
            get { return accessType; }
            set { accessType = value; }
        }
        /// <summary>
        /// type of data
        /// </summary>
        public DataTypes DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        /// <summary>
        /// if the stored value has a unit type this type is set
        /// <remarks>is currently not in use</remarks>
        /// </summary>
        public UnitTypes UnitType
        {
            get { return unitType; }
            set { unitType = value; }
        }
        /// <summary>
        /// minimum setting value, if the data type is a numeric data type
        /// </summary>
        public long Minimum
        {
            get { return minimum; }
            set { minimum = value; }
        }
        /// <summary>
        /// maximum setting value, if the data type is a numeric data type
        /// </summary>
        public long Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }
        /// <summary>
        /// stored value
        /// </summary>
        public long Value
        {
            get { return this.value; }
            set
            {
                this.value = value;
            }
        }
        /// <summary>
        /// Object value if the object supports separate actual values
        /// e.g. Node Address 
        /// </summary>
        public long? ActualValue
        {
            get { return actualValue; }
            set
            {
                actualValue = value;
            }
        }
        /// <summary>
        /// Determine whether the object supports separate vaues
        /// like eg Node Address
        /// </summary>
        public bool SupportsActualValue
        {
            get
            {
                return this.supportsActualValue;
            }
            set { this.supportsActualValue = value; }
        }
        /// <summary>
        /// if acces type readwrite then object is set to permanent
        /// </summary>
        public bool IsSaved
        {
            get { return isSaved; }
            set { isSaved = value; }
        }

        /// <summary>
        /// Firmware version of the object
        /// </summary>
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }
        #endregion
        #region Constructor

        public MtxObject()
        {
            KoObject = null;
            ComponentNumber = null;
            AccessType = AccessTypes.Undefined;
            DataType = DataTypes.Undefined;
            UnitType = UnitTypes.ST_U_NONE;
            // Full Int64 range, so a default object has no effective limit until the device limits
            // are read.
            Minimum = Int64.MinValue;
            Maximum = Int64.MaxValue;
            Value = 0;
            // Starts at 0 rather than null even though SupportsActualValue is false.
            ActualValue = 0;
            IsSaved = false;
            SupportsActualValue = false;
        }

        /// <summary>
        /// Only the parameterless constructor applies the defaults; here Minimum and Maximum stay
        /// 0, AccessType and UnitType take their zero enum values, and ActualValue stays null
        /// rather than 0.
        /// </summary>
        public MtxObject(int koObject, DataTypes dataType)
        {
            KoObject = koObject;
            DataType = dataType;
        }

        public MtxObject(int koObject, DataTypes dataType, AccessTypes accessType)
        {
            KoObject = koObject;
            DataType = dataType;
            AccessType = accessType;
        }

        /// <summary>
        /// Passing componentNumber -1 addresses the central object; leaving it out, as the other
        /// constructors do, means no cartridge access.
        /// </summary>
        public MtxObject(int koObject, int componentNumber, DataTypes dataType)
        {
            KoObject = koObject;
            ComponentNumber = componentNumber;
            DataType = dataType;
        }

        public MtxObject(int koObject, int componentNumber, DataTypes dataType, AccessTypes accessType)
        {
            KoObject = koObject;
            ComponentNumber = componentNumber;
            DataType = dataType;
            AccessType = accessType;
        }

        #endregion

    }
}
