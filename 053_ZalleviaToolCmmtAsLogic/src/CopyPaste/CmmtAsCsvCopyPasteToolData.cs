/*
 * Builds the CmmtAs copy-paste data set. It makes its own controller handler and internal CSV
 * handler from the two list callbacks and passes them, with the file name, tree state, scope and
 * target id, to CsvCopyPasteToolData.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste;
using Zallevia.Tool.XMLHandler.XMLInterpreter;
using Zallevia.ToolData.Contract;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Logic.CopyPaste
{
    public class CmmtAsCsvCopyPasteToolData : CsvCopyPasteToolData
    {
        /// <summary>
        /// The defaults give Project scope and an empty Guid; CmmtAsToolDataService always passes a
        /// new Guid.
        /// </summary>
        public CmmtAsCsvCopyPasteToolData(string fileName, DataState toolDataTreeState, IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel, Func<IEnumerable<IToolParameter>> valueListCallback, Func<IEnumerable<IToolValue>> internalValueListCallback, DataScope dataScope = DataScope.Project, Guid targetGuid = default)
            : base(fileName, toolDataTreeState, new CmmtAsControllerCopyPasteCsvHandler(valueListCallback, readOnlyParameterAddressesNeededInProjectDataModel), new InternalCopyPasteCsvHandler(internalValueListCallback), dataScope, targetGuid) { }
    }
}
