/*
 * Holds a fixed set of parameter addresses and reports whether a given tool parameter's address is
 * one of them. The data model hands an instance of it out as its UI-writable parameter blacklist.
 * The list is filled once in the constructor and not changed afterwards, and each lookup is a
 * linear scan over it.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.DataModelBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DataModelRepository
{
    public class ToolParameterUIWritableBlackList : IToolParameterUIWritableBlackList
    {
        /// <summary>
        /// Readonly and assigned only in the constructor. A duplicate entry would not change any
        /// result, because the lookup returns on the first match.
        /// </summary>
        private readonly List<ParameterAddress> _blackListUIParameterAddresses;

        public ToolParameterUIWritableBlackList()
        {
            _blackListUIParameterAddresses = new List<ParameterAddress>
            {
                ParameterAddresses.P1_7184_0_0,
                ParameterAddresses.P1_7182_0_0,
                ParameterAddresses.P1_1230_0_0,
                ParameterAddresses.P1_1231_0_0,
                ParameterAddresses.P1_1232_0_0,
                ParameterAddresses.P1_1233_0_0,
                ParameterAddresses.P1_1191_0_0,
                ParameterAddresses.P1_1192_0_0,
                ParameterAddresses.P1_1234_0_0,
                ParameterAddresses.P1_1235_0_0,
                ParameterAddresses.P1_1236_0_0,
                ParameterAddresses.P1_1237_0_0,
                ParameterAddresses.P1_1196_0_0,
                ParameterAddresses.P1_1197_0_0,
                ParameterAddresses.P1_1238_0_0,
                ParameterAddresses.P1_1239_0_0,
                ParameterAddresses.P1_1240_0_0,
                ParameterAddresses.P1_1241_0_0,
                ParameterAddresses.P1_1242_0_0,
                ParameterAddresses.P1_1243_0_0,
                ParameterAddresses.P1_1200_0_0,
                ParameterAddresses.P1_1201_0_0,
                ParameterAddresses.P1_1202_0_0,
                ParameterAddresses.P1_1203_0_0,
                ParameterAddresses.P1_1198_0_0,
                ParameterAddresses.P1_1207_0_0,
                ParameterAddresses.P0_558_0_0,
                ParameterAddresses.P1_124322_0_0,
                ParameterAddresses.P1_1151_0_0
            };
        }

        /// <summary>
        /// Walks the list in order and returns true on the first entry equal to the parameter's
        /// address, so the cost grows with the list length. The null-conditional chain turns a null
        /// parameter or identifier into a null address, which matches only if a list entry is
        /// itself null. For a non-null entry, object.Equals uses that address type's own Equals.
        /// </summary>
        public bool IsOnBlackList(IToolParameter toolParameter)
        {
            foreach (var blackListUIParameterAddress in _blackListUIParameterAddresses)
            {
                if (object.Equals(blackListUIParameterAddress, toolParameter?.ParameterIdentifier?.ParameterAddress))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
