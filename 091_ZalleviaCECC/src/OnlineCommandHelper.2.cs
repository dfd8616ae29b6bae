/*
 * Static lookups over the primary project's objects (through ObjectMgr) and their online
 * counterparts (through OnlineMgr). They find the active application, an application's display
 * name, its visual manager child, its child applications and every logged-in application, or tell
 * whether a boot application can be created. Most helpers catch every exception and return an
 * empty value instead: Guid.Empty, string.Empty, or the list built so far.
 * CanCreateBootApplication and GetApplication have no such guard and let exceptions through.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using _3S.CoDeSys.ApplicationObject;
using _3S.CoDeSys.Core;
using _3S.CoDeSys.Core.Objects;
using _3S.CoDeSys.Core.Online;
using _3S.CoDeSys.VisualObject;

namespace Zallevia.CECC
{
    internal abstract class OnlineCommandHelper
    {
        public static Guid ActiveAppObjectGuid
        {
            get
            {
                try
                {
                    var primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
                    // With no primary project open, the result is Guid.Empty, the same value that
                    // any exception below yields.
                    return primaryProject == null ? Guid.Empty : primaryProject.ActiveApplication;
                }
                catch
                {
                    return Guid.Empty;
                }
            }
        }

        public static IOnlineApplication GetApplication(Guid appObjectGuid)
        {
            return SystemInstances.OnlineMgr.GetApplication(appObjectGuid);
        }

        /// <summary>
        /// Returns the name of the application.
        /// </summary>
        /// <param name="guid">Application guid.</param>
        /// <returns>Name of the application.</returns>
        internal static string GetApplicationNameByGuid(Guid guid)
        {
            try
            {
                // An empty GUID returns string.Empty at once, without a project lookup.
                if (guid != Guid.Empty)
                {
                    var primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
                    if (primaryProject != null)
                    {
                        var currentAppMetaObject = SystemInstances.ObjectMgr.GetObjectToRead(primaryProject.Handle, guid);
                        // If the object is not an IOnlineApplicationObject, currentApp is null,
                        // currentApp.Name throws, and the catch turns that into string.Empty.
                        var currentApp = currentAppMetaObject.Object as IOnlineApplicationObject;

                        var appName = currentApp as IOnlineApplicationObject2;
                        // The ApplicationName from IOnlineApplicationObject2 is preferred, and the
                        // plain object Name is the fallback.
                        return appName == null ? currentApp.Name : appName.ApplicationName;
                    }
                }

                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        internal static Guid GetVisualManagerObjectFromApplication(int nProjectHandle, Guid appGuid)
        {
            try
            {
                if (appGuid != Guid.Empty)
                {
                    // all GUIDs of objects in the project
                    var allObjects = SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle);

                    // A linear scan over every project object that returns the first one whose
                    // type implements IVisualManagerObject and whose parent is appGuid. Which
                    // match comes first depends on the order GetAllObjects returns. No match gives
                    // Guid.Empty.
                    foreach (var objectGuid in allObjects)
                    {
                        var objectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                        if (typeof(IVisualManagerObject).IsAssignableFrom(objectStub.ObjectType) && objectStub.ParentObjectGuid == appGuid)
                        {
                            return objectGuid;
                        }
                    }
                }

                return Guid.Empty;
            }
            catch
            {
                return Guid.Empty;
            }
        }

        public static bool CanCreateBootApplication(Guid appObjectGuid)
        { // Boot Application can only be created when controller is not running
            // The result is true unless the application is known, logged in and in the Started
            // state. An empty GUID gives false.
            if (appObjectGuid != Guid.Empty)
            {
                var app = GetApplication(appObjectGuid);
                return app == null
                  || app.IsLoggedIn == false
                  || app.ApplicationState == ApplicationState.Unknown
                  || app.ApplicationState != ApplicationState.Started;
            }

            return false;
        }

        /// <summary>
        /// Queries all online application objects.
        /// </summary>
        /// <returns>Collection of online application objects.</returns>
        internal static IList<IOnlineApplicationObject> GetChildApplicationObjects(Guid appObjectGuid)
        {
            var applicationObjects = new List<IOnlineApplicationObject>();

            try
            {
                // If no primary project is open, reading Handle throws and the catch returns the
                // empty list.
                var allObjects = SystemInstances.ObjectMgr.GetAllObjects(SystemInstances.Engine.Projects.PrimaryProject.Handle);
                foreach (var objectGuid in allObjects)
                {
                    var omd = SystemInstances.ObjectMgr.GetMetaObjectStub(SystemInstances.Engine.Projects.PrimaryProject.Handle, objectGuid);

                    if (typeof(IOnlineApplicationObject).IsAssignableFrom(omd.ObjectType))
                    {
                        var onlineAppObject =
                          SystemInstances.ObjectMgr.GetObjectToRead(SystemInstances.Engine.Projects.PrimaryProject.Handle, objectGuid);
                        var onlineApplicationObject = onlineAppObject.Object as IOnlineApplicationObject;
                        // Only applications whose parent is appObjectGuid are kept. An exception
                        // partway through returns the matches collected before it.
                        if (onlineApplicationObject.ParentApplicationGuid == appObjectGuid)
                        {
                            applicationObjects.Add(onlineApplicationObject);
                        }
                    }
                }

                return applicationObjects;
            }
            catch
            {
                return applicationObjects;
            }
        }

        /// <summary>
        /// Returns the online application objects. These are all Application objects that are currently logged in.
        /// </summary>
        /// <returns>The online applications.</returns>
        internal static IOnlineApplication[] GetAllOnlineApplications()
        {
            var primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
            var onlineApplications = new ArrayList();
            if (primaryProject != null)
            {
                var allObjects = SystemInstances.ObjectMgr.GetAllObjects(primaryProject.Handle);
                foreach (var objectGuid in allObjects)
                {
                    // The try wraps each object separately, so one failing lookup skips that
                    // object and the scan of the rest goes on.
                    try
                    {
                        var omd = SystemInstances.ObjectMgr.GetMetaObjectStub(primaryProject.Handle, objectGuid);
                        if (typeof(IApplicationObject).IsAssignableFrom(omd.ObjectType))
                        {
                            var onlineApplication = GetApplication(objectGuid);
                            if (onlineApplication != null && onlineApplication.IsLoggedIn)
                            {
                                onlineApplications.Add(onlineApplication);
                            }
                        }
                    }
                    catch
                    {
                        //not an ApplicationObject -> ignore
                    }
                }
            }

            // Copies the untyped ArrayList into a typed array. It has zero elements when no
            // project is open or nothing is logged in.
            var result = new IOnlineApplication[onlineApplications.Count];
            onlineApplications.CopyTo(result);

            return result;
        }
    }
}
