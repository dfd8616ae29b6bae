/*
 * Holds the process data entries, where one or more are expected. The parameterless constructor
 * starts the list empty, and the other stores the caller's list reference, so later changes to
 * that list show here.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ProcessDataCollectionT
	{
		//minOccurs 1, maxOccurs unbounded
		private List<ProcessDataT> processData;

		public ProcessDataCollectionT()
		{
			processData = new List<ProcessDataT>();
		}

		public ProcessDataCollectionT(
			List<ProcessDataT> processData)
		{
			this.processData = processData;
		}

		public List<ProcessDataT> ProcessData { get => processData; set => processData = value; }
	}
}
