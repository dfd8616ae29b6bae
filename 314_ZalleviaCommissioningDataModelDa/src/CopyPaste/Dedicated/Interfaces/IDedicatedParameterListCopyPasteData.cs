using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces
{
    /// <summary>
    /// Holds the deserialized data of a ParameterListData
    /// </summary>
    public interface IDedicatedParameterListCopyPasteData
    {
        /// <summary>
        /// Parameters whose value was empty were left out when the data was written.
        /// </summary>
        IList<IDedicatedParameterCopyPasteData> GetParameters();

        /// <summary>
        /// Separator that Value texts were written with; ApplyData needs it to parse numbers.
        /// </summary>
        string NumberDecimalSeparator { get; }
    }
}
