/*
 * Wraps device-function objects in two stages. CreateGeneratedRemoteObject takes an object that
 * implements one of a fixed list of device-function interfaces and wraps it in the matching
 * generated remote object. CreateGeneratedAdapter takes one of those remote objects and wraps it
 * in the same-named generated adapter. Both methods test the input against their lists in the same
 * order, the first match wins, and the general IDeviceFunction type is tested last. Each new
 * wrapper gets the caller's ServiceTypeLibrary and is returned only if IsGeneratedPipeElementValid
 * accepts it; null input, an unmatched type or a failed validation all give null, and nothing is
 * kept between calls.
 */
namespace Zallevia.Connection.Contract.Device
{
	/// <summary>
	/// Has no fields, so each result depends only on the two arguments and on what the wrapper
	/// constructors and their validation do.
	/// </summary>
	public static class IDeviceFunctionObjectCreator0
	{
		/// <summary>
		/// The result is typed as object, so callers must cast it. It is a new
		/// GeneratedRemoteObject wrapper for the first interface in this list that the input
		/// implements, or null.
		/// </summary>
		public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			// Returns null before any type test. Every is-pattern below would also fail on null
			// and reach the final return null, so the result is the same; this check only exits
			// sooner.
			if (originalObject == null) {
				return null;
			}
			
			// The tests run top to bottom and each match returns at once. For an object that
			// implements several of these interfaces, the earliest one in this list decides the
			// wrapper type. IFirmwareUpdate5 comes first, ahead of IFirmwareUpdate4,
			// IFirmwareUpdate3, IFirmwareUpdate2 and the unnumbered IFirmwareUpdate. A new
			// interface needs its test placed at the right point in this order and a matching
			// branch in CreateGeneratedAdapter.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate5 originalTypedObject) {
				// The wrapper receives the typed original and the service type library unchanged.
				// This method does not check serviceTypeLibrary for null, so what happens then is
				// up to the constructor.
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate5GeneratedRemoteObject generatedObject = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate5GeneratedRemoteObject(originalTypedObject, serviceTypeLibrary);
				// A wrapper that fails validation makes the whole call return null. The method
				// does not go on to a later, more general test such as IDeviceFunction.
				if (!generatedObject.IsGeneratedPipeElementValid()) {
					return null;
				}
				// A wrapper is built on every call, so two calls with the same original return two
				// distinct wrapper objects.
				return generatedObject;
			}
			  
			// Reached only when the IFirmwareUpdate5 test failed, so an object implementing both
			// IFirmwareUpdate5 and IFirmwareUpdate4 never gets this wrapper.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4 originalTypedObject0) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4GeneratedRemoteObject generatedObject0 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4GeneratedRemoteObject(originalTypedObject0, serviceTypeLibrary);
				// Example: an object implementing IFirmwareUpdate4 and IFirmwareUpdate3 fails the
				// first test and matches here. If this wrapper is not valid the call returns null,
				// and an IFirmwareUpdate3 wrapper is never tried.
				if (!generatedObject0.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject0;
			}
			  
			// IFirmwareUpdate3 is tested after versions 5 and 4 and before 2 and the unnumbered
			// IFirmwareUpdate, which keeps the higher numbers first for this family.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate3 originalTypedObject1) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate3GeneratedRemoteObject generatedObject1 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate3GeneratedRemoteObject(originalTypedObject1, serviceTypeLibrary);
				if (!generatedObject1.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject1;
			}
			  
			// IAppInstall2 is tested well before the unnumbered IAppInstall further down. An
			// object implementing both is wrapped as IAppInstall2, and the IAppInstall branch is
			// reached only for objects without IAppInstall2.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall2 originalTypedObject2) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall2GeneratedRemoteObject generatedObject2 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall2GeneratedRemoteObject(originalTypedObject2, serviceTypeLibrary);
				if (!generatedObject2.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject2;
			}
			  
			// IEnrichDataSource2 takes precedence over the unnumbered IEnrichDataSource tested
			// later, in the same way as the IAppInstall pair.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSource2 originalTypedObject3) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSource2GeneratedRemoteObject generatedObject3 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSource2GeneratedRemoteObject(originalTypedObject3, serviceTypeLibrary);
				if (!generatedObject3.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject3;
			}
			  
