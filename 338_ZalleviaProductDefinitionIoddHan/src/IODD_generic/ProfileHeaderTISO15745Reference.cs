/*
 * Three strings giving the ISO 15745 part, the edition and the profile technology. Part and
 * technology are meant to come from fixed enumerations, but nothing here checks them.
 */
namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	/// <remarks/>
	public class ProfileHeaderTISO15745Reference
	{

		//minOccurs 1, maxOccurs 1
		//Enumeration string
		private string iSO15745Part;

		//minOccurs 1, maxOccurs 1
		private string iSO15745Edition;

		//minOccurs 1, maxOccurs 1
		//Enumeration string
		private string profileTechnology;

		public ProfileHeaderTISO15745Reference()
		{

		}

		/// <remarks/>
		public ProfileHeaderTISO15745Reference(
			string iSO15745Part,
			string iSO15745Edition,
			string profileTechnology)
		{
			// Stores all three values as passed, null included; the parameterless constructor
			// instead leaves all three null for later assignment through the setters.
			this.iSO15745Part = iSO15745Part;
			this.iSO15745Edition = iSO15745Edition;
			this.profileTechnology = profileTechnology;
		}

		/// <remarks/>
		public string ISO15745Part { get => iSO15745Part; set => iSO15745Part = value; }

		/// <remarks/>
		public string ISO15745Edition { get => iSO15745Edition; set => iSO15745Edition = value; }

		/// <remarks/>
		public string ProfileTechnology { get => profileTechnology; set => profileTechnology = value; }
	}
}
