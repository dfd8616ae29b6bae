using Zallevia.MtxClient.Enums;
using System.Windows.Markup;

namespace Zallevia.MtxClient.Can
{
    /// <summary>
    ///     Represents an object for the Zallevia CAN protocol.
    ///     
    ///     Every command to the Zallevia SmartSlice Extension communicates with objects.
    ///     The values of such objects - holding information about the Extension or containing
    ///     commands and settings for the Extension - are stored in several memory areas of the
    ///     device.
    /// </summary>
    [ContentProperty("Value")]
    public class CanObject
    {
        /// <summary>
        ///     Gets or sets the main index of the object.
        /// </summary>
        public int? Index { get; set; }
        /// <summary>
        ///     Gets or sets the subindex of the object.
        /// </summary>
        public int? SubIndex { get; set; }
        /// <summary>
        ///     Gets or sets the name of the object.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        ///     Gets or sets the <see cref="AccessTypes"/> of the object.
        /// </summary>
        public AccessTypes AccessType { get; set; }
        /// <summary>
        ///     Gets or sets the <see cref="DataTypes"/> of the object.
        /// </summary>
        public DataTypes DataType { get; set; }
        /// <summary>
        ///     Gets or sets the default value of the communication object.
        /// </summary>
        public long Default { get; set; }
        /// <summary>
        ///     Gets or sets the minimum value of the communication object.
        /// </summary>
        public long Minimum { get; set; }
        /// <summary>
        ///     Gets or sets the maximum value of the communication object.
        /// </summary>
        public long Maximum { get; set; }
        /// <summary>
        ///     Gets or sets the current value of the communication object.
        /// </summary>
        public long Value { get; set; }
        /// <summary>
        ///     Gets or sets the current value of the communication object an a string.
        /// </summary>
        public string StringValue { get; set; } 
        /// <summary>
        ///     Initializes a new instance of this object.
        /// </summary>
        public CanObject()
        {
            // Minimum and Maximum start at the full range of long, so they impose no limit until
            // they are set.
            Index = null;
            AccessType = AccessTypes.Undefined;
            DataType = DataTypes.Undefined;
            Default = 0;
            Minimum = long.MinValue;
            Maximum = long.MaxValue;
            Value = 0;
        }

        /// <summary>
        ///     Initializes a new instance of this object.
        /// </summary>
        /// <param name="index">
        ///     The index of the communication object.
        /// </param>
        /// <param name="subindex">
        ///     The subindex of the communication object.
        ///</param>
        /// <param name="dataType">
        ///     The <see cref="DataTypes"/> of the communication object.
        /// </param>
        public CanObject(int index, int subindex, DataTypes dataType)
        {
            // This constructor leaves AccessType and DataType-related bounds at their type
            // defaults, so Minimum and Maximum are 0, unlike in the parameterless constructor.
            Index = index;
            SubIndex = subindex;
            DataType = dataType;
        }
    }
}
