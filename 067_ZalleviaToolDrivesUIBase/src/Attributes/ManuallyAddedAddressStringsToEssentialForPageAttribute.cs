using System;

namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// Names every supported address string of a page explicitly, for parameters whose use is fixed
    /// beyond what RequiresMethods values can express.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ManuallyAddedAddressStringsToEssentialForPageAttribute : Attribute
    {
        private readonly string[] _addressStrings;

        /// <summary>
        /// This Attribute is needed, if the parameter with the AddressString, can be added individually
        /// and this Parameter must be used in a predefined way.
        /// If a parameter AddressString of enum type E_ATTACHMENTTYPE1A, has been added and the enum must not have
        /// any other values than 0 and 2 the normal AttributeType ('RequiresMethods', which is mostly used for strings)
        /// collection does not work.
        /// This attribute requires that every supported AddressString is named
        /// </summary>
        /// <param name="addressStrings"></param>
        public ManuallyAddedAddressStringsToEssentialForPageAttribute(params string[] addressStrings)
        {
            // The array is kept and returned as passed, with no copy. With no arguments, params
            // yields an empty array rather than null.
            _addressStrings = addressStrings;
        }

        /// <summary>
        /// AddressStrings
        /// </summary>
        public string[] AddressStrings => _addressStrings;
    }
}
