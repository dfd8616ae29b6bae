/*
 * Holds the samples and metadata of one autotuning channel. Samples are collected in RawValues as
 * plain floats. Initialise converts them into IDataValue wrappers and exposes them as Values,
 * which is null until Initialise runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.Drives.CommonLibBase.DataTypeKnowledge;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.CommonLibBase.TraceData;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;

namespace Zallevia.Tool.Drives.CommunicationBase.Results
{
    public class AutotuningChannelResult : IAutotuningChannelResult
    {
        public EnumEntry ChannelId { get; }

        public AutotuningChannelResult(EnumEntry channelId)
        {
            ChannelId = channelId;
            // Starts empty rather than null, so samples can be added straight away.
            RawValues = new List<float>();
        }

        public Byte Error { get; set; }

        /// <summary>
        /// The buffer mode or datatype may change after the result has been created.
        /// <see cref="Initialise"/> to update the contents of <see cref="Values"/>.
        /// </summary>
        public List<Single> RawValues { get; set; }

        /// <summary>
        /// Builds a new list on each call, so Values is a snapshot: later changes to RawValues show
        /// up only after Initialise runs again. If RawValues has been set to null, Select throws
        /// ArgumentNullException.
        /// </summary>
        public void Initialise()
        {
            var knowledge = DataTypeKnowledgeFactory.GetKnowledge<Single>();
            Values = RawValues.Select(x => (IDataValue)new DataValue<Single>(x, knowledge)).ToList();
        }

        public IEnumerable<IDataValue> Values { get; private set; }
        public String Name { get; set; }
        public String Unit { get; set; }

        public AutotuningChannelType ChannelType { get; set; }

        public IDataTypeDefinition DataTypeDefinition { get; set; }

        #region IDisposable

        public void Dispose()
        {
            //nothing to dispose yet
        }

        #endregion
    }
}
