/*
 * Points at process data by its id and can add display info for the whole value and
 * per-record-item info, with up to 255 entries. The whole-value info stays null until it is set,
 * which means none is given.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ProcessDataRefT
	{
		//minOccurs 0, maxOccurs 1
		private ProcessDataInfoT processDataInfo;

		//minOccurs 0, maxOccurs 255
		private List<ProcessDataRecordItemInfoT> processDataRecordItemInfos;

		//minOccurs 1, maxOccurs 1
		private string processDataId;

		public ProcessDataRefT()
		{
			// The per-item list starts empty so entries can be added directly; the property setter
			// can still replace it with any list, null included.
			this.processDataRecordItemInfos = new List<ProcessDataRecordItemInfoT>();
		}

		/// <remarks/>
		public ProcessDataInfoT ProcessDataInfo { get => processDataInfo; set => processDataInfo = value; }

		/// <remarks/>
		public List<ProcessDataRecordItemInfoT> ProcessDataRecordItemInfos { get => processDataRecordItemInfos; set => processDataRecordItemInfos = value; }

		/// <remarks/>
		public string ProcessDataId { get => processDataId; set => processDataId = value; }
	}
}
