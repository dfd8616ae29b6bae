/*
 * Process data definition identified by the inherited id, with an optional condition and optional
 * input and output items.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ProcessDataT : ObjectT
	{
		public ProcessDataT() { }

		/// <remarks/>
		public ProcessDataT(
			ConditionT condition,
			ProcessDataItemT processDataIn,
			ProcessDataItemT processDataOut)
		{
			// The constructor stores all three arguments as given, null included, while each
			// setter throws ArgumentNullException on null. An absent condition or direction can
			// therefore only come from a null passed here or from the nulls the default
			// constructor leaves.
			this.condition = condition;
			this.processDataIn = processDataIn;
			this.processDataOut = processDataOut;
		}

		//minOccurs 0, maxOccurs 1
		private ConditionT condition;

		//minOccurs 0, maxOccurs 1
		private ProcessDataItemT processDataIn;

		//minOccurs 0, maxOccurs 1
		private ProcessDataItemT processDataOut;

		/// <remarks/>
		public ConditionT Condition {
			get => condition;
			set {
				if (value == null)
				{
					throw new ArgumentNullException("Condition");
				}
				condition = value;
			}
		}

		/// <remarks/>
		public ProcessDataItemT ProcessDataIn {
			get => processDataIn;
			set {
				if (value == null)
				{
					throw new ArgumentNullException("ProcessDataIn");
				}
				processDataIn = value;
			}
		}

		/// <remarks/>
		public ProcessDataItemT ProcessDataOut {
			get => processDataOut;
			set {
				if (value == null)
				{
					throw new ArgumentNullException("ProcessDataOut");
				}
				processDataOut = value;
			}
		}
	}
}
