/*
 * Mutable record of one data exchange: a return code plus slot, offset, length and bytes, all
 * settable, so it may be filled in stages.
 */
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Configuration;

namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    public interface IDataExchangeResult
    {
        #region Public Properties

        MethodReturnCode ReturnCode { get; set; }

        ushort Slot { get; set; }

        uint Offset { get; set; }

        /// <summary>
        /// Held apart from Data, so nothing here keeps it equal to Data.Length.
        /// </summary>
        int DataLength { get; set; }

        byte[] Data { get; set; }

        #endregion Public Properties
    }
}
