/*
 * Channel produced by calculation rather than measurement; it carries its type, name, unit and a
 * list of floats, which Initialise wraps into data values.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.Autotuning
{
    public class ComputedAutotuningChannelResult : IAutotuningChannelResult
    {
        public ComputedAutotuningChannelResult(AutotuningChannelType type)
        {
            ChannelType = type;
        }

        /// <summary>
        /// Has no setter and is never assigned here, so it keeps its default value.
        /// </summary>
        public EnumEntry ChannelId { get; }
        public byte Error { get; set; }

        public List<float> RawValues { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public AutotuningChannelType ChannelType { get; set; }

        public IEnumerable<IDataValue> Values { get; private set; }

        public void Initialise()
        {
            IDataTypeKnowledge<float> knowledge = DataTypeKnowledgeFactory.GetKnowledge<float>();
            // RawValues must be set first; the values are built once here, so later changes to
            // RawValues are not reflected.
            Values = RawValues.Select(x => new DataValue<float>((float)x, knowledge,null)).ToList();
        }

        #region IDisposable Support
        public void Dispose()
        {
        }
        #endregion
    }
}
