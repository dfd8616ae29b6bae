namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <summary>
	/// One record item: subindex, bit offset, and exactly one datatype choice held in Item.
	/// </summary>
	public class RecordItemT
	{
		//minOccurs 0, maxOccurs 1
		private AccessRightsT accessRightRestriction;

		//true, if accessRightRestriction is explicitely set via ACCESS RIGHT RESTRICTION SPECIFIED!
		private bool accessRightRestrictionSpecified;

		//minOccurs 1, maxOccurs 1
		private ushort bitOffset;

		//minOccurs 0, maxOccurs 1
		private TextRefT description;

		//minOccurs 1, maxOccurs 1, one choice is valid!
		private object item;

		//minOccurs 0, maxOccurs 1
		private TextRefT name;

		//minOccurs 1, maxOccurs 1
		private byte subindex;

		/// <remarks/>
		public RecordItemT()
		{
		}

		/// <remarks/>
		public object Item { get => item; set => item = value; }

		/// <remarks/>
		public TextRefT Name { get => name; set => name = value; }

		/// <remarks/>
		public TextRefT Description { get => description; set => description = value; }

		/// <remarks/>
		public byte Subindex { get => subindex; set => subindex = value; }

		/// <remarks/>
		public ushort BitOffset { get => bitOffset; set => bitOffset = value; }

		/// <remarks/>
		public AccessRightsT AccessRightRestriction
		{
			// Setting the restriction, null included, also marks it as specified.
			get => accessRightRestriction;
			set
			{
				accessRightRestriction = value;
				accessRightRestrictionSpecified = true;
			}
		}

		/// <summary>
		/// Settable, unlike UIDataItemRefT, so the flag can be cleared while keeping the stored
		/// value.
		/// </summary>
		public bool AccessRightRestrictionSpecified
		{
			get
			{
				return accessRightRestrictionSpecified;
			}
			set
			{
				accessRightRestrictionSpecified = value;
			}
		}

		/// <summary>
		/// Independent of any other default value; plain auto-property.
		/// </summary>
		public string DefaultValue { get; set; }
	}
}
