using Zallevia.ComponentData.Contract;
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.EngineeringAttributes
{
    /// <summary>
    /// Provides definitions and methods to deal with common engineering attributes
    /// </summary>
    public static class KnownEngineeringAttributes
    {
        /// <summary>
        /// Unique id for the part number
        /// </summary>
        public static Guid PartNumberId = new Guid("{A7EF6B1C-2405-4E99-8B26-D0B96CA0D0B6}");

        /// <summary>
        /// Existing attribute that defines the list of positions that a controller generator has to embed.
        /// </summary>
        public static Guid PositionListId = new Guid("08AC47A8-056D-4791-A47E-81CDA157E1F6");

        /// <summary>
        /// Defines the source generator. Internal usage only.
        /// </summary>
        public static Guid SourceId = new Guid("12467F99-D158-4BAD-9B75-FE9E060F54C4");


        /// <summary>
        /// Helper method to generate an <see cref="EngineeringAttributeData"/> to specify the part number of the logic.
        /// </summary>
        /// <param name="partnumber">the part number to be stored</param>
        public static EngineeringAttributeData GetPartNumberAttributeData(string partnumber)
        {
            // The value is stored exactly as given, with no trimming or validation, so a null or
            // empty part number yields an attribute carrying that value.
            return new EngineeringAttributeData
            {
                Name = "PartNumber",
                Id = PartNumberId,
                Value = partnumber,
                Description = "Represents the partnumber of a component or part",
                DataType = "string"
            };
        }

        /// <summary>
        /// Helper method to generate an <see cref="EngineeringAttributeData"/> to specify the position list of the logic.
        /// </summary>
        /// <param name="positionList">the positionList to be stored</param>
        public static EngineeringAttributeData GetPositionListAttributeData(IList<EngineeringAttributeData> positionList)
        {
            // Value holds only the element count as text, so 3 positions give "3"; the positions
            // themselves go in Children. A null list throws on Count before anything is built.
            var ead = new EngineeringAttributeData()
            {
                Name = "PositionList",
                Id = PositionListId,
                Value = positionList.Count.ToString(),
                Description = "List of position that the controller has to reach (Value is count of positions)",
                DataType = string.Empty,
                Unit = string.Empty,
                DefaultValue = string.Empty,
                Children = new ParameterSetData(positionList)
            };

            // DataType, Unit and DefaultValue are set to empty strings rather than left unset, so
            // consumers reading them see empty text instead of null.
            return ead;
        }
    }
}
