/*
 * Holds the top-level parts of a device description: document info, profile header and body,
 * communication network profile, external text collection and stamp. Each part is its own object
 * reached through a property. A new instance has all six set to null. Every setter throws
 * ArgumentNullException on null, so a part can be replaced once it is set but never cleared.
 */
using System;

namespace Zallevia.ProductDefinition.IoddHandling.IODD_generic
{
	public class IODevice
	{

		//minOccurs 0, maxOccurs 1
		private CommNetworkProfileT commNetworkProfile;

		//minOccurs 1, maxOccurs 1
		private DocumentInfoT documentInfo;

		//minOccurs 1, maxOccurs 1
		private ExternalTextCollectionT externalTextCollection;

		//minOccurs 1, maxOccurs 1
		private ProfileBodyT profileBody;

		//minOccurs 0, maxOccurs 1
		private ProfileHeaderT profileHeader;

		//minOccurs 1, maxOccurs 1
		private StampT stamp;

		/// <summary>
		/// DocumentInfo, ExternalTextCollection, ProfileBody and Stamp are required (minOccurs 1),
		/// yet nothing forces them to be set, so code reading an instance must still check them for
		/// null.
		/// </summary>
		public DocumentInfoT DocumentInfo { get => documentInfo; set {
				if (value == null) {
					throw new ArgumentNullException("DocumentInfo");
				}
				documentInfo = value;
			} }

		public ProfileHeaderT ProfileHeader { get => profileHeader; set {
				if (value == null) {
					throw new ArgumentNullException("ProfileHeader");
				}
				profileHeader = value;
			} }

		public ProfileBodyT ProfileBody { get => profileBody; set {
				if (value == null) {
					throw new ArgumentNullException("ProfileBody");
				}
				profileBody = value;
			} }

		public CommNetworkProfileT CommNetworkProfile { get => commNetworkProfile; set {
				if (value == null) {
					throw new ArgumentNullException("CommNetworkProfile");
				}
				commNetworkProfile = value;
			} }

		public ExternalTextCollectionT ExternalTextCollection { get => externalTextCollection; set {
				if (value == null) {
					throw new ArgumentNullException("ExternalTextCollection");
				}
				externalTextCollection = value;
			} }

		public StampT Stamp { get => stamp; set {
				if (value == null) {
					throw new ArgumentNullException("Stamp");
				}
				stamp = value;
			} }
	}
}
