using System.AddIn.Contract;
using System.AddIn;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Hosting;
using WPF = System.Windows;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.CoDeSys.Contract.Parameter
{
    public static class ICdsDataElement2ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
           if (originalObject == null) return null;
            var resultICdsParameter2 = originalObject as ICdsParameter2;
            if (resultICdsParameter2 != null)
            {
                var remoteObject = new ICdsParameter2GeneratedRemoteObject(resultICdsParameter2, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            var resultICdsDataElement2 = originalObject as ICdsDataElement2;
            if (resultICdsDataElement2 != null)
            {
                var remoteObject = new ICdsDataElement2GeneratedRemoteObject(resultICdsDataElement2, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;
            var resultICdsParameter2GeneratedRemoteObject = originalObject as ICdsParameter2GeneratedRemoteObject;
            if (resultICdsParameter2GeneratedRemoteObject != null)
            {
                var adapter = new ICdsParameter2GeneratedAdapter(resultICdsParameter2GeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            var resultICdsDataElement2GeneratedRemoteObject = originalObject as ICdsDataElement2GeneratedRemoteObject;
            if (resultICdsDataElement2GeneratedRemoteObject != null)
            {
                var adapter = new ICdsDataElement2GeneratedAdapter(resultICdsDataElement2GeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            return null;
        }

    }

    public static class ICdsParameterObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
           if (originalObject == null) return null;
            var resultICdsParameter2 = originalObject as ICdsParameter2;
            if (resultICdsParameter2 != null)
            {
                var remoteObject = new ICdsParameter2GeneratedRemoteObject(resultICdsParameter2, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            var resultICdsParameter = originalObject as ICdsParameter;
            if (resultICdsParameter != null)
            {
                var remoteObject = new ICdsParameterGeneratedRemoteObject(resultICdsParameter, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;
            var resultICdsParameter2GeneratedRemoteObject = originalObject as ICdsParameter2GeneratedRemoteObject;
            if (resultICdsParameter2GeneratedRemoteObject != null)
            {
                var adapter = new ICdsParameter2GeneratedAdapter(resultICdsParameter2GeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            var resultICdsParameterGeneratedRemoteObject = originalObject as ICdsParameterGeneratedRemoteObject;
            if (resultICdsParameterGeneratedRemoteObject != null)
            {
                var adapter = new ICdsParameterGeneratedAdapter(resultICdsParameterGeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            return null;
        }

    }

    public static class ICdsParameter2ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
           if (originalObject == null) return null;
            var resultICdsParameter2 = originalObject as ICdsParameter2;
            if (resultICdsParameter2 != null)
            {
                var remoteObject = new ICdsParameter2GeneratedRemoteObject(resultICdsParameter2, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;
            var resultICdsParameter2GeneratedRemoteObject = originalObject as ICdsParameter2GeneratedRemoteObject;
            if (resultICdsParameter2GeneratedRemoteObject != null)
            {
                var adapter = new ICdsParameter2GeneratedAdapter(resultICdsParameter2GeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            return null;
        }

    }

    public static class ICdsParameterSectionObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
           if (originalObject == null) return null;
            var resultICdsParameterSection = originalObject as ICdsParameterSection;
            if (resultICdsParameterSection != null)
            {
                var remoteObject = new ICdsParameterSectionGeneratedRemoteObject(resultICdsParameterSection, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;
            var resultICdsParameterSectionGeneratedRemoteObject = originalObject as ICdsParameterSectionGeneratedRemoteObject;
            if (resultICdsParameterSectionGeneratedRemoteObject != null)
            {
                var adapter = new ICdsParameterSectionGeneratedAdapter(resultICdsParameterSectionGeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            return null;
        }

    }

    public static class ICdsParameterSetObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
           if (originalObject == null) return null;
            var resultICdsParameterSet2 = originalObject as ICdsParameterSet2;
            if (resultICdsParameterSet2 != null)
            {
                var remoteObject = new ICdsParameterSet2GeneratedRemoteObject(resultICdsParameterSet2, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            var resultICdsParameterSet = originalObject as ICdsParameterSet;
            if (resultICdsParameterSet != null)
            {
                var remoteObject = new ICdsParameterSetGeneratedRemoteObject(resultICdsParameterSet, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;
            var resultICdsParameterSet2GeneratedRemoteObject = originalObject as ICdsParameterSet2GeneratedRemoteObject;
            if (resultICdsParameterSet2GeneratedRemoteObject != null)
            {
                var adapter = new ICdsParameterSet2GeneratedAdapter(resultICdsParameterSet2GeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            var resultICdsParameterSetGeneratedRemoteObject = originalObject as ICdsParameterSetGeneratedRemoteObject;
            if (resultICdsParameterSetGeneratedRemoteObject != null)
            {
                var adapter = new ICdsParameterSetGeneratedAdapter(resultICdsParameterSetGeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            return null;
        }

    }

    public static class ICdsParameterSet2ObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
           if (originalObject == null) return null;
            var resultICdsParameterSet2 = originalObject as ICdsParameterSet2;
            if (resultICdsParameterSet2 != null)
            {
                var remoteObject = new ICdsParameterSet2GeneratedRemoteObject(resultICdsParameterSet2, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;
            var resultICdsParameterSet2GeneratedRemoteObject = originalObject as ICdsParameterSet2GeneratedRemoteObject;
            if (resultICdsParameterSet2GeneratedRemoteObject != null)
            {
                var adapter = new ICdsParameterSet2GeneratedAdapter(resultICdsParameterSet2GeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            return null;
        }

    }

    public static class ICdsStringTableObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
           if (originalObject == null) return null;
            var resultICdsStringTable = originalObject as ICdsStringTable;
            if (resultICdsStringTable != null)
            {
                var remoteObject = new ICdsStringTableGeneratedRemoteObject(resultICdsStringTable, serviceTypeLibrary);
                if (!remoteObject.IsGeneratedPipeElementValid())
                   return null;
                return remoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;
            var resultICdsStringTableGeneratedRemoteObject = originalObject as ICdsStringTableGeneratedRemoteObject;
            if (resultICdsStringTableGeneratedRemoteObject != null)
            {
                var adapter = new ICdsStringTableGeneratedAdapter(resultICdsStringTableGeneratedRemoteObject, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                   return null;
                return adapter;
            }

            return null;
        }

    }

}
