/*
 * Performs the same lookup as the parameter blacklist, keyed on a tool value's internal parameter
 * address, and holds a single entry.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.DataModelBase;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DataModelRepository
{
    public class ToolValueUIWritableBlackList : IToolValueUIWritableBlackList
    {
        private readonly List<InternalParameterAddress> _blackListUIParameterAddresses;

        public ToolValueUIWritableBlackList()
        {
            _blackListUIParameterAddresses = new List<InternalParameterAddress>
            {
                InternalParameterAddresses.I42
            };
        }

        public bool IsOnBlackList(IToolValue toolValue)
        {
            foreach (var blackListUIParameterAddress in _blackListUIParameterAddresses)
            {
                // A null tool value yields a null address, which matches only if the entry is also
                // null. Otherwise the comparison uses the address type's Equals.
                if (object.Equals(blackListUIParameterAddress, toolValue?.InternalParameterAddress))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
