/*
 * Converts IImportService values for the pipeline: a local service becomes an
 * IImportServiceGeneratedRemoteObject, and such a remote object becomes an
 * IImportServiceGeneratedAdapter. Null input, any other type, or a wrapper reporting itself
 * invalid returns null.
 */
#pragma warning disable CS1591

using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public static class IImportServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) 
                return null;

            switch (originalObject)
            {
                case IImportService iImportService:
                {
                    var @generatedRemoteObject = new IImportServiceGeneratedRemoteObject(iImportService, serviceTypeLibrary);
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                        return null;
            
                    return generatedRemoteObject;
                }
            }
            return null;
        }

        /// <summary>
        /// Only the IImportService remote-object class is recognised. Passing a local
        /// IImportService here returns null rather than wrapping it.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) 
                return null;

            switch (originalObject)
            {
                case IImportServiceGeneratedRemoteObject iImportServiceGeneratedRemoteObject:
                {
                    var @generatedAdapter = new IImportServiceGeneratedAdapter(iImportServiceGeneratedRemoteObject, serviceTypeLibrary);
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                        return null;
            
                    return generatedAdapter;
                }
            }
            return null;
        }
    }
}
