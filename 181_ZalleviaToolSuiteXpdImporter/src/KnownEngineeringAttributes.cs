/*
 * Supplies fixed identifiers and factory methods for two engineering attributes, a part number and
 * a position list, so each EngineeringAttributeData they create carries the same Id, name and
 * description wherever it is built.
 */
using Zallevia.ComponentData.Contract;
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.XpdImporter
{
    /// <summary>
    /// Static class to hold known engineering attributes that are used by other parts of the system.
    /// </summary>
    public static class KnownEngineeringAttributes
    {
        public static Guid PartNumberId = new Guid("{A7EF6B1C-2405-4E99-8B26-D0B96CA0D0B6}");
        public static Guid PositionListId = new Guid("08AC47A8-056D-4791-A47E-81CDA157E1F6");
        public static Guid SourceId = new Guid("12467F99-D158-4BAD-9B75-FE9E060F54C4");

        /// <summary>
        /// The string is stored unchanged as Value, so a null part number yields an attribute whose
        /// Value is null.
        /// </summary>
        public static EngineeringAttributeData GetPartNumberAttributeData(string partnumber)
        {
            return new EngineeringAttributeData
            {
                Name = "PartNumber",
                Id = PartNumberId,
                Value = partnumber,
                Description = "Represents the partnumber of a component or part",
                DataType = "string"
            };
        }

        public static EngineeringAttributeData GetPositionListAttributeData(IList<EngineeringAttributeData> positionList)
        {
            // Value is the list's count as text, so three positions give "3"; a null list throws
            // on Count before anything is built.
            return new EngineeringAttributeData
            {
                Name = "PositionList",
                Id = PositionListId,
                Value = positionList.Count.ToString(),
                Description = "List of position that the controller has to reach (Value is count of positions)",
                DataType = String.Empty,
                Unit = String.Empty,
                DefaultValue = String.Empty,
                Children = new ParameterSetData(positionList)
            };
        }
    }
}