			// IFirmwareTopologyUpdate2 is checked here, ahead of the unnumbered
			// IFirmwareTopologyUpdate further down, so the numbered version wins for an object
			// implementing both.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2 originalTypedObject4) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2GeneratedRemoteObject generatedObject4 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2GeneratedRemoteObject(originalTypedObject4, serviceTypeLibrary);
				if (!generatedObject4.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject4;
			}
			  
			// IFirmwareUpdate2 is the last numbered firmware-update test. Only objects that match
			// none of versions 5, 4, 3 or 2 can reach the unnumbered IFirmwareUpdate test below.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate2 originalTypedObject5) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate2GeneratedRemoteObject generatedObject5 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate2GeneratedRemoteObject(originalTypedObject5, serviceTypeLibrary);
				if (!generatedObject5.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject5;
			}
			  
			// From here on the tests are for unnumbered interfaces. Their relative order matters
			// only for an object that implements more than one of them.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall originalTypedObject6) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstallGeneratedRemoteObject generatedObject6 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstallGeneratedRemoteObject(originalTypedObject6, serviceTypeLibrary);
				if (!generatedObject6.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject6;
			}
			  
			// IBackupRestore, IChangeCommunicationSettings, IDataLoader, IDeviceDiagnosis,
			// IDeviceFilterFunction and IDeviceVersion follow in alphabetical order. Each branch
			// builds its own same-named remote object and validates it as in the first branch.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IBackupRestore originalTypedObject7) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IBackupRestoreGeneratedRemoteObject generatedObject7 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IBackupRestoreGeneratedRemoteObject(originalTypedObject7, serviceTypeLibrary);
				if (!generatedObject7.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject7;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettings originalTypedObject8) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettingsGeneratedRemoteObject generatedObject8 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettingsGeneratedRemoteObject(originalTypedObject8, serviceTypeLibrary);
				if (!generatedObject8.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject8;
			}
			  
			// An object that implements IDataLoader and also a later interface, such as
			// IDeviceVersion, is wrapped only as IDataLoader.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoader originalTypedObject9) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoaderGeneratedRemoteObject generatedObject9 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoaderGeneratedRemoteObject(originalTypedObject9, serviceTypeLibrary);
				if (!generatedObject9.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject9;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosis originalTypedObject10) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosisGeneratedRemoteObject generatedObject10 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosisGeneratedRemoteObject(originalTypedObject10, serviceTypeLibrary);
				if (!generatedObject10.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject10;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunction originalTypedObject11) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunctionGeneratedRemoteObject generatedObject11 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunctionGeneratedRemoteObject(originalTypedObject11, serviceTypeLibrary);
				if (!generatedObject11.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject11;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersion originalTypedObject12) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersionGeneratedRemoteObject generatedObject12 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersionGeneratedRemoteObject(originalTypedObject12, serviceTypeLibrary);
				if (!generatedObject12.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject12;
			}
			  
			// Reached only when IEnrichDataSource2 did not match, so an object here implements the
			// unnumbered IEnrichDataSource and none of the interfaces tested above.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSource originalTypedObject13) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSourceGeneratedRemoteObject generatedObject13 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSourceGeneratedRemoteObject(originalTypedObject13, serviceTypeLibrary);
				if (!generatedObject13.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject13;
			}
			  
			// IFirmwareCheck and IFirmwareCheckFunction are separate tests. An object implementing
			// both gets the IFirmwareCheck wrapper, because this test comes first.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheck originalTypedObject14) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckGeneratedRemoteObject generatedObject14 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckGeneratedRemoteObject(originalTypedObject14, serviceTypeLibrary);
				if (!generatedObject14.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject14;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunction originalTypedObject15) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunctionGeneratedRemoteObject generatedObject15 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunctionGeneratedRemoteObject(originalTypedObject15, serviceTypeLibrary);
				if (!generatedObject15.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject15;
			}
			  
			// The unnumbered IFirmwareTopologyUpdate is reached only after
			// IFirmwareTopologyUpdate2 failed earlier in the list.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate originalTypedObject16) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdateGeneratedRemoteObject generatedObject16 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdateGeneratedRemoteObject(originalTypedObject16, serviceTypeLibrary);
				if (!generatedObject16.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject16;
			}
			  
