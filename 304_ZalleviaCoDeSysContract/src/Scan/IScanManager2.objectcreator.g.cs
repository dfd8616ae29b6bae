namespace Zallevia.CoDeSys.Contract.Scan
{
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;

    /// <summary>
    /// Provides typesafe methods for object creation of <seealso cref="Zallevia.CoDeSys.Contract.Scan.IScanManager2"/>.
    /// </summary>
    public static class IScanManager2ObjectCreator0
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

            var contractObject = originalObject as Zallevia.CoDeSys.Contract.Scan.IScanManager2;
            if (contractObject != null)
            {
                var generatedRemoteObject = new Zallevia.CoDeSys.Contract.Scan.IScanManager2GeneratedRemoteObject(contractObject, serviceTypeLibrary);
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

            var remoteObject = originalObject as Zallevia.CoDeSys.Contract.Scan.IScanManager2GeneratedRemoteObject;
            if (remoteObject != null)
            {
                var generatedAdapter = new Zallevia.CoDeSys.Contract.Scan.IScanManager2GeneratedAdapter(remoteObject, serviceTypeLibrary);
                return generatedAdapter.IsGeneratedPipeElementValid() ? generatedAdapter : null;
            }

            return null;
        }
    }
}
