/*
 * Connects the base CamTableManager to the CmmtAs device. It supplies the cam characteristics
 * start addresses as a new two-element array on every read, and a factory that builds a
 * CmmtAsCamTable for each indexer the base asks for.
 */
using System.Collections.Generic;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.CamTable;
using Zallevia.Tool.Drives.LogicBase.Attributes;
using Zallevia.Tool.Drives.LogicBase.CamTable;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.CamTable
{
    /// <summary>
    /// The attribute lists the same two addresses that CamCharacteristicsFirstAddresses returns,
    /// and the two must stay in step.
    /// </summary>
    [EssentialForLogicModuleAddressStrings("P1.112709.0.0", "P1.112709.1.0")]
    public class CmmtAsCamTableManager : CamTableManager
    {
        #region Constructor

        /// <inheritdoc />
        public CmmtAsCamTableManager(ILogic logic)
            :base(logic)
        {
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public override IEnumerable<ParameterAddress> CamCharacteristicsFirstAddresses =>
            new[]
            {
                ParameterAddresses.P1_112709_0_0,
                ParameterAddresses.P1_112709_1_0
            };

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override ICamTable CreateCamTableWithIndexer(
            ILogic logic,
            ushort indexer)
        {
            // Every call builds a new table instance. The indexer is passed on unchanged, so it
            // decides which address block that table's properties point to.
            return new CmmtAsCamTable(
                logic,
                indexer);
        }

        #endregion
    }
}
