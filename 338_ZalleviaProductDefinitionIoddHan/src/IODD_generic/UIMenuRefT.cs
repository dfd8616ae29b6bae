/*
 * Menu reference with an optional condition. The condition constructor leaves the inherited menu
 * id null. The Condition setter throws ArgumentNullException on null and assigns only when the new
 * value differs from the stored one.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class UIMenuRefT : UIMenuRefSimpleT
	{
		//minOccurs 0, maxOccurs 1
		private ConditionT condition;

		/// <remarks/>
		public UIMenuRefT()
		{
		}

		/// <remarks/>
		public UIMenuRefT(
			ConditionT condition)
		{
			this.condition = condition;
		}

		/// <remarks/>
		public ConditionT Condition {
			get => condition;
			set {
				if (value == null)
				{
					throw new ArgumentNullException("Condition");
				}
				if (condition != value)
				{
					condition = value;
				}
			}
		}
	}
}
