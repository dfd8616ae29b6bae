/*
 * Converts between an IWibuLicense and its cross-boundary wrappers. CreateGeneratedRemoteObject
 * wraps a real IWibuLicense in an IWibuLicenseGeneratedRemoteObject, and CreateGeneratedAdapter
 * wraps such a remote object in an IWibuLicenseGeneratedAdapter. Each returns null for null input,
 * for input of the wrong type, or when the new wrapper fails IsGeneratedPipeElementValid.
 */
namespace Zallevia.Connection.Contract.Device
{
    public static class IWibuLicenseObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            // Input that does not implement IWibuLicense makes obj null and ends at the final null
            // return.
            var obj = originalObject as Zallevia.Connection.Contract.Device.IWibuLicense;
            if (obj != null)
            {
                var generatedObject = new Zallevia.Connection.Contract.Device.IWibuLicenseGeneratedRemoteObject(obj, serviceTypeLibrary);
                // A wrapper that reports itself invalid is discarded, so callers get either a
                // usable wrapper or null.
                if (!generatedObject.IsGeneratedPipeElementValid())
                    return null;

                return generatedObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            // Only an IWibuLicenseGeneratedRemoteObject qualifies. A plain IWibuLicense given here
            // returns null.
            var obj = originalObject as Zallevia.Connection.Contract.Device.IWibuLicenseGeneratedRemoteObject;
            if (obj != null)
            {
                var generatedObject = new Zallevia.Connection.Contract.Device.IWibuLicenseGeneratedAdapter(obj, serviceTypeLibrary);
                if (!generatedObject.IsGeneratedPipeElementValid())
                    return null;

                return generatedObject;
            }

            return null;
        }
    }
}
