/*
 * Wraps an ICdsPackageInstallationInfo in an ICdsPackageInstallationInfoGeneratedRemoteObject, and
 * wraps that remote object in an ICdsPackageInstallationInfoGeneratedAdapter. The adapter method
 * takes only the remote object, so the methods are chained in that order. Each method returns null
 * on a null input, a failed as cast or a false result from IsGeneratedPipeElementValid.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsPackageInstallationInfoObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            ICdsPackageInstallationInfo ICdsPackageInstallationInfoTarget = originalObject as ICdsPackageInstallationInfo;
            if ((ICdsPackageInstallationInfoTarget != null))
            {
                // serviceTypeLibrary is passed to the constructor without being checked here.
                ICdsPackageInstallationInfoGeneratedRemoteObject ret = new ICdsPackageInstallationInfoGeneratedRemoteObject(ICdsPackageInstallationInfoTarget, serviceTypeLibrary);
                // A wrapper that fails validation produces the same null as a type mismatch, so
                // the caller cannot tell the two apart.
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // Passing the original ICdsPackageInstallationInfo here instead of its remote object
            // gives null.
            ICdsPackageInstallationInfoGeneratedRemoteObject ICdsPackageInstallationInfoRemoteObject = originalObject as ICdsPackageInstallationInfoGeneratedRemoteObject;
            if ((ICdsPackageInstallationInfoRemoteObject != null))
            {
                ICdsPackageInstallationInfoGeneratedAdapter ret = new ICdsPackageInstallationInfoGeneratedAdapter(ICdsPackageInstallationInfoRemoteObject, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            return null;
        }
    }
}
