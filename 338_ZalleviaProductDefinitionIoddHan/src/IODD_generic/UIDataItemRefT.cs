namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <summary>
	/// Base for UI references to a variable, with optional button and access restriction.
	/// </summary>
	public abstract class UIDataItemRefT : ProcessDataInfoT
	{
		//minOccurs 0, maxOccurs 1
		private ButtonT button;

		//minOccurs 1, maxOccurs 1
		private string variableId;

		//minOccurs 0, maxOccurs 1
		private AccessRightsT accessRightRestriction;

		//True, if accessRightRestriction is explicitely set via ACCESS RIGHT RESTRICTION SPECIFIED. 
		private bool accessRightRestrictionSpecified;

		/// <remarks/>
		protected UIDataItemRefT()
		{
		}

		/// <remarks/>
		public ButtonT Button { get => button; set => button = value; }

		/// <remarks/>
		public string VariableId { get => variableId; set => variableId = value; }

		/// <remarks/>
		public AccessRightsT AccessRightRestriction
		{
			get => accessRightRestriction;
			set
			{
				// Any assignment, null included, sets the flag; there is no setter to clear it.
				accessRightRestriction = value;
				accessRightRestrictionSpecified = true;
			}
		}

		/// <remarks/>
		public bool AccessRightRestrictionSpecified
		{
			get
			{
				return accessRightRestrictionSpecified;
			}
		}
	}
}