			// The unnumbered IFirmwareUpdate is reached only when all four numbered
			// IFirmwareUpdate tests above failed.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate originalTypedObject17) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdateGeneratedRemoteObject generatedObject17 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdateGeneratedRemoteObject(originalTypedObject17, serviceTypeLibrary);
				if (!generatedObject17.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject17;
			}
			  
			// IWibuLicenseService is tested before the remaining device operations. Its place
			// breaks the alphabetical run but only matters for an object that also implements one
			// of the interfaces after it.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IWibuLicenseService originalTypedObject18) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IWibuLicenseServiceGeneratedRemoteObject generatedObject18 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IWibuLicenseServiceGeneratedRemoteObject(originalTypedObject18, serviceTypeLibrary);
				if (!generatedObject18.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject18;
			}
			  
			// IRebootDevice and IResetDevice are separate tests, so an object implementing both
			// gets the IRebootDevice wrapper.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IRebootDevice originalTypedObject19) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IRebootDeviceGeneratedRemoteObject generatedObject19 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IRebootDeviceGeneratedRemoteObject(originalTypedObject19, serviceTypeLibrary);
				if (!generatedObject19.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject19;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDevice originalTypedObject20) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedRemoteObject generatedObject20 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedRemoteObject(originalTypedObject20, serviceTypeLibrary);
				if (!generatedObject20.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject20;
			}
			  
			// IRscLicenseHandlingFunction is wrapped like every other branch. This method does
			// nothing license-specific beyond choosing that wrapper type.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunction originalTypedObject21) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedRemoteObject generatedObject21 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedRemoteObject(originalTypedObject21, serviceTypeLibrary);
				if (!generatedObject21.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject21;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDevice originalTypedObject22) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedRemoteObject generatedObject22 = new Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedRemoteObject(originalTypedObject22, serviceTypeLibrary);
				if (!generatedObject22.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject22;
			}
			  
			// ISubDeviceScan comes just before ITopologyFunction; either one wins only if every
			// test above it failed.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.ISubDeviceScan originalTypedObject23) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.ISubDeviceScanGeneratedRemoteObject generatedObject23 = new Zallevia.Connection.Contract.Device.DeviceFunctions.ISubDeviceScanGeneratedRemoteObject(originalTypedObject23, serviceTypeLibrary);
				if (!generatedObject23.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject23;
			}
			  
			// ITopologyFunction is the last specific interface. Anything that fails this test can
			// still match only the general IDeviceFunction test.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyFunction originalTypedObject24) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyFunctionGeneratedRemoteObject generatedObject24 = new Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyFunctionGeneratedRemoteObject(originalTypedObject24, serviceTypeLibrary);
				if (!generatedObject24.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject24;
			}
			  
			// The general IDeviceFunction test is reached only when all 26 earlier tests failed.
			// That makes it the fallback for objects that implement IDeviceFunction but none of
			// the listed interfaces. It uses the short type name, which resolves within this
			// namespace.
			if (originalObject is IDeviceFunction originalTypedObject25) {
				IDeviceFunctionGeneratedRemoteObject generatedObject25 = new IDeviceFunctionGeneratedRemoteObject(originalTypedObject25, serviceTypeLibrary);
				// An invalid IDeviceFunction wrapper also gives null, the same as every other
				// branch.
				if (!generatedObject25.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject25;
			}
			  
			// A non-null object that implements none of the 27 listed types ends here. The caller
			// gets the same null as for null input or a failed validation and cannot tell these
			// cases apart.
			return null;
		}
		
