/*
 * Wraps one of two address kinds so that a mixed list can be sorted with IComparable. Each
 * constructor fills exactly one field. Addresses of the same kind compare with their own
 * CompareTo, internal addresses sort before parameter addresses, and wrappers that hold neither
 * sort last.
 */
using System;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.Assistants.IssueCorrectionAssistent
{
    public class AddressSortObject : IComparable
    {
        private readonly InternalParameterAddress _internalParameterAddress;
        private readonly ParameterAddress _parameterAddress;

        /// <summary>
        /// Can contain either a <see cref="ParameterAddress"/> or an <see cref="InternalParameterAddress"/>
        /// </summary>
        /// <param name="parameterAddress"></param>
        public AddressSortObject(ParameterAddress parameterAddress)
        {
            _parameterAddress = parameterAddress;
        }

        public AddressSortObject(InternalParameterAddress internalParameterAddress)
        {
            _internalParameterAddress = internalParameterAddress;
        }

        public int CompareTo(object obj)
        {
            // An obj that is not an AddressSortObject, including null, leaves compareObject null
            // and is then ordered like a wrapper with no address.
            var compareObject = obj as AddressSortObject;
            if (_parameterAddress != null)
            {
                if (compareObject?._parameterAddress != null)
                {
                    return _parameterAddress.CompareTo(compareObject._parameterAddress);
                }
                else if (compareObject?._internalParameterAddress != null)
                {
                    // A parameter address sorts after an internal one, the mirror of the -1
                    // returned below for the reverse pair.
                    return 1;
                }
            }
            if (_internalParameterAddress != null)
            {
                if (compareObject?._internalParameterAddress != null)
                {
                    return _internalParameterAddress.CompareTo(compareObject._internalParameterAddress);
                }
                else if (compareObject?._parameterAddress != null)
                {
                    return -1;
                }
            }

            if (_parameterAddress == null && _internalParameterAddress == null)
            {
                // An empty wrapper equals another empty one and sorts after any filled one.
                return compareObject?._parameterAddress == null && compareObject?._internalParameterAddress == null ? 0 : 1;
            }

            // Reached when this wrapper holds an address and the other holds none, so the filled
            // one comes first; a parameter address compared with null yields -1.
            return -1;
        }
    }
}
