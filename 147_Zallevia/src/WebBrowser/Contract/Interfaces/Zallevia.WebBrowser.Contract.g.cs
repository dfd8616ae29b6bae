namespace Zallevia.WebBrowser.Contract.Interfaces {
    public class SpecificServiceTypeLibrary : Zallevia.Plugin.Contract.Services.ServiceTypeLibrary {
        public SpecificServiceTypeLibrary(Zallevia.Plugin.Contract.Services.IDispatcherService uiDispatcher, Zallevia.Plugin.Contract.Services.IPipeElementResolver pipeElementResolver, Zallevia.Plugin.Contract.Services.IGlobalViewCache globalViewChache) {
            this.DispatcherService = uiDispatcher;
            this.PipeElementResolver = pipeElementResolver;
            Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache = globalViewChache;
            this.RegisterType(typeof(Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserService), new Zallevia.Plugin.Contract.Services.PipeElementsMapper(typeof(Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserService), typeof(Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserServiceGeneratedRemoteObject), typeof(Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserServiceGeneratedAdapter), typeof(Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserServiceObjectCreator0)));
        }
        public override object CreateListAdapter<U>(object listContract) {
            return System.AddIn.Pipeline.CollectionAdapters.ToIList(((System.AddIn.Contract.IListContract<object>)(listContract)), this.CreateAdapterObject<U>, this.CreateRemoteObject<U>);
        }
    }
    public static class IWebBrowserServiceObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserService blueImplementation = (originalObject as Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserService);
            if ((blueImplementation != null)) {
                Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserServiceGeneratedRemoteObject remoteObject = new IWebBrowserServiceGeneratedRemoteObject(blueImplementation, serviceTypeLibrary);
                if ((remoteObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                else {
                    return remoteObject;
                }
            }
            else {
                return null;
            }
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserServiceGeneratedRemoteObject generatedContract = (originalObject as Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserServiceGeneratedRemoteObject);
            if ((generatedContract != null)) {
                Zallevia.WebBrowser.Contract.Interfaces.IWebBrowserServiceGeneratedAdapter adapterObject = new IWebBrowserServiceGeneratedAdapter(generatedContract, serviceTypeLibrary);
                if ((adapterObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                else {
                    return adapterObject;
                }
            }
            else {
                return null;
            }
        }
    }
    public static class BrowserInitializedEventArgsObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.WebBrowser.Contract.Interfaces.BrowserInitializedEventArgs blueImplementation = (originalObject as Zallevia.WebBrowser.Contract.Interfaces.BrowserInitializedEventArgs);
            if ((blueImplementation != null)) {
                Zallevia.WebBrowser.Contract.Interfaces.BrowserInitializedEventArgsGeneratedRemoteObject remoteObject = new BrowserInitializedEventArgsGeneratedRemoteObject(blueImplementation, serviceTypeLibrary);
                if ((remoteObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                else {
                    return remoteObject;
                }
            }
            else {
                return null;
            }
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.WebBrowser.Contract.Interfaces.BrowserInitializedEventArgsGeneratedRemoteObject generatedContract = (originalObject as Zallevia.WebBrowser.Contract.Interfaces.BrowserInitializedEventArgsGeneratedRemoteObject);
            if ((generatedContract != null)) {
                Zallevia.WebBrowser.Contract.Interfaces.BrowserInitializedEventArgsGeneratedAdapter adapterObject = new BrowserInitializedEventArgsGeneratedAdapter(generatedContract, serviceTypeLibrary);
                if ((adapterObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                else {
                    return adapterObject;
                }
            }
            else {
                return null;
            }
        }
    }
    public static class BrowserStateChangedEventArgsObjectCreator0 {
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.WebBrowser.Contract.Interfaces.BrowserStateChangedEventArgs blueImplementation = (originalObject as Zallevia.WebBrowser.Contract.Interfaces.BrowserStateChangedEventArgs);
            if ((blueImplementation != null)) {
                Zallevia.WebBrowser.Contract.Interfaces.BrowserStateChangedEventArgsGeneratedRemoteObject remoteObject = new BrowserStateChangedEventArgsGeneratedRemoteObject(blueImplementation, serviceTypeLibrary);
                if ((remoteObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                else {
                    return remoteObject;
                }
            }
            else {
                return null;
            }
        }
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.WebBrowser.Contract.Interfaces.BrowserStateChangedEventArgsGeneratedRemoteObject generatedContract = (originalObject as Zallevia.WebBrowser.Contract.Interfaces.BrowserStateChangedEventArgsGeneratedRemoteObject);
            if ((generatedContract != null)) {
                Zallevia.WebBrowser.Contract.Interfaces.BrowserStateChangedEventArgsGeneratedAdapter adapterObject = new BrowserStateChangedEventArgsGeneratedAdapter(generatedContract, serviceTypeLibrary);
                if ((adapterObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                else {
                    return adapterObject;
                }
            }
            else {
                return null;
            }
        }
    }
}
