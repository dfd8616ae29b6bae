/*
 * Converts between an IDeviceType and its cross-boundary wrappers. CreateGeneratedRemoteObject
 * wraps a real IDeviceType in an IDeviceTypeGeneratedRemoteObject, and CreateGeneratedAdapter
 * wraps such a remote object in an IDeviceTypeGeneratedAdapter. Both take and return object and
 * return null for null input, for input of another type, or for a wrapper that reports itself
 * invalid.
 */
namespace Zallevia.Connection.Contract.Device
{
    public static class IDeviceTypeObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            // The as cast yields null for any other type, which falls through to the final null
            // return.
            var obj = originalObject as Zallevia.Connection.Contract.Device.IDeviceType;
            if (obj != null)
            {
                var generatedObject = new Zallevia.Connection.Contract.Device.IDeviceTypeGeneratedRemoteObject(obj, serviceTypeLibrary);
                // The validity check runs on the new wrapper, so an unusable wrapper is replaced
                // by null instead of being returned.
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

            // Only an IDeviceTypeGeneratedRemoteObject is accepted here. An object that merely
            // implements IDeviceType returns null.
            var obj = originalObject as Zallevia.Connection.Contract.Device.IDeviceTypeGeneratedRemoteObject;
            if (obj != null)
            {
                var generatedObject = new Zallevia.Connection.Contract.Device.IDeviceTypeGeneratedAdapter(obj, serviceTypeLibrary);
                if (!generatedObject.IsGeneratedPipeElementValid())
                    return null;

                return generatedObject;
            }

            return null;
        }
    }
}
