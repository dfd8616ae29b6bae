/*
 * Turns objects into wrappers in two directions, with one static class per interface.
 * CreateGeneratedRemoteObject takes an implementation of an interface and tests casts in a fixed
 * order, higher-numbered interface first (IPage5 before IPage4 before IPage3). It wraps the first
 * match in the matching remote object, built with the ServiceTypeLibrary the caller passes.
 * CreateGeneratedAdapter takes such a remote object and wraps it in the adapter for the same
 * interface, so it expects what the first method returns. Null input, an object that matches no
 * branch, and a wrapper whose IsGeneratedPipeElementValid check fails all yield null, and no state
 * is kept between calls.
 */
using Zallevia.SuiteUI.Contract.ToolView;
#pragma warning disable
#pragma warning restore
namespace Zallevia.SuiteUI.Contract.ToolView {
    using System.AddIn.Pipeline;
    using System.Windows;
    using System.AddIn.Contract.Automation;
    using Zallevia.Plugin.Annotations;
    using Zallevia.Plugin.Contract.Services;
    
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IPage3
    public static class IPage3ObjectCreator0 {
        /// <summary>
        /// Picks the wrapper by testing casts in the order IPage5, IPage4, IPage3, so an object
        /// that implements several of them gets the wrapper of the first match. For example, an
        /// object implementing both IPage5 and IPage3 becomes an IPage5GeneratedRemoteObject, never
        /// an IPage3 one, and serviceTypeLibrary is passed unchanged to whichever constructor runs.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            // Null input returns null rather than throwing. The same null also signals "no
            // matching interface" and "wrapper invalid", so callers cannot tell these three cases
            // apart from the result.
            if (originalObject == null) {
                return null;
            }
            IPage5 o0 = originalObject as IPage5;
            if (o0 != null) {
                IPage5GeneratedRemoteObject o1 = new IPage5GeneratedRemoteObject(o0, serviceTypeLibrary);
                // A wrapper that fails its own validity check makes the method return null at
                // once. It does not fall through to the IPage4 or IPage3 branch, even when the
                // object implements those too.
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            IPage4 o2 = originalObject as IPage4;
            if (o2 != null) {
                IPage4GeneratedRemoteObject o3 = new IPage4GeneratedRemoteObject(o2, serviceTypeLibrary);
                if (!o3.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o3;
            }
            // Last fallback, reached only when the object implements neither IPage5 nor IPage4.
            IPage3 o4 = originalObject as IPage3;
            if (o4 != null) {
                IPage3GeneratedRemoteObject o5 = new IPage3GeneratedRemoteObject(o4, serviceTypeLibrary);
                if (!o5.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o5;
            }
            // Any object implementing none of the three interfaces ends here with null.
            return null;
        }
        
        /// <summary>
        /// Reverse step that accepts only the remote object classes CreateGeneratedRemoteObject
        /// produces, tested in the same IPage5, IPage4, IPage3 order, and wraps the match in the
        /// adapter of the same interface. Passing a plain IPage3 implementation instead of its
        /// remote object returns null, because these casts target the wrapper classes, not the
        /// interfaces.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            // An as cast to a class type matches that class and any class derived from it, so a
            // subclass of IPage5GeneratedRemoteObject also takes this branch.
            IPage5GeneratedRemoteObject o0 = originalObject as IPage5GeneratedRemoteObject;
            if (o0 != null) {
                IPage5GeneratedAdapter o1 = new IPage5GeneratedAdapter(o0, serviceTypeLibrary);
                // As in the remote-object step, a failed validity check returns null here instead
                // of trying the later branches.
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            IPage4GeneratedRemoteObject o2 = originalObject as IPage4GeneratedRemoteObject;
            if (o2 != null) {
                IPage4GeneratedAdapter o3 = new IPage4GeneratedAdapter(o2, serviceTypeLibrary);
                if (!o3.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o3;
            }
            IPage3GeneratedRemoteObject o4 = originalObject as IPage3GeneratedRemoteObject;
            if (o4 != null) {
                IPage3GeneratedAdapter o5 = new IPage3GeneratedAdapter(o4, serviceTypeLibrary);
                if (!o5.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o5;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IPage4
    public static class IPage4ObjectCreator0 {
        /// <summary>
        /// Follows the same pattern as the IPage3 creator but has only the IPage5 and IPage4
        /// branches. An object that implements IPage3 and neither of the other two gets null here,
        /// whereas IPage3ObjectCreator0 would wrap it.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPage5 o0 = originalObject as IPage5;
            if (o0 != null) {
                IPage5GeneratedRemoteObject o1 = new IPage5GeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            // Reached only when the IPage5 cast fails. An object that implements IPage5 is wrapped
            // as IPage5 even when this IPage4 creator is the one called.
            IPage4 o2 = originalObject as IPage4;
            if (o2 != null) {
                IPage4GeneratedRemoteObject o3 = new IPage4GeneratedRemoteObject(o2, serviceTypeLibrary);
                if (!o3.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o3;
            }
            return null;
        }
        
        /// <summary>
        /// Mirrors the method above. An IPage3GeneratedRemoteObject passed here returns null,
        /// because only the IPage5 and IPage4 wrapper classes are tested.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPage5GeneratedRemoteObject o0 = originalObject as IPage5GeneratedRemoteObject;
            if (o0 != null) {
                IPage5GeneratedAdapter o1 = new IPage5GeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            IPage4GeneratedRemoteObject o2 = originalObject as IPage4GeneratedRemoteObject;
            if (o2 != null) {
                IPage4GeneratedAdapter o3 = new IPage4GeneratedAdapter(o2, serviceTypeLibrary);
                if (!o3.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o3;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IPage5
    public static class IPage5ObjectCreator0 {
        /// <summary>
        /// Single-branch creator: only IPage5 implementations are wrapped, and an object
        /// implementing just IPage4 or IPage3 returns null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPage5 o0 = originalObject as IPage5;
            if (o0 != null) {
                IPage5GeneratedRemoteObject o1 = new IPage5GeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Accepts only an IPage5GeneratedRemoteObject or a subclass of it and returns its
        /// IPage5GeneratedAdapter. It returns null for anything else or when the adapter reports
        /// itself invalid.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPage5GeneratedRemoteObject o0 = originalObject as IPage5GeneratedRemoteObject;
            if (o0 != null) {
                IPage5GeneratedAdapter o1 = new IPage5GeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IPageIoMapping
    public static class IPageIoMappingObjectCreator0 {
        /// <summary>
        /// Wraps an IPageIoMapping implementation in its remote object. With a single branch, an
        /// object of any other type, null input, and a wrapper that fails validation all give null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPageIoMapping o0 = originalObject as IPageIoMapping;
            if (o0 != null) {
                IPageIoMappingGeneratedRemoteObject o1 = new IPageIoMappingGeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Takes the IPageIoMappingGeneratedRemoteObject returned by the method above and wraps it
        /// in the matching adapter. An unwrapped IPageIoMapping implementation is rejected with
        /// null, so the remote-object step must run first.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPageIoMappingGeneratedRemoteObject o0 = originalObject as IPageIoMappingGeneratedRemoteObject;
            if (o0 != null) {
                IPageIoMappingGeneratedAdapter o1 = new IPageIoMappingGeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IPageLink
    public static class IPageLinkObjectCreator0 {
        /// <summary>
        /// Only IPageLink implementations are accepted, and the result is an
        /// IPageLinkGeneratedRemoteObject that has passed its validity check, or null otherwise.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPageLink o0 = originalObject as IPageLink;
            if (o0 != null) {
                IPageLinkGeneratedRemoteObject o1 = new IPageLinkGeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Expects the output of the IPageLink remote-object step. Handing it the original
        /// IPageLink object rather than the wrapper returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPageLinkGeneratedRemoteObject o0 = originalObject as IPageLinkGeneratedRemoteObject;
            if (o0 != null) {
                IPageLinkGeneratedAdapter o1 = new IPageLinkGeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IPageNavigation
    public static class IPageNavigationObjectCreator0 {
        /// <summary>
        /// Single-interface creator for IPageNavigation, with the same null rules as the others:
        /// null input, a non-matching type, or an invalid wrapper all return null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPageNavigation o0 = originalObject as IPageNavigation;
            if (o0 != null) {
                IPageNavigationGeneratedRemoteObject o1 = new IPageNavigationGeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Converts an IPageNavigationGeneratedRemoteObject into its adapter. The validity check
        /// runs on the new adapter, so a valid remote object can still produce null here.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IPageNavigationGeneratedRemoteObject o0 = originalObject as IPageNavigationGeneratedRemoteObject;
            if (o0 != null) {
                IPageNavigationGeneratedAdapter o1 = new IPageNavigationGeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.ISidebar
    public static class ISidebarObjectCreator0 {
        /// <summary>
        /// Tests ISidebar2 before ISidebar, so an object implementing both is wrapped as
        /// ISidebar2GeneratedRemoteObject. The ISidebar branch is used only for objects that lack
        /// ISidebar2.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            ISidebar2 o0 = originalObject as ISidebar2;
            if (o0 != null) {
                ISidebar2GeneratedRemoteObject o1 = new ISidebar2GeneratedRemoteObject(o0, serviceTypeLibrary);
                // An invalid ISidebar2 wrapper returns null. The object is not retried as a plain
                // ISidebar.
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            // Fallback for objects that implement ISidebar but not ISidebar2.
            ISidebar o8 = originalObject as ISidebar;
            if (o8 != null) {
                ISidebarGeneratedRemoteObject o9 = new ISidebarGeneratedRemoteObject(o8, serviceTypeLibrary);
                if (!o9.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o9;
            }
            return null;
        }
        
        /// <summary>
        /// Adapter side in the same order: ISidebar2 remote objects first, then ISidebar remote
        /// objects. The interface level chosen when the remote object was built therefore carries
        /// through to the adapter.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            ISidebar2GeneratedRemoteObject o0 = originalObject as ISidebar2GeneratedRemoteObject;
            if (o0 != null) {
                ISidebar2GeneratedAdapter o1 = new ISidebar2GeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            ISidebarGeneratedRemoteObject o8 = originalObject as ISidebarGeneratedRemoteObject;
            if (o8 != null) {
                ISidebarGeneratedAdapter o9 = new ISidebarGeneratedAdapter(o8, serviceTypeLibrary);
                if (!o9.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o9;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.ISidebar2
    public static class ISidebar2ObjectCreator0 {
        /// <summary>
        /// Handles ISidebar2 only. A plain ISidebar object returns null here, while
        /// ISidebarObjectCreator0 would wrap it.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            ISidebar2 o0 = originalObject as ISidebar2;
            if (o0 != null) {
                ISidebar2GeneratedRemoteObject o1 = new ISidebar2GeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Accepts only ISidebar2GeneratedRemoteObject. An ISidebarGeneratedRemoteObject passed
        /// here returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            ISidebar2GeneratedRemoteObject o0 = originalObject as ISidebar2GeneratedRemoteObject;
            if (o0 != null) {
                ISidebar2GeneratedAdapter o1 = new ISidebar2GeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IStandardWorkspace
    public static class IStandardWorkspaceObjectCreator0 {
        /// <summary>
        /// Tries IStandardWorkspace2 first, then IStandardWorkspace. For example, an object
        /// implementing both gets an IStandardWorkspace2GeneratedRemoteObject, and one implementing
        /// only IStandardWorkspace gets the older wrapper.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IStandardWorkspace2 o0 = originalObject as IStandardWorkspace2;
            if (o0 != null) {
                IStandardWorkspace2GeneratedRemoteObject o1 = new IStandardWorkspace2GeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            // Reached only when the IStandardWorkspace2 cast fails, not when its wrapper is
            // invalid, because an invalid wrapper has already returned null above.
            IStandardWorkspace o6 = originalObject as IStandardWorkspace;
            if (o6 != null) {
                IStandardWorkspaceGeneratedRemoteObject o7 = new IStandardWorkspaceGeneratedRemoteObject(o6, serviceTypeLibrary);
                if (!o7.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o7;
            }
            return null;
        }
        
        /// <summary>
        /// Builds the adapter that matches whichever remote object class arrives, checking the
        /// IStandardWorkspace2 wrapper class before the IStandardWorkspace one.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IStandardWorkspace2GeneratedRemoteObject o0 = originalObject as IStandardWorkspace2GeneratedRemoteObject;
            if (o0 != null) {
                IStandardWorkspace2GeneratedAdapter o1 = new IStandardWorkspace2GeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            IStandardWorkspaceGeneratedRemoteObject o6 = originalObject as IStandardWorkspaceGeneratedRemoteObject;
            if (o6 != null) {
                IStandardWorkspaceGeneratedAdapter o7 = new IStandardWorkspaceGeneratedAdapter(o6, serviceTypeLibrary);
                if (!o7.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o7;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IStandardWorkspace2
    public static class IStandardWorkspace2ObjectCreator0 {
        /// <summary>
        /// Covers IStandardWorkspace2 alone. Objects implementing only IStandardWorkspace return
        /// null here.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IStandardWorkspace2 o0 = originalObject as IStandardWorkspace2;
            if (o0 != null) {
                IStandardWorkspace2GeneratedRemoteObject o1 = new IStandardWorkspace2GeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Accepts only IStandardWorkspace2GeneratedRemoteObject or a subclass of it. Every other
        /// input, including the IStandardWorkspace wrapper, returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IStandardWorkspace2GeneratedRemoteObject o0 = originalObject as IStandardWorkspace2GeneratedRemoteObject;
            if (o0 != null) {
                IStandardWorkspace2GeneratedAdapter o1 = new IStandardWorkspace2GeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IStatusBar
    public static class IStatusBarObjectCreator0 {
        /// <summary>
        /// Single-interface creator for IStatusBar. The returned object is either a validated
        /// IStatusBarGeneratedRemoteObject or null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IStatusBar o0 = originalObject as IStatusBar;
            if (o0 != null) {
                IStatusBarGeneratedRemoteObject o1 = new IStatusBarGeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Turns an IStatusBarGeneratedRemoteObject into its adapter. The as cast means inputs of
        /// any other type return null instead of throwing an invalid cast exception.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IStatusBarGeneratedRemoteObject o0 = originalObject as IStatusBarGeneratedRemoteObject;
            if (o0 != null) {
                IStatusBarGeneratedAdapter o1 = new IStatusBarGeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IToolViewService
    public static class IToolViewServiceObjectCreator0 {
        /// <summary>
        /// Checks IToolViewService2 before IToolViewService, so objects implementing the numbered
        /// interface always get its wrapper. The plain IToolViewService wrapper is built only as a
        /// fallback.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IToolViewService2 o0 = originalObject as IToolViewService2;
            if (o0 != null) {
                IToolViewService2GeneratedRemoteObject o1 = new IToolViewService2GeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            // Fallback for objects implementing IToolViewService without IToolViewService2.
            IToolViewService o6 = originalObject as IToolViewService;
            if (o6 != null) {
                IToolViewServiceGeneratedRemoteObject o7 = new IToolViewServiceGeneratedRemoteObject(o6, serviceTypeLibrary);
                if (!o7.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o7;
            }
            return null;
        }
        
        /// <summary>
        /// Same two-level order on the adapter side: the IToolViewService2 wrapper class first,
        /// then the IToolViewService one, each paired with its own adapter.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IToolViewService2GeneratedRemoteObject o0 = originalObject as IToolViewService2GeneratedRemoteObject;
            if (o0 != null) {
                IToolViewService2GeneratedAdapter o1 = new IToolViewService2GeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            IToolViewServiceGeneratedRemoteObject o6 = originalObject as IToolViewServiceGeneratedRemoteObject;
            if (o6 != null) {
                IToolViewServiceGeneratedAdapter o7 = new IToolViewServiceGeneratedAdapter(o6, serviceTypeLibrary);
                if (!o7.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o7;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IToolViewService2
    public static class IToolViewService2ObjectCreator0 {
        /// <summary>
        /// Accepts IToolViewService2 implementations only. A plain IToolViewService object returns
        /// null here.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IToolViewService2 o0 = originalObject as IToolViewService2;
            if (o0 != null) {
                IToolViewService2GeneratedRemoteObject o1 = new IToolViewService2GeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Expects an IToolViewService2GeneratedRemoteObject. Its adapter is returned only if it
        /// passes IsGeneratedPipeElementValid, otherwise null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IToolViewService2GeneratedRemoteObject o0 = originalObject as IToolViewService2GeneratedRemoteObject;
            if (o0 != null) {
                IToolViewService2GeneratedAdapter o1 = new IToolViewService2GeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
    }
    
    // Automated pipeline generation, generated for type Zallevia.SuiteUI.Contract.ToolView.IWebWorkspace
    public static class IWebWorkspaceObjectCreator0 {
        /// <summary>
        /// Single-interface creator for IWebWorkspace, returning a validated
        /// IWebWorkspaceGeneratedRemoteObject or null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IWebWorkspace o0 = originalObject as IWebWorkspace;
            if (o0 != null) {
                IWebWorkspaceGeneratedRemoteObject o1 = new IWebWorkspaceGeneratedRemoteObject(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            return null;
        }
        
        /// <summary>
        /// Wraps an IWebWorkspaceGeneratedRemoteObject, as produced by the method above, in its
        /// adapter. A raw IWebWorkspace implementation is not accepted.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if (originalObject == null) {
                return null;
            }
            IWebWorkspaceGeneratedRemoteObject o0 = originalObject as IWebWorkspaceGeneratedRemoteObject;
            if (o0 != null) {
                IWebWorkspaceGeneratedAdapter o1 = new IWebWorkspaceGeneratedAdapter(o0, serviceTypeLibrary);
                if (!o1.IsGeneratedPipeElementValid()) {
                    return null;
                }
                return o1;
            }
            // Any input that is not an IWebWorkspaceGeneratedRemoteObject ends here with null.
            return null;
        }
    }
}
