/*
 * Holds fixed attribute ids and builds EngineeringAttributeData records for a part number and for
 * a position list. Each builder stamps its matching static Guid, so consumers can recognise the
 * attribute by id rather than by name.
 */
using System;
using System.Collections.Generic;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Importer
{
    public static class KnownEngineeringAttributes
    {
        public static Guid PartNumberId = new Guid("{A7EF6B1C-2405-4E99-8B26-D0B96CA0D0B6}");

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

        public static Guid PositionListId = new Guid("08AC47A8-056D-4791-A47E-81CDA157E1F6");

        public static EngineeringAttributeData GetPositionListAttributeData(IList<EngineeringAttributeData> positionList)
        {
            return new EngineeringAttributeData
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
        }

        public static Guid SourceId = new Guid("12467F99-D158-4BAD-9B75-FE9E060F54C4");
    }
}
