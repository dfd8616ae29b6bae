using System;
using Zallevia.Tool.Drives.Interfaces.UserInterface;

namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// This attribute indicates, whether a property on the ui shows a parameter. It also indicates, if a parameter is mandatory or unused
    /// or a parameter needs a working logicmodule.
    /// Please notice, if there is an EssentialType assigned to  a column of a DataGrid, then the definition of that EssentialType must be
    /// in the Root of the DataGrid, so the <see cref="IPageInformation"/> object can find it when collecting information about the specified <see cref="IUiPage">Page</see>
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public class RepresentsParameterAttribute : Attribute
    {
        /// <summary>
        /// Constructor of a parameter represents attribute, where the address string is given directly.
        /// </summary>
        /// <param name="iD">the address of the parameter</param>
        /// <param name="essentialType">how the parameter is used in the UI - might be used for validations</param>
        /// <param name="description">if you are not sure which <see cref="EssentialType"/> to indicate here, you can put it in a combined group
        /// (the CMMT-AS pages (055) give the parameter's user manual text here)</param>
        public RepresentsParameterAttribute(string iD, EssentialType essentialType = EssentialType.None, string description = "")
        {
            // This constructor always treats the string as kind Attribute. For a path with
            // variables, use the second constructor and give the kind explicitly.
            AttributeAddressType = RequiresMethodsAttributeType.Attribute;
            AddressString = iD;
            EssentialType = essentialType;
            // Group is empty unless given.
            Group = description;
        }

        /// <summary>
        /// Constructor of a parameter represents attribute, where the kind of the address string is given explicitly.
        /// </summary>
        /// <param name="attributeAddressType">if the addressString is a path or not</param>
        /// <param name="parameterAddressString">the address of the parameter (either as path or the direct address)</param>
        /// <param name="essentialType">how the parameter is used in the UI - might be used for validations</param>
        /// <param name="group">if you are not sure which <see cref="EssentialType"/> to indicate here, you can put it in a combined group</param>
        public RepresentsParameterAttribute(RequiresMethodsAttributeType attributeAddressType, string parameterAddressString, EssentialType essentialType = EssentialType.None, string group = "")
        {
            // Both constructors set all four properties. Keep them in step when adding a property,
            // since the properties are get-only and can only be set here.
            AttributeAddressType = attributeAddressType;
            AddressString = parameterAddressString;
            EssentialType = essentialType;
            Group = group;
        }

        /// <summary>
        /// If the referenced property is a parameter address: Tells what the string is:
        /// - either a address range
        /// - or a path without the inner addresses defined (PP01ArgumentModule)
        /// </summary>
        public RequiresMethodsAttributeType AttributeAddressType { get; }

        /// <summary>
        /// The string of the "AddressToken" of a <see cref="IParameterAddress"/> or <see cref="ProcessDataParameterAddress"/>
        /// (e.g. P40570 or P40570[%u%] or P40570.<see cref="ProcessDataParameterAddress">CW</see>)
        /// or a path with variables used (@P30000.P30010/*##COMP*/).
        /// </summary>
        public string AddressString { get; }

        /// <summary>
        /// How the parameter is used in the UI - might be used for validations
        /// </summary>
        public EssentialType EssentialType { get; }

        /// <summary>
        /// If you are not sure which <see cref="EssentialType"/> to indicate here, you can put it in a combined group, so that the listed
        /// events are set to one equal <see cref="EssentialType"/> value (e.g. <see cref="EssentialType.Mandatory"/>)
        /// </summary>
        public string Group { get; }
    }
}
