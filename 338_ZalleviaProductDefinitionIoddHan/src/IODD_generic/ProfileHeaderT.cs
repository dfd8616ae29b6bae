/*
 * Profile header made of identification, revision, name, source, class ID and an ISO 15745
 * reference, each held as its own object. There is no explicit constructor, so all six start null.
 * Only ISO15745Reference rejects null in its setter; the other five accept any value, including
 * null.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class ProfileHeaderT
	{

		//minOccurs 1, maxOccurs 1
		private ProfileHeaderTProfileIdentification profileIdentification;

		//minOccurs 1, maxOccurs 1
		private ProfileHeaderTProfileRevision profileRevision;
		//Default 1.00

		//minOccurs 1, maxOccurs 1
		private ProfileHeaderTProfileName profileName;

		//minOccurs 1, maxOccurs 1
		private ProfileHeaderTProfileSource profileSource;

		//minOccurs 1, maxOccurs 1
		private ProfileHeaderTProfileClassID profileClassID;

		//minOccurs 1, maxOccurs 1
		private ProfileHeaderTISO15745Reference iSO15745Reference;



		/// <remarks/>
		public ProfileHeaderTProfileIdentification ProfileIdentification { get => profileIdentification; set => profileIdentification = value; }

		/// <remarks/>
		public ProfileHeaderTProfileRevision ProfileRevision { get => profileRevision; set => profileRevision = value; }

		/// <remarks/>
		public ProfileHeaderTProfileName ProfileName { get => profileName; set => profileName = value; }

		/// <remarks/>
		public ProfileHeaderTProfileSource ProfileSource { get => profileSource; set => profileSource = value; }

		/// <remarks/>
		public ProfileHeaderTProfileClassID ProfileClassID { get => profileClassID; set => profileClassID = value; }

		/// <remarks/>
		public ProfileHeaderTISO15745Reference ISO15745Reference
		{
			get => iSO15745Reference;
			// Throws ArgumentNullException named ISO15745Reference on null, so once assigned this
			// reference can be replaced but never removed.
			set {
				if (value == null)
				{
					throw new ArgumentNullException("ISO15745Reference");
				}
				iSO15745Reference = value;
			}
		}
	}
}
