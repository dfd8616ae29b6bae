/*
 * Binds the generic controller copy-paste CSV handler to CmmtAs. The constructor passes both
 * arguments unchanged to the base, and the overrides name P0_71_0_0 as the NOC code address and
 * P1_1150_0_0 as the user unit address.
 */
using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.LogicBase.FileHandlers.CopyPaste;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.CommonLib;

namespace Zallevia.Tool.CmmtAs.Logic.CopyPaste
{
    public class CmmtAsControllerCopyPasteCsvHandler : ControllerCopyPasteCsvHandler
    {
        public CmmtAsControllerCopyPasteCsvHandler(Func<IEnumerable<IToolParameter>> valueListCallback, IEnumerable<ParameterAddress> readOnlyParameterAddressesNeededInProjectDataModel)
            : base(valueListCallback, readOnlyParameterAddressesNeededInProjectDataModel)
        {
        }

        public override ParameterAddress NocCodeParameterAddress => ParameterAddresses.P0_71_0_0;

        public override ParameterAddress UserUnitParameterAddress => ParameterAddresses.P1_1150_0_0;
    }
}