		/// <summary>
		/// Mirrors CreateGeneratedRemoteObject one to one. Each branch tests for a
		/// GeneratedRemoteObject type and builds the same-named GeneratedAdapter, in the same
		/// order, so the expected input is a result of the first method. The result is typed as
		/// object and must be cast.
		/// </summary>
		public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
		{
			// Null gives null before any test, and would also fall through every is-pattern to the
			// final return null.
			if (originalObject == null) {
				return null;
			}
			
			// These tests are against the generated remote-object types, not the interfaces. An
			// object that only implements IFirmwareUpdate5 without being an
			// IFirmwareUpdate5GeneratedRemoteObject fails every test here and gets null.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate5GeneratedRemoteObject originalTypedObject) {
				// The adapter receives the typed remote object and the same serviceTypeLibrary,
				// passed through without a null check.
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate5GeneratedAdapter generatedObject = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate5GeneratedAdapter(originalTypedObject, serviceTypeLibrary);
				// A failed validation ends the call with null. No later branch, including the
				// IDeviceFunctionGeneratedRemoteObject fallback, is tried.
				if (!generatedObject.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4GeneratedRemoteObject originalTypedObject0) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4GeneratedAdapter generatedObject0 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate4GeneratedAdapter(originalTypedObject0, serviceTypeLibrary);
				// Example: an IFirmwareUpdate4GeneratedRemoteObject returned by
				// CreateGeneratedRemoteObject fails the first test, matches here and gets an
				// IFirmwareUpdate4GeneratedAdapter. If that adapter is not valid the call returns
				// null.
				if (!generatedObject0.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject0;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate3GeneratedRemoteObject originalTypedObject1) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate3GeneratedAdapter generatedObject1 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate3GeneratedAdapter(originalTypedObject1, serviceTypeLibrary);
				if (!generatedObject1.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject1;
			}
			  
			// As in the first method, the numbered remote-object types come before their
			// unnumbered counterparts. This only changes the outcome if one of these remote-object
			// types derives from another.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall2GeneratedRemoteObject originalTypedObject2) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall2GeneratedAdapter generatedObject2 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstall2GeneratedAdapter(originalTypedObject2, serviceTypeLibrary);
				if (!generatedObject2.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject2;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSource2GeneratedRemoteObject originalTypedObject3) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSource2GeneratedAdapter generatedObject3 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSource2GeneratedAdapter(originalTypedObject3, serviceTypeLibrary);
				if (!generatedObject3.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject3;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2GeneratedRemoteObject originalTypedObject4) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2GeneratedAdapter generatedObject4 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdate2GeneratedAdapter(originalTypedObject4, serviceTypeLibrary);
				if (!generatedObject4.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject4;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate2GeneratedRemoteObject originalTypedObject5) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate2GeneratedAdapter generatedObject5 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdate2GeneratedAdapter(originalTypedObject5, serviceTypeLibrary);
				if (!generatedObject5.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject5;
			}
			  
			// From here the tests cover the remote objects of the unnumbered interfaces, in the
			// same order as the matching branches of CreateGeneratedRemoteObject.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstallGeneratedRemoteObject originalTypedObject6) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstallGeneratedAdapter generatedObject6 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IAppInstallGeneratedAdapter(originalTypedObject6, serviceTypeLibrary);
				if (!generatedObject6.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject6;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IBackupRestoreGeneratedRemoteObject originalTypedObject7) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IBackupRestoreGeneratedAdapter generatedObject7 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IBackupRestoreGeneratedAdapter(originalTypedObject7, serviceTypeLibrary);
				if (!generatedObject7.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject7;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettingsGeneratedRemoteObject originalTypedObject8) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettingsGeneratedAdapter generatedObject8 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IChangeCommunicationSettingsGeneratedAdapter(originalTypedObject8, serviceTypeLibrary);
				if (!generatedObject8.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject8;
			}
			  
			// Each branch builds the adapter named after the matched remote object, so an
			// IDataLoaderGeneratedRemoteObject always becomes an IDataLoaderGeneratedAdapter and
			// never another adapter type.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoaderGeneratedRemoteObject originalTypedObject9) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoaderGeneratedAdapter generatedObject9 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IDataLoaderGeneratedAdapter(originalTypedObject9, serviceTypeLibrary);
				if (!generatedObject9.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject9;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosisGeneratedRemoteObject originalTypedObject10) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosisGeneratedAdapter generatedObject10 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceDiagnosisGeneratedAdapter(originalTypedObject10, serviceTypeLibrary);
				if (!generatedObject10.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject10;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunctionGeneratedRemoteObject originalTypedObject11) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunctionGeneratedAdapter generatedObject11 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceFilterFunctionGeneratedAdapter(originalTypedObject11, serviceTypeLibrary);
				if (!generatedObject11.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject11;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersionGeneratedRemoteObject originalTypedObject12) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersionGeneratedAdapter generatedObject12 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IDeviceVersionGeneratedAdapter(originalTypedObject12, serviceTypeLibrary);
				if (!generatedObject12.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject12;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSourceGeneratedRemoteObject originalTypedObject13) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSourceGeneratedAdapter generatedObject13 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IEnrichDataSourceGeneratedAdapter(originalTypedObject13, serviceTypeLibrary);
				if (!generatedObject13.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject13;
			}
			  
			// The IFirmwareCheck and IFirmwareCheckFunction remote objects are matched by separate
			// tests, keeping the pairing between each remote object and its own adapter.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckGeneratedRemoteObject originalTypedObject14) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckGeneratedAdapter generatedObject14 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckGeneratedAdapter(originalTypedObject14, serviceTypeLibrary);
				if (!generatedObject14.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject14;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunctionGeneratedRemoteObject originalTypedObject15) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunctionGeneratedAdapter generatedObject15 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareCheckFunctionGeneratedAdapter(originalTypedObject15, serviceTypeLibrary);
				if (!generatedObject15.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject15;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdateGeneratedRemoteObject originalTypedObject16) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdateGeneratedAdapter generatedObject16 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareTopologyUpdateGeneratedAdapter(originalTypedObject16, serviceTypeLibrary);
				if (!generatedObject16.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject16;
			}
			  
			// The unnumbered IFirmwareUpdate remote object is tested after the four numbered ones,
			// matching the order of the first method.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdateGeneratedRemoteObject originalTypedObject17) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdateGeneratedAdapter generatedObject17 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IFirmwareUpdateGeneratedAdapter(originalTypedObject17, serviceTypeLibrary);
				if (!generatedObject17.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject17;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IWibuLicenseServiceGeneratedRemoteObject originalTypedObject18) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IWibuLicenseServiceGeneratedAdapter generatedObject18 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IWibuLicenseServiceGeneratedAdapter(originalTypedObject18, serviceTypeLibrary);
				if (!generatedObject18.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject18;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IRebootDeviceGeneratedRemoteObject originalTypedObject19) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IRebootDeviceGeneratedAdapter generatedObject19 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IRebootDeviceGeneratedAdapter(originalTypedObject19, serviceTypeLibrary);
				if (!generatedObject19.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject19;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedRemoteObject originalTypedObject20) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedAdapter generatedObject20 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IResetDeviceGeneratedAdapter(originalTypedObject20, serviceTypeLibrary);
				if (!generatedObject20.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject20;
			}
			  
			// The license-related remote objects are wrapped the same way as the rest, with no
			// extra handling here.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedRemoteObject originalTypedObject21) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedAdapter generatedObject21 = new Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunctionGeneratedAdapter(originalTypedObject21, serviceTypeLibrary);
				if (!generatedObject21.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject21;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedRemoteObject originalTypedObject22) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedAdapter generatedObject22 = new Zallevia.Connection.Contract.Device.DeviceFunctions.ISayHelloDeviceGeneratedAdapter(originalTypedObject22, serviceTypeLibrary);
				if (!generatedObject22.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject22;
			}
			  
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.ISubDeviceScanGeneratedRemoteObject originalTypedObject23) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.ISubDeviceScanGeneratedAdapter generatedObject23 = new Zallevia.Connection.Contract.Device.DeviceFunctions.ISubDeviceScanGeneratedAdapter(originalTypedObject23, serviceTypeLibrary);
				if (!generatedObject23.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject23;
			}
			  
			// ITopologyFunctionGeneratedRemoteObject is the last specific remote-object type
			// before the general fallback.
			if (originalObject is Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyFunctionGeneratedRemoteObject originalTypedObject24) {
				Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyFunctionGeneratedAdapter generatedObject24 = new Zallevia.Connection.Contract.Device.DeviceFunctions.ITopologyFunctionGeneratedAdapter(originalTypedObject24, serviceTypeLibrary);
				if (!generatedObject24.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject24;
			}
			  
			// The general IDeviceFunctionGeneratedRemoteObject test is reached only when all 26
			// earlier tests failed. It pairs with the IDeviceFunction fallback of the first
			// method.
			if (originalObject is IDeviceFunctionGeneratedRemoteObject originalTypedObject25) {
				IDeviceFunctionGeneratedAdapter generatedObject25 = new IDeviceFunctionGeneratedAdapter(originalTypedObject25, serviceTypeLibrary);
				if (!generatedObject25.IsGeneratedPipeElementValid()) {
					return null;
				}
				return generatedObject25;
			}
			  
			// Any non-null object that is none of the 27 remote-object types ends here with null.
			// This includes an original interface object that was never passed through
			// CreateGeneratedRemoteObject.
			return null;
		}
	}
}
