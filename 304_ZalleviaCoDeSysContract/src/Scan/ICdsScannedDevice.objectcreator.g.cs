namespace Zallevia.CoDeSys.Contract.Scan
{
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Provides typesafe methods for object creation of <seealso cref="Zallevia.CoDeSys.Contract.Scan.ICdsScannedDevice"/>.
    /// </summary>
    public static class ICdsScannedDeviceObjectCreator0
    {
        /// <summary>
        /// Creates an instance of the generated remote object, or returns null.
        /// </summary>
        /// <param name="originalObject">Original object for the remote object creation.</param>
        /// <param name="serviceTypeLibrary">A reference to the service library.</param>
        /// <returns>An instance of the generated remote object.</returns>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var contractObject = originalObject as Zallevia.CoDeSys.Contract.Scan.ICdsScannedDevice;
            if (contractObject != null)
            {
                var generatedRemoteObject = new Zallevia.CoDeSys.Contract.Scan.ICdsScannedDeviceGeneratedRemoteObject(contractObject, serviceTypeLibrary);
                return generatedRemoteObject.IsGeneratedPipeElementValid() ? generatedRemoteObject : null;
            }

            return null;
        }

/// <summary>
        /// Creates an instance of the generated adapter, or returns null.
        /// </summary>
        /// <param name="originalObject">Original object for the adapter creation.</param>
        /// <param name="serviceTypeLibrary">A reference to the service library.</param>
        /// <returns>An instance of the generated adapter.</returns>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var remoteObject = originalObject as Zallevia.CoDeSys.Contract.Scan.ICdsScannedDeviceGeneratedRemoteObject;
            if (remoteObject != null)
            {
                var generatedAdapter = new Zallevia.CoDeSys.Contract.Scan.ICdsScannedDeviceGeneratedAdapter(remoteObject, serviceTypeLibrary);
                return generatedAdapter.IsGeneratedPipeElementValid() ? generatedAdapter : null;
            }

            return null;
        }
    }
}
